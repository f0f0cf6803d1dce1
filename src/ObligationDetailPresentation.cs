using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Serialization;

#nullable enable

namespace Cydezo
{
    /// <summary>
    /// Read-only obligation summary for payer and issuer pages; monetary "_minor" fields arrive as
    /// strings, so callers parse them rather than rely on JSON number precision.
    /// </summary>
    public sealed record ObligationDetailPresentation
    {
        /// <summary>
        /// Display-ready lifecycle status label.
        /// </summary>
        [JsonPropertyName("status_label")]
        public required string StatusLabel { get; init; }

        /// <summary>
        /// Optional fields are omitted when null on write, so a round-trip keeps absent values
        /// absent instead of emitting explicit nulls.
        /// </summary>
        [JsonPropertyName("display_status")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? DisplayStatus { get; init; }

        /// <summary>
        /// Machine action codes available to payer lifecycle pages.
        /// </summary>
        [JsonPropertyName("payer_actions")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public List<string>? PayerActions { get; init; }

        /// <summary>
        /// Machine action codes available to issuer lifecycle pages.
        /// </summary>
        [JsonPropertyName("issuer_actions")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public List<string>? IssuerActions { get; init; }

        /// <summary>
        /// Active would-pay date for editor initial values when present.
        /// </summary>
        [JsonPropertyName("suggested_expected_payment_date")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? SuggestedExpectedPaymentDate { get; init; }

        /// <summary>
        /// Payment-term IDs amendable by the route-participant issuer.
        /// </summary>
        [JsonPropertyName("amendable_payment_term_ids")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public List<string>? AmendablePaymentTermIds { get; init; }

        /// <summary>
        /// Nullable bool: null means the server sent no value, distinct from false.
        /// </summary>
        [JsonPropertyName("show_payable_now")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public bool? ShowPayableNow { get; init; }

        /// <summary>
        /// Condition IDs the payer may satisfy through the tokenized flow.
        /// </summary>
        [JsonPropertyName("satisfiable_condition_ids")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public List<string>? SatisfiableConditionIds { get; init; }

        /// <summary>
        /// Reported signed settlement payment total.
        /// </summary>
        [JsonPropertyName("reported_minor")]
        public required string ReportedMinor { get; init; }

        /// <summary>
        /// Awaiting settlement payment confirmation only when nonzero.
        /// </summary>
        [JsonPropertyName("awaiting_confirmation_minor")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? AwaitingConfirmationMinor { get; init; }

        /// <summary>
        /// Kept as a raw string; no date parsing or format check happens here.
        /// </summary>
        [JsonPropertyName("last_payment_date")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? LastPaymentDate { get; init; }

        /// <summary>
        /// Future unrecorded settlement amount from the minor-unit calculator.
        /// </summary>
        [JsonPropertyName("remaining_major")]
        public required string RemainingMajor { get; init; }

        /// <summary>
        /// Due-first remaining settlement amount allowed for declaration.
        /// </summary>
        [JsonPropertyName("currently_payable_minor")]
        public required string CurrentlyPayableMinor { get; init; }

        /// <summary>
        /// Remaining due settlement amount for overdue emphasis.
        /// </summary>
        [JsonPropertyName("due_outstanding_minor")]
        public required string DueOutstandingMinor { get; init; }

        /// <summary>
        /// Whether recorded confirmed-active payment allocations lack outcome line semantics.
        /// </summary>
        [JsonPropertyName("has_unassigned_allocations")]
        public required bool HasUnassignedAllocations { get; init; }

        /// <summary>
        /// Required lists may still deserialize as empty; callers should treat empty as "none"
        /// rather than expecting null.
        /// </summary>
        [JsonPropertyName("bank_evidence_documents")]
        public required List<Document> BankEvidenceDocuments { get; init; }

        /// <summary>
        /// Actionable inbound payer notices, including condition request-fulfillment notices.
        /// </summary>
        [JsonPropertyName("pending_observations")]
        public required List<Observation> PendingObservations { get; init; }

        /// <summary>
        /// Server-built detail context chain from offer through this invoice.
        /// </summary>
        [JsonPropertyName("breadcrumbs")]
        public required List<ContextReference> Breadcrumbs { get; init; }

        /// <summary>
        /// Related obligations on the same offer informational only.
        /// </summary>
        [JsonPropertyName("other_contexts")]
        public required List<ContextReference> OtherContexts { get; init; }

        /// <summary>
        /// Integer percent: floor(reportedMinor \* 100 / invoiceTotalMinor), capped at 100.
        /// </summary>
        [JsonPropertyName("paid_percent")]
        public required long PaidPercent { get; init; }

        /// <summary>
        /// Count of confirmed-active settlement payment records on this obligation.
        /// </summary>
        [JsonPropertyName("completed_payments")]
        public required long CompletedPayments { get; init; }
    }
}

#nullable restore
