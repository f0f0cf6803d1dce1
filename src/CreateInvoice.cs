/*
 * Immutable record describing an invoice to create, with each property mapped to a snake_case JSON
 * name. Every property except Description is required, so it must be set when the record is built.
 * A null Description is left out of the serialized JSON.
 */
using System.Text.Json.Serialization;


namespace Cydezo
{
    public sealed record CreateInvoice()
    {
        [JsonPropertyName("external_namespace")]
        public required string ExternalNamespace { get; init; }


        [JsonPropertyName("external_id")]
        public required string ExternalId { get; init; }


        [JsonPropertyName("invoice_number")]
        public required string InvoiceNumber { get; init; }


        [JsonPropertyName("recipient_name")]
        public required string RecipientName { get; init; }


        [JsonPropertyName("recipient_email")]
        public required string RecipientEmail { get; init; }


        [JsonPropertyName("description")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? Description { get; init; }


        /// <summary>
        /// Kept as a string, so the amount is written as a quoted JSON value, not a number.
        /// </summary>
        [JsonPropertyName("amount_minor")]
        public required string AmountMinor { get; init; }


        [JsonPropertyName("currency")]
        public required string Currency { get; init; }


        /// <summary>
        /// Plain string; this type enforces no date format.
        /// </summary>
        [JsonPropertyName("due_date")]
        public required string DueDate { get; init; }
    }
}
