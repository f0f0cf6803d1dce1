/*
 * Record that System.Text.Json maps to and from snake_case JSON keys via JsonPropertyName,
 * describing one payment matched against one obligation version. Members marked required must be
 * supplied when an instance is created. ClaimId and PaymentTermId are optional and are left out of
 * serialized output when null, rather than written as null.
 */
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Mission control's normalised row for a confirmed <c>payment_application</c>. Mirrors <c>§6.3.13</c>'s
/// <c>MatchedByPaymentApplicationView</c> exactly.
/// </summary>
public sealed record PaymentMatch
{
    [JsonPropertyName("payment_id")]
    public required string PaymentId { get; init; }

    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    [JsonPropertyName("obligation_version")]
    public required long ObligationVersion { get; init; }

    [JsonPropertyName("claim_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ClaimId { get; init; }

    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    /// <summary>
    /// The minor-unit amount is kept as a string, so any arithmetic needs an explicit parse first.
    /// Currency beside it is a plain code string, not the Currency record.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("matched_by")]
    public required string MatchedBy { get; init; }

    [JsonPropertyName("obligation_label")]
    public required string ObligationLabel { get; init; }

    [JsonPropertyName("counterparty_name")]
    public required string CounterpartyName { get; init; }

    [JsonPropertyName("payment_reference")]
    public required string PaymentReference { get; init; }

    [JsonPropertyName("payment_date")]
    public required string PaymentDate { get; init; }

    [JsonPropertyName("obligation_payment_reference")]
    public required string ObligationPaymentReference { get; init; }
}
