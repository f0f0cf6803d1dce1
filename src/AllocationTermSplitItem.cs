/*
 * Describes one JSON entry that pairs a payment term id with an amount, both kept as strings.
 */
using System.Text.Json.Serialization;

namespace Cydezo;

public sealed record AllocationTermSplitItem
{
    [JsonPropertyName("payment_term_id")]
    public required string PaymentTermId { get; init; }

    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }
}
