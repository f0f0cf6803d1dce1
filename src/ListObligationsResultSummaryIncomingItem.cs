using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// A single currency sub-total: positive when incoming exceeds outgoing.
/// </summary>
public sealed record ListObligationsResultSummaryIncomingItem
{
    /// <summary>
    /// ISO 4217 currency code of this sub-total.
    /// </summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Signed integer in currency minor units, encoded as a JSON string.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }
}
