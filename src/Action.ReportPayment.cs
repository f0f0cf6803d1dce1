/*
 * Models a report_payment action for JSON output: a constant "action" tag, a required
 * expected_version and a payload where only the date is required. Every other payload field is
 * nullable and left out of the JSON when null, so only the fields a caller sets are sent.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
#nullable enable

namespace Cydezo
{
    public sealed record ReportPaymentActionPayload
    {
        [JsonPropertyName("date")]
        public required string Date { get; init; }

        /// <summary>
        /// AmountMinor and Amount are both optional strings, and nothing here makes a caller set
        /// either one or stops a caller from setting both.
        /// </summary>
        [JsonPropertyName("amount_minor")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? AmountMinor { get; init; }

        [JsonPropertyName("amount")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? Amount { get; init; }

        [JsonPropertyName("currency")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? Currency { get; init; }

        [JsonPropertyName("payment_term_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? PaymentTermId { get; init; }

        [JsonPropertyName("payment_method")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? PaymentMethod { get; init; }

        [JsonPropertyName("payment_method_other")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? PaymentMethodOther { get; init; }

        [JsonPropertyName("transaction_reference")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? TransactionReference { get; init; }

        [JsonPropertyName("note")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? Note { get; init; }

        /// <summary>
        /// A null TermSplit leaves out term_split entirely, but an empty list is still written as
        /// [].
        /// </summary>
        [JsonPropertyName("term_split")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public List<PaymentAllocationTermSplitItem>? TermSplit { get; init; }
    }

    public sealed record ReportPaymentAction : ActionInput
    {
        /// <summary>
        /// With no setter, this value is written on output, and any incoming "action" value is not
        /// bound to it.
        /// </summary>
        [JsonPropertyName("action")]
        public string Action => "report_payment";

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required ReportPaymentActionPayload Payload { get; init; }
    }
}
