namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json.Serialization;

/// <summary>
/// Represents a financial obligation in the Cydezo.
/// </summary>
public sealed record FinancialObligation
{
    /// <summary>Unique identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>The organization this obligation belongs to.</summary>
    [JsonPropertyName("organization_id")]
    public required string OrganizationId { get; init; }

    /// <summary>The obligation amount in minor currency units.</summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>The allocated amount in minor currency units.</summary>
    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    /// <summary>The credited amount in minor currency units.</summary>
    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }

    /// <summary>The payable amount in minor currency units.</summary>
    [JsonPropertyName("payable_minor")]
    public required string PayableMinor { get; init; }

    /// <summary>The due amount in minor currency units.</summary>
    [JsonPropertyName("due_minor")]
    public required string DueMinor { get; init; }

    /// <summary>The currency code.</summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>The expected payment date. Omitted when not specified.</summary>
    [JsonPropertyName("expected_payment_date"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ExpectedPaymentDate { get; init; }

    /// <summary>The reported payment date.</summary>
    [JsonPropertyName("reported_payment_date")]
    public required string ReportedPaymentDate { get; init; }

    /// <summary>Creation timestamp.</summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }

    /// <summary>Last update timestamp.</summary>
    [JsonPropertyName("updated_at")]
    public required string UpdatedAt { get; init; }

    /// <summary>Status.</summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>Version number.</summary>
    [JsonPropertyName("version")]
    public required long Version { get; init; }

    /// <summary>Whether the obligation has been acknowledged.</summary>
    [JsonPropertyName("acknowledged")]
    public required bool Acknowledged { get; init; }

    /// <summary>The type of obligation.</summary>
    [JsonPropertyName("obligation_type")]
    public required string ObligationType { get; init; }

    /// <summary>Organization role in this obligation.</summary>
    [JsonPropertyName("organization_role")]
    public required string OrganizationRole { get; init; }

    /// <summary>External system reference.</summary>
    [JsonPropertyName("external_reference")]
    public required AddExternalRef ExternalReference { get; init; }

    /// <summary>The debtor party.</summary>
    [JsonPropertyName("debtor")]
    public required Party Debtor { get; init; }

    /// <summary>The deadline for this obligation.</summary>
    [JsonPropertyName("deadline")]
    public required string Deadline { get; init; }

    /// <summary>Business context.</summary>
    [JsonPropertyName("business_context")]
    public required ContextReference BusinessContext { get; init; }

    /// <summary>The creditor party.</summary>
    [JsonPropertyName("creditor")]
    public required Party Creditor { get; init; }

    /// <summary>The reference.</summary>
    [JsonPropertyName("reference")]
    public required string Reference { get; init; }

    /// <summary>The payment reference.</summary>
    [JsonPropertyName("payment_reference")]
    public required string PaymentReference { get; init; }

    /// <summary>The obligation label.</summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>The obligation condition expression.</summary>
    [JsonPropertyName("condition")]
    public required ObligationCondition Condition { get; init; }

    /// <summary>The obligation condition states.</summary>
    [JsonPropertyName("conditions")]
    public required List<ObligationCondition> Conditions { get; init; }

    /// <summary>Payment terms.</summary>
    [JsonPropertyName("payment_terms")]
    public required List<PaymentTerm> PaymentTerms { get; init; }

    /// <summary>Linked contexts.</summary>
    [JsonPropertyName("contexts")]
    public required List<ContextReference> Contexts { get; init; }

    /// <summary>Type label (singular).</summary>
    [JsonPropertyName("type_label")]
    public required string TypeLabel { get; init; }

    /// <summary>Type label (plural).</summary>
    [JsonPropertyName("type_label_plural")]
    public required string TypeLabelPlural { get; init; }

    /// <summary>Tax treatment method.</summary>
    [JsonPropertyName("tax_treatment")]
    public required string TaxTreatment { get; init; }

    /// <summary>Net amount in minor units.</summary>
    [JsonPropertyName("net_amount_minor"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? NetAmountMinor { get; init; }

    /// <summary>Tax components.</summary>
    [JsonPropertyName("taxes")]
    public required List<TaxComponent> Taxes { get; init; }

    /// <summary>Line items.</summary>
    [JsonPropertyName("line_items"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<LineItem>? LineItems { get; init; }

    /// <summary>Amount modifications.</summary>
    [JsonPropertyName("amendments"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<Amendment>? Amendments { get; init; }

    /// <summary>Original amount before modifications.</summary>
    [JsonPropertyName("original_amount_minor"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? OriginalAmountMinor { get; init; }

    /// <summary>Condition status.</summary>
    [JsonPropertyName("condition_status"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionStatus { get; init; }

    /// <summary>When the condition became satisfied.</summary>
    [JsonPropertyName("condition_satisfied_on"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionSatisfiedOn { get; init; }

    /// <summary>Display name of the issuer.</summary>
    [JsonPropertyName("issuer_name"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? IssuerName { get; init; }

    /// <summary>Expiry timestamp of the link.</summary>
    [JsonPropertyName("link_expires_at"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LinkExpiresAt { get; init; }

    /// <summary>Whether the link was revoked.</summary>
    [JsonPropertyName("link_revoked"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? LinkRevoked { get; init; }
}
