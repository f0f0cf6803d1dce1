/*
 * Immutable record serialized with System.Text.Json, pairing a payment term ID with an amount,
 * both held as strings.
 */
using System.Text.Json.Serialization;

namespace Cydezo
{
    public sealed record CreditApplicationTermSplitItem
    {
        [JsonPropertyName("payment_term_id")]
        public required string PaymentTermId { get; init; }

        /// <summary>
        /// The amount stays a string, so callers must parse it themselves.
        /// </summary>
        [JsonPropertyName("amount_minor")]
        public required string AmountMinor { get; init; }
    }
}
