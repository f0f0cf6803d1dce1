/*
 * Init-only view of one refund, mapped to snake_case keys, with the amount kept as a minor-unit
 * string.
 */
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>Response body for <c>GET /v1/payments/{paymentId}/refunds/{refundId}</c>. Mirrors the wire shape directly.</summary>
public sealed record PaymentRefund
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("refunded_on")]
    public required string RefundedOn { get; init; }

    /// <summary>
    /// Required yet nullable: Reference and Note must be assigned, possibly to null, and with no
    /// ignore condition a null is written as an explicit JSON null.
    /// </summary>
    [JsonPropertyName("reference")]
    public required string? Reference { get; init; }

    [JsonPropertyName("note")]
    public required string? Note { get; init; }

    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}
