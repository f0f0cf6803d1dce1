using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// PaymentStage template carried by the configuration endpoints
/// (<c>GET/POST/PUT/DELETE /api/config/payment-stage-templates</c>).<para>
/// Templates are the named building blocks the engine instantiates into a tender's
/// per-tender PaymentStage list when the tender is created. They are NOT live payments and
/// NOT reliable for money values &#x2014; they are a configuration substrate. The shape is
/// <c>key</c>/<c>label</c>/<c>trigger_type</c>/<c>trigger_date</c>/<c>condition_label</c>/<c>due_rule</c>
/// /<c>due_days</c>/<c>due_date</c>/<c>archived</c>/audit.
/// </para></summary>
/// <remarks>
/// <b>Optional nullable fields</b> are omitted from the wire body when unset, so the
/// engine&#x2018;s own defaults flow through (<c>trigger_type</c>
/// <c>none</c>/<c>event</c>/<c>fixed_date</c>; <c>due_rule</c>
/// <c>tender_plus_days</c>/<c>specific_date</c>/<c>work_completion_plus_days</c>/
/// <c>as_agreed_later</c>).
/// </remarks>
[SuppressMessage("Design", "RECORD001:Make record class non-positional", Justification = "JSON DTOs are initialized from strongly typed response-server payloads.")]
public sealed record PaymentStageTemplate
{
    /// <summary>
    /// Template identity (envelope primary key, built-in key; <c>[a-z0-9_-]</c> up to 64).
    /// Serializes as <c>"key"</c>.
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
    /// Serializes as <c>"trigger_type"</c>.
    /// </summary>
    [JsonPropertyName("trigger_type")]
    public required string TriggerType { get; init; }

    /// <summary>
    /// Trigger fixed date. Serializes as <c>"trigger_date"</c>; omitted on <c>null</c>.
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
    /// Due rule for this template (the instantiator&#x0027;s default when a PaymentStage does
    /// not override the rule). Serializes as <c>"due_rule"</c>.
    /// </summary>
    [JsonPropertyName("due_rule")]
    public required string DueRule { get; init; }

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
    /// Soft-archive marker. An archived template stays resolvable by key. Serializes as
    /// <c>"archived"</c>; omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("archived")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Archived { get; init; }

    /// <summary>
    /// Creation timestamp. Engine normally sets. Serializes as <c>"created_at"</c>; omitted
    /// on <c>null</c>.
    /// </summary>
    [JsonPropertyName("created_at")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CreatedAt { get; init; }

    /// <summary>
    /// Last-update timestamp. Engine sets on every write. Serializes as
    /// <c>"updated_at"</c>; omitted on <c>null</c>.
    /// </summary>
    [JsonPropertyName("updated_at")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? UpdatedAt { get; init; }
}
