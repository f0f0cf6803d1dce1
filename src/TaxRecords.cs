using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>One per-obligation-kind tax part on an invoice line (open vocabulary).</summary>
public sealed record TaxPart
{
    /// <summary>The invoice line. Absent for a footer-level part.</summary>
    [JsonPropertyName("line_item_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LineItemId { get; init; }

    /// <summary>The invoice-level tax summary presentation group. Absent for a line-level part.</summary>
    [JsonPropertyName("payment_term_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    /// <summary>Minor-unit statement basis for this part.</summary>
    [JsonPropertyName("basis_minor")] public required string BasisMinor { get; init; }

    /// <summary>Minor-unit amount for this part.</summary>
    [JsonPropertyName("amount_minor")] public required string AmountMinor { get; init; }
}

/// <summary>Replacement terms for one obligation-kind name in a tax set.</summary>
public sealed record SetObligationTerms
{
    /// <summary>The obligation-kind name being described.</summary>
    [JsonPropertyName("obligation_type")] public required string ObligationType { get; init; }

    /// <summary>Singular invoice/report label.</summary>
    [JsonPropertyName("label")] public required string Label { get; init; }

    /// <summary>Plural invoice/report label.</summary>
    [JsonPropertyName("plural_label")] public required string PluralLabel { get; init; }

    /// <summary>The tax-fee line item that evidences this obligation kind, if any.</summary>
    [JsonPropertyName("line_item_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LineItemId { get; init; }
}

/// <summary>A named billing-schedule condition answered with a boolean.</summary>
public sealed record ScheduleTemplateCondition
{
    /// <summary>Stable condition key within the template.</summary>
    [JsonPropertyName("key")] public required string Key { get; init; }

    /// <summary>Answer-form label shown to the invoice-issuing user.</summary>
    [JsonPropertyName("label")] public required string Label { get; init; }
}

/// <summary>One term in a billing-schedule template.</summary>
public sealed record ScheduleTemplateTerm
{
    /// <summary>Presentation order within the template; unique, non-decreasing.</summary>
    [JsonPropertyName("sequence")] public required long Sequence { get; init; }

    /// <summary>Optional invoice display label.</summary>
    [JsonPropertyName("label"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Label { get; init; }

    /// <summary>Exact share of the sale in basis points; across all terms these sum to 10000.</summary>
    [JsonPropertyName("percentage_basis_points")] public required long PercentageBasisPoints { get; init; }

    /// <summary>One of <c>fixed_date</c>, <c>planned_supply_start</c>, <c>planned_supply_end</c>, <c>answered_condition</c>.</summary>
    [JsonPropertyName("trigger_type")] public required string TriggerType { get; init; }

    /// <summary>Calendar date when <c>trigger_type = fixed_date</c>, otherwise absent.</summary>
    [JsonPropertyName("trigger_date"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TriggerDate { get; init; }

    /// <summary>Template-owned condition key when <c>trigger_type = answered_condition</c>.</summary>
    [JsonPropertyName("condition_key"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionKey { get; init; }

    /// <summary>One of <c>none</c>, <c>trigger_date</c>, <c>document_issued_plus_days</c>, <c>fixed_calendar_date</c>.</summary>
    [JsonPropertyName("due_rule")] public required string DueRule { get; init; }

    /// <summary>Positive integer when <c>due_rule = document_issued_plus_days</c>, otherwise absent.</summary>
    [JsonPropertyName("due_days"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public long? DueDays { get; init; }

    /// <summary>Calendar date when <c>due_rule = fixed_calendar_date</c>, otherwise absent.</summary>
    [JsonPropertyName("due_date"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DueDate { get; init; }
}

/// <summary>Structured contents of a billing-schedule template.</summary>
public sealed record ScheduleTemplateSpec
{
    /// <summary>Optional named boolean conditions answered per invoice.</summary>
    [JsonPropertyName("conditions"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<ScheduleTemplateCondition>? Conditions { get; init; }

    /// <summary>Ordered terms.</summary>
    [JsonPropertyName("terms")] public required List<ScheduleTemplateTerm> Terms { get; init; }
}

/// <summary>A reusable billing-schedule template.</summary>
public sealed record ScheduleTemplate
{
    /// <summary>URL-safe key, immutable, unique per provider.</summary>
    [JsonPropertyName("key")] public required string Key { get; init; }

    /// <summary>Human-readable label.</summary>
    [JsonPropertyName("label")] public required string Label { get; init; }

    /// <summary>The page-carried spec (what Create takes).</summary>
    [JsonPropertyName("spec")] public required ScheduleTemplateSpec Spec { get; init; }

    /// <summary>True when archived (not offered in metadata or used as a default).</summary>
    [JsonPropertyName("archived"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Archived { get; init; }

    /// <summary>RFC 3339 timestamp when the template was created.</summary>
    [JsonPropertyName("created_at"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CreatedAt { get; init; }

    /// <summary>RFC 3339 timestamp when the template or its archive state last changed.</summary>
    [JsonPropertyName("updated_at"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? UpdatedAt { get; init; }
}
