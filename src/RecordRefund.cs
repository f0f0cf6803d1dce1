using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>Body for <c>POST /v1/payments/{paymentId}/refunds</c>. All fields optional except <see cref="RefundedOn"/>.</summary>
public sealed record RecordRefund
{
    /// <summary>Omit to refund the payment's full remaining refundable balance.</summary>
    [JsonPropertyName("amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AmountMinor { get; init; }

    /// <summary>
    /// A decimal string in major units (e.g. <c>"42.50"</c>). Omit to refund the payment's full remaining
    /// refundable balance.
    /// </summary>
    [JsonPropertyName("amount")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Amount { get; init; }

    /// <summary>
    /// The only field always written; every other field is left out of the body when null.
    /// </summary>
    [JsonPropertyName("refunded_on")]
    public required string RefundedOn { get; init; }

    [JsonPropertyName("reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Reference { get; init; }

    [JsonPropertyName("note")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Note { get; init; }
}
