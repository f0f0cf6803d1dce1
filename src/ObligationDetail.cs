using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// One obligation visible to the authenticated organization.
/// </summary>
public sealed record ObligationDetail
{
    /// <summary>Obligation identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Sender organization identifier.</summary>
    [JsonPropertyName("organization_id")]
    public required string OrganizationId { get; init; }

    /// <summary>Total amount in minor units as a decimal string.</summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>Amount allocated to payments in minor units as a decimal string.</summary>
    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    /// <summary>Amount covered by credit facilities in minor units as a decimal string.</summary>
    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }

    /// <summary>Payable amount in minor units as a decimal string.</summary>
    [JsonPropertyName("payable_minor")]
    public required string PayableMinor { get; init; }

    /// <summary>Unsettled amount in minor units as a decimal string.</summary>
    [JsonPropertyName("due_minor")]
    public required string DueMinor { get; init; }

    /// <summary>ISO 4217 currency code.</summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>ISO calendar date. Omitted when not specified.</summary>
    [JsonPropertyName("expected_payment_date")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ExpectedPaymentDate { get; init; }

    /// <summary>ISO calendar date. Null until the payment receiver reports a value.</summary>
    [JsonPropertyName("reported_payment_date")]
    public required string ReportedPaymentDate { get; init; }

    /// <summary>RFC 3339 timestamp.</summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }

    /// <summary>RFC 3339 timestamp.</summary>
    [JsonPropertyName("updated_at")]
    public required string UpdatedAt { get; init; }

    /// <summary>Current status.</summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>Monotonic version incremented by each update.</summary>
    [JsonPropertyName("version")]
    public required long Version { get; init; }

    /// <summary>Whether the sender acknowledged that the record content may be used in the relationship.</summary>
    [JsonPropertyName("acknowledged")]
    public required bool Acknowledged { get; init; }

    /// <summary>Canonical obligation type code.</summary>
    [JsonPropertyName("obligation_type")]
    public required string ObligationType { get; init; }

    /// <summary>Role of the authenticated organization for this obligation.</summary>
    [JsonPropertyName("organization_role")]
    public required string OrganizationRole { get; init; }

    /// <summary>Caller supplied alternate lookup key. Null when absent.</summary>
    [JsonPropertyName("external_reference")]
    public required AddExternalRef ExternalReference { get; init; }

    /// <summary>Debtor organization.</summary>
    [JsonPropertyName("debtor")]
    public required Party Debtor { get; init; }

    /// <summary>RFC 3339 timestamp. Null when omitted.</summary>
    [JsonPropertyName("deadline")]
    public required string Deadline { get; init; }

    /// <summary>Optional business references. Null when no reference is set.</summary>
    [JsonPropertyName("business_context")]
    public required ContextReference BusinessContext { get; init; }

    /// <summary>Creditor organization.</summary>
    [JsonPropertyName("creditor")]
    public required Party Creditor { get; init; }

    /// <summary>Timeline events.</summary>
    [JsonPropertyName("events")]
    public required List<ObligationTimelineEvent> Events { get; init; }

    /// <summary>Linked documents.</summary>
    [JsonPropertyName("documents")]
    public required List<Document> Documents { get; init; }

    /// <summary>Observations attached to this obligation.</summary>
    [JsonPropertyName("observations")]
    public required List<Observation> Observations { get; init; }

    /// <summary>Payment claims attached to this obligation.</summary>
    [JsonPropertyName("claims")]
    public required List<PaymentClaim> Claims { get; init; }

    /// <summary>Allocations involving this obligation. Null when none exist.</summary>
    [JsonPropertyName("allocations")]
    public required List<Allocation> Allocations { get; init; }

    /// <summary>Credit applications stacked on this obligation.</summary>
    [JsonPropertyName("credit_applications")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<CreditApplication> CreditApplications { get; init; }

    /// <summary>Unsettled amount in minor units as a decimal string.</summary>
    [JsonPropertyName("remaining_minor")]
    public required string RemainingMinor { get; init; }

    /// <summary>Buyer-facing payment reference.</summary>
    [JsonPropertyName("reference")]
    public required string Reference { get; init; }

    /// <summary>Payment reference for transfers.</summary>
    [JsonPropertyName("payment_reference")]
    public required string PaymentReference { get; init; }

    /// <summary>Display label.</summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>Condition precedent that gates collection, or null when the obligation has none.</summary>
    [JsonPropertyName("condition")]
    public required ObligationCondition Condition { get; init; }

    /// <summary>All conditions of this obligation with computed status. Null when none exist.</summary>
    [JsonPropertyName("conditions")]
    public required List<ObligationCondition> Conditions { get; init; }

    /// <summary>Scheduled payment terms. Null when none are declared.</summary>
    [JsonPropertyName("payment_terms")]
    public required List<PaymentTerm> PaymentTerms { get; init; }

    /// <summary>Deal references attached to this obligation.</summary>
    [JsonPropertyName("contexts")]
    public required List<ContextReference> Contexts { get; init; }

    /// <summary>Display organization name.</summary>
    [JsonPropertyName("issuer_name")]
    public required string IssuerName { get; init; }

    /// <summary>RFC 3339 expiry timestamp.</summary>
    [JsonPropertyName("link_expires_at")]
    public required string LinkExpiresAt { get; init; }

    /// <summary>Whether the link has been revoked.</summary>
    [JsonPropertyName("link_revoked")]
    public required bool LinkRevoked { get; init; }

    /// <summary>Presentation data.</summary>
    [JsonPropertyName("presentation")]
    public required ObligationDetailPresentation Presentation { get; init; }

    /// <summary>Display name of the obligation type.</summary>
    [JsonPropertyName("type_label")]
    public required string TypeLabel { get; init; }

    /// <summary>Plural display name of the obligation type.</summary>
    [JsonPropertyName("type_label_plural")]
    public required string TypeLabelPlural { get; init; }

    /// <summary>Tax treatment assigned to this obligation.</summary>
    [JsonPropertyName("tax_treatment")]
    public required string TaxTreatment { get; init; }

    /// <summary>
    /// Net amount in minor units as a decimal string, present once parts are declared.
    /// </summary>
    [JsonPropertyName("net_amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string NetAmountMinor { get; init; }

    /// <summary>Tax components.</summary>
    [JsonPropertyName("taxes")]
    public required List<TaxComponent> Taxes { get; init; }

    /// <summary>Line items. Null when no line items are declared.</summary>
    [JsonPropertyName("line_items")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<LineItem> LineItems { get; init; }

    /// <summary>Amendments. Null when none exist.</summary>
    [JsonPropertyName("amendments")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<Amendment> Amendments { get; init; }

    /// <summary>
    /// Amount before credit application in minor units as a decimal string.
    /// </summary>
    [JsonPropertyName("original_amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string OriginalAmountMinor { get; init; }

    /// <summary>Evaluation status of the condition when one is set.</summary>
    [JsonPropertyName("condition_status")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string ConditionStatus { get; init; }

    /// <summary>Date the condition was satisfied, as a calendar date. Present once satisfied.</summary>
    [JsonPropertyName("condition_satisfied_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string ConditionSatisfiedOn { get; init; }
}
