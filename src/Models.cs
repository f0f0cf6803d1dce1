/*
 * Declares immutable records that System.Text.Json maps to and from snake_case JSON keys for
 * payment settings, payment and claim matches, allocation requests and allocation results. Members
 * marked required must be set in object initializers, and System.Text.Json also demands them in
 * incoming JSON. Optional members marked WhenWritingNull are left out of written JSON when null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo
{
    /// <summary>
    /// UpdatedAt is optional, so a settings record built with only the flag serializes to an object
    /// holding just auto_confirm_matched_payments.
    /// </summary>
    public sealed record PaymentSettings
    {
        [JsonPropertyName("auto_confirm_matched_payments")]
        public required bool AutoConfirmMatchedPayments { get; init; }

        [JsonPropertyName("updated_at")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string UpdatedAt { get; init; }

    }

    public sealed record PaymentClaimMatch
    {
        [JsonPropertyName("id")]
        public required string Id { get; init; }

        [JsonPropertyName("payment_date")]
        public required string PaymentDate { get; init; }

        /// <summary>
        /// Monetary values here and below are carried as strings rather than numbers, so any
        /// arithmetic on them needs an explicit parse first.
        /// </summary>
        [JsonPropertyName("amount_minor")]
        public required string AmountMinor { get; init; }

        [JsonPropertyName("unconfirmed_minor")]
        public required string UnconfirmedMinor { get; init; }

        [JsonPropertyName("payment_method")]
        public required string PaymentMethod { get; init; }

        [JsonPropertyName("payment_method_other")]
        public required string PaymentMethodOther { get; init; }

        [JsonPropertyName("transaction_reference")]
        public required string TransactionReference { get; init; }

        /// <summary>
        /// MatchReasons has no ignore condition, so it is always written, including as [] when the
        /// list is empty.
        /// </summary>
        [JsonPropertyName("match_reasons")]
        public required List<string> MatchReasons { get; init; }

    }

    public sealed record ClaimPaymentMatch
    {
        [JsonPropertyName("id")]
        public required string Id { get; init; }

        [JsonPropertyName("source")]
        public required string Source { get; init; }

        [JsonPropertyName("reference")]
        public required string Reference { get; init; }

        [JsonPropertyName("external_id")]
        public required string ExternalId { get; init; }

        [JsonPropertyName("payment_date")]
        public required string PaymentDate { get; init; }

        /// <summary>
        /// UnallocatedMinor, like the other amounts, is a string; Currency travels beside it rather
        /// than inside the amount.
        /// </summary>
        [JsonPropertyName("unallocated_minor")]
        public required string UnallocatedMinor { get; init; }

        [JsonPropertyName("currency")]
        public required string Currency { get; init; }

        [JsonPropertyName("match_reasons")]
        public required List<string> MatchReasons { get; init; }

    }

    /// <summary>
    /// Only ObligationId and ExpectedVersion are required; every other member is dropped when null,
    /// so a request setting just those two plus AmountMinor writes exactly three keys.
    /// </summary>
    public sealed record AllocatePayment
    {
        [JsonPropertyName("obligation_id")]
        public required string ObligationId { get; init; }

        [JsonPropertyName("payment_term_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string PaymentTermId { get; init; }

        [JsonPropertyName("amount_minor")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string AmountMinor { get; init; }

        [JsonPropertyName("amount")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string Amount { get; init; }

        [JsonPropertyName("reason")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string Reason { get; init; }

        [JsonPropertyName("claim_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string ClaimId { get; init; }

        /// <summary>
        /// ExpectedVersion is a non-nullable long with no ignore condition, so it is always
        /// written, even when its value is 0.
        /// </summary>
        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("billing_document_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string BillingDocumentId { get; init; }

        /// <summary>
        /// A null TermSplit is omitted, but an empty list is not null and is written as [].
        /// </summary>
        [JsonPropertyName("term_split")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public List<PaymentAllocationTermSplitItem> TermSplit { get; init; }

    }

    /// <summary>
    /// All five members are required, so reading a result fails unless payment, allocation,
    /// obligation, operation_id and event_type are all present.
    /// </summary>
    public sealed record PaymentAllocationResult
    {
        [JsonPropertyName("payment")]
        public required Payment Payment { get; init; }

        [JsonPropertyName("allocation")]
        public required PaymentAllocation Allocation { get; init; }

        [JsonPropertyName("obligation")]
        public required FinancialObligation Obligation { get; init; }

        [JsonPropertyName("operation_id")]
        public required string OperationId { get; init; }

        [JsonPropertyName("event_type")]
        public required string EventType { get; init; }

    }
}
