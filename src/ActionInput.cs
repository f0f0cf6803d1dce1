/*
 * Defines the JSON request bodies for obligation actions. Each action record carries a fixed
 * "action" name, a required expected_version and a typed payload record, and each property is
 * given its snake_case name explicitly for System.Text.Json. Optional payload fields are left out
 * of the JSON when null rather than written as null, and required members must be set whenever a
 * record is built. Because ActionInput registers the derived types without a discriminator, a
 * value typed as the base still writes all of its derived members.
 */
using System.Text.Json.Serialization;


namespace Cydezo
{
    /// <summary>
    /// Base of the obligation actions. Each action writes its own "action" name, so no type
    /// discriminator is added: an action held as ActionInput serializes to its own JSON.
    /// </summary>
    [JsonDerivedType(typeof(AcknowledgeAction))]
    [JsonDerivedType(typeof(ExpectedPaymentAction))]
    [JsonDerivedType(typeof(MessageAction))]
    [JsonDerivedType(typeof(ReportPaymentAction))]
    [JsonDerivedType(typeof(RevokeLinkAction))]
    [JsonDerivedType(typeof(SentAction))]
    [JsonDerivedType(typeof(ObservationAction))]
    [JsonDerivedType(typeof(AcceptObservationAction))]
    [JsonDerivedType(typeof(RejectPaymentClaimAction))]
    [JsonDerivedType(typeof(ConfirmPaymentClaimAction))]
    public abstract record ActionInput;

    /// <summary>
    /// Fields of an external observation, all carried as strings, so amounts and dates are written
    /// as given rather than as JSON numbers.
    /// </summary>
    public sealed record ObservationActionPayload
    {
        [JsonPropertyName("source")]
        public required string Source { get; init; }

        [JsonPropertyName("external_id")]
        public required string ExternalId { get; init; }

        [JsonPropertyName("reference")]
        public required string Reference { get; init; }

        [JsonPropertyName("amount_minor")]
        public required string AmountMinor { get; init; }

        /// <summary>
        /// Optional beside the required amount_minor; when null the key is omitted entirely, so a
        /// payload may carry only the minor-unit value.
        /// </summary>
        [JsonPropertyName("amount")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string Amount { get; init; }

        [JsonPropertyName("currency")]
        public required string Currency { get; init; }

        [JsonPropertyName("date")]
        public required string Date { get; init; }

        /// <summary>
        /// Optional link fields: leaving both null writes neither payment_term_id nor claim_id.
        /// </summary>
        [JsonPropertyName("payment_term_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string PaymentTermId { get; init; }

        [JsonPropertyName("claim_id")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string ClaimId { get; init; }

        [JsonPropertyName("evidence_id")]
        public required string EvidenceId { get; init; }

        [JsonPropertyName("acceptance_reason")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string AcceptanceReason { get; init; }
    }

    public sealed record ObservationAction : ActionInput
    {
        /// <summary>
        /// Get-only and computed, so it is written on every serialization but has no setter for
        /// deserialization to fill, and it can never differ from this record type.
        /// </summary>
        [JsonPropertyName("action")]
        public string Action { get => "observation"; }

        /// <summary>
        /// Always written, even when zero, since it has no ignore condition.
        /// </summary>
        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required ObservationActionPayload Payload { get; init; }
    }

    public sealed record AcceptObservationActionPayload
    {
        [JsonPropertyName("observation_id")]
        public required string ObservationId { get; init; }

        /// <summary>
        /// Required here, whereas the reason for rejecting a payment claim is optional.
        /// </summary>
        [JsonPropertyName("reason")]
        public required string Reason { get; init; }
    }

    public sealed record AcceptObservationAction : ActionInput
    {
        [JsonPropertyName("action")]
        public string Action { get => "accept_observation"; }

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required AcceptObservationActionPayload Payload { get; init; }
    }

    public sealed record RejectPaymentClaimActionPayload
    {
        [JsonPropertyName("claim_id")]
        public required string ClaimId { get; init; }

        /// <summary>
        /// When null the key is left out, so a rejection can be sent with only claim_id.
        /// </summary>
        [JsonPropertyName("reason")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string Reason { get; init; }
    }

    public sealed record RejectPaymentClaimAction : ActionInput
    {
        [JsonPropertyName("action")]
        public string Action { get => "reject_payment_claim"; }

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required RejectPaymentClaimActionPayload Payload { get; init; }
    }

    public sealed record ConfirmPaymentClaimActionPayload
    {
        [JsonPropertyName("claim_id")]
        public required string ClaimId { get; init; }

        /// <summary>
        /// Optional like the rejection reason; a confirmation may carry only claim_id.
        /// </summary>
        [JsonPropertyName("note")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string Note { get; init; }
    }

    public sealed record ConfirmPaymentClaimAction : ActionInput
    {
        /// <summary>
        /// Same action, expected_version and payload shape as the other actions, differing only in
        /// this name and the payload type.
        /// </summary>
        [JsonPropertyName("action")]
        public string Action { get => "confirm_payment_claim"; }

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required ConfirmPaymentClaimActionPayload Payload { get; init; }
    }
}
