using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Body of <c>POST /api/config/payment-stage-templates</c> and
/// <c>PUT /api/config/payment-stage-templates/:key</c>. PaymentStage-template fields flattened
/// at the envelope root (NO nested <c>payment_stage_template</c> object) &#x2014; same
/// None-if-Nullable omit contract as <see cref="SetDocumentTemplate"/> and
/// <c>SetPaymentTierTemplate</c>.
/// </summary>
/// <remarks>
/// Nullable fields are omitted from the wire body when unset, so the engine&#x2018;s own defaults
/// flow through.
/// </remarks>
[SuppressMessage("Design", "RECORD001:Make record class non-positional", Justification = "JSON DTOs are initialized from strongly typed response-server payloads.")]
public sealed record SetPaymentStageTemplate
{
    /// <summary>
    /// Template identity (envelope primary key). Serializes as <c>"key"</c>.
    /// </summary>
    [JsonPropertyName("key")]
    public required string Key { get; init; }

    /// <summary>
    /// Template label. Serializes as <c>"label"</c>.
    /// </summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>
    /// Trigger type discriminator (<c>"none"</c>/<c>"event"</c>/<c>"fixed_date"</c>).
    /// Serializes as <c>"trigger_type"</c>; omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("trigger_type")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TriggerType { get; init; }

    /// <summary>
    /// Trigger fixed date (<c>"fixed_date"</c> support). Serializes as
    /// <c>"trigger_date"</c>; omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("trigger_date")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TriggerDate { get; init; }

    /// <summary>
    /// Trigger free-text label. Serializes as <c>"condition_label"</c>; omitted on
    /// <c>null</c>.
    /// </summary>
    [JsonPropertyName("condition_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConditionLabel { get; init; }

    /// <summary>
    /// Due rule for this template. Serializes as <c>"due_rule"</c>; omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("due_rule")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DueRule { get; init; }

    /// <summary>
    /// Days offset for the day-relative due rules. Serializes as <c>"due_days"</c>;
    /// omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("due_days")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public long? DueDays { get; init; }

    /// <summary>
    /// Fixed due date used by the <c>"specific_date"</c> rule. Serializes as
    /// <c>"due_date"</c>; omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("due_date")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DueDate { get; init; }

    /// <summary>
    /// Archive on update. Serializes as <c>"archived"</c>; omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("archived")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Archived { get; init; }
}
