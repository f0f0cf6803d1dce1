/*
 * Defines the JSON shape of one payment term, mapping each property to a snake_case key through
 * System.Text.Json attributes. The type holds data only and has no methods or checks. Four members
 * are required: Sequence, AmountType, TriggerType and DueRule. Every other member is nullable and
 * is left out of serialized output when null. Amounts, dates and labels are carried as strings, so
 * no parsing or arithmetic happens at this layer.
 */
#nullable enable

using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Being a sealed record with init-only members, two instances with equal property values compare
/// equal, and changes are made by copying with a with expression rather than by mutation.
/// </summary>
public sealed record PaymentTerm
{
    /// <summary>
    /// Null on an unsaved term is allowed; WhenWritingNull drops the "id" key entirely instead of
    /// writing null.
    /// </summary>
    [JsonPropertyName("id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Id { get; init; }

    /// <summary>
    /// The required modifier makes System.Text.Json throw on deserialization when "sequence" is
    /// missing, and makes object initializers fail to compile without it.
    /// </summary>
    [JsonPropertyName("sequence")]
    public required long Sequence { get; init; }

    [JsonPropertyName("label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Label { get; init; }

    /// <summary>
    /// Required like Sequence, but its string value is not checked against any fixed set here.
    /// </summary>
    [JsonPropertyName("amount_type")]
    public required string AmountType { get; init; }

    /// <summary>
    /// Minor-unit amounts are typed as string, so with default serializer options a JSON number in
    /// this slot fails to deserialize rather than being converted.
    /// </summary>
    [JsonPropertyName("fixed_amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? FixedAmountMinor { get; init; }

    /// <summary>
    /// Unlike the amount fields this is numeric; for example 2500 deserializes directly to the long
    /// 2500, with no range check in this type.
    /// </summary>
    [JsonPropertyName("percentage_basis_points")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public long? PercentageBasisPoints { get; init; }

    [JsonPropertyName("amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AmountMinor { get; init; }

    [JsonPropertyName("allocated_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AllocatedMinor { get; init; }

    [JsonPropertyName("credited_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CreditedMinor { get; init; }

    /// <summary>
    /// Required, so a payload lacking "trigger_type" is rejected when read.
    /// </summary>
    [JsonPropertyName("trigger_type")]
    public required string TriggerType { get; init; }

    /// <summary>
    /// Dates are kept as raw text; no format is enforced here, and any date arithmetic must parse
    /// them first.
    /// </summary>
    [JsonPropertyName("trigger_date")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TriggerDate { get; init; }

    [JsonPropertyName("condition_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionId { get; init; }

    [JsonPropertyName("condition_key")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionKey { get; init; }

    /// <summary>
    /// The third required field that controls how a due date is reached; the optional DueDate and
    /// DueDays below carry its inputs.
    /// </summary>
    [JsonPropertyName("due_rule")]
    public required string DueRule { get; init; }

    [JsonPropertyName("due_date")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DueDate { get; init; }

    /// <summary>
    /// Nullable long, so an absent value stays distinct from zero days.
    /// </summary>
    [JsonPropertyName("due_days")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public long? DueDays { get; init; }

    [JsonPropertyName("triggered_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TriggeredOn { get; init; }

    [JsonPropertyName("payable_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PayableOn { get; init; }

    [JsonPropertyName("invoiced_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? InvoicedOn { get; init; }

    [JsonPropertyName("invoice_external_ref")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? InvoiceExternalRef { get; init; }

    [JsonPropertyName("billing_state")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? BillingState { get; init; }

    [JsonPropertyName("reported_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ReportedMinor { get; init; }

    [JsonPropertyName("pending_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PendingMinor { get; init; }

    [JsonPropertyName("remaining_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RemainingMinor { get; init; }

    /// <summary>
    /// Major and minor forms sit side by side as independent strings; nothing here derives one from
    /// the other or keeps them consistent.
    /// </summary>
    [JsonPropertyName("reportable_major")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ReportableMajor { get; init; }

    [JsonPropertyName("status_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? StatusLabel { get; init; }

    [JsonPropertyName("percentage_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PercentageLabel { get; init; }

    [JsonPropertyName("condition_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionLabel { get; init; }

    [JsonPropertyName("condition_status")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionStatus { get; init; }

    /// <summary>
    /// Nullable bool separates unknown from false: null is omitted on write, while false is still
    /// written as "active": false.
    /// </summary>
    [JsonPropertyName("active")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Active { get; init; }

    [JsonPropertyName("can_report")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? CanReport { get; init; }

    [JsonPropertyName("recently_payable")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? RecentlyPayable { get; init; }

    [JsonPropertyName("line_item_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LineItemId { get; init; }

    [JsonPropertyName("complete")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Complete { get; init; }

    [JsonPropertyName("progress_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ProgressLabel { get; init; }

    [JsonPropertyName("kind")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Kind { get; init; }

    /// <summary>
    /// Holds a minor-unit figure alongside ReportableMajor; the two are set separately.
    /// </summary>
    [JsonPropertyName("reportable_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ReportableMinor { get; init; }

    [JsonPropertyName("paid_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaidMinor { get; init; }

    [JsonPropertyName("remaining_major")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RemainingMajor { get; init; }

    /// <summary>
    /// Like the other flags, only written when it has a value.
    /// </summary>
    [JsonPropertyName("has_pending")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? HasPending { get; init; }
}
