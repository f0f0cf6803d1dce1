using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Request body for creating a payment plan.
/// </summary>
public sealed record PaymentPlanRequest
{
    /// <summary>
    /// Every property uses WhenWritingNull, so a field left unset is omitted from the JSON instead
    /// of being sent as null. An empty string or an empty TermSplit list is not null and is still
    /// written.
    /// </summary>
    [JsonPropertyName("purpose")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Purpose { get; init; }

    /// <summary>Total amount in integer minor units.</summary>
    [JsonPropertyName("amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AmountMinor { get; init; }

    /// <summary>
    /// Decimal amount.
    /// </summary>
    [JsonPropertyName("amount")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Amount { get; init; }

    /// <summary>Optional list of term portions.</summary>
    [JsonPropertyName("term_split")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<PaymentAllocationTermSplitItem>? TermSplit { get; init; }
}
