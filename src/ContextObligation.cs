/*
 * Holds one obligation linked to a context as an immutable record that System.Text.Json maps to
 * snake_case JSON keys. Every member except StatusLabel is required, so callers must set them in
 * an object initializer, and deserialization fails when one of those keys is missing.
 */
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// As a record, two instances are equal when every property matches, and with-expressions copy it
/// with changes.
/// </summary>
public sealed record ContextObligation
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("context_id")]
    public required string ContextId { get; init; }

    [JsonPropertyName("direct")]
    public required bool Direct { get; init; }

    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    [JsonPropertyName("relationship_type")]
    public required string RelationshipType { get; init; }

    [JsonPropertyName("label")]
    public required string Label { get; init; }

    [JsonPropertyName("obligation_type")]
    public required string ObligationType { get; init; }

    [JsonPropertyName("organization_role")]
    public required string OrganizationRole { get; init; }

    [JsonPropertyName("counterparty_name")]
    public required string CounterpartyName { get; init; }

    /// <summary>
    /// The amount fields are strings, so this type does no numeric parsing or range checking;
    /// consumers must parse them themselves.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }

    [JsonPropertyName("payable_minor")]
    public required string PayableMinor { get; init; }

    [JsonPropertyName("due_minor")]
    public required string DueMinor { get; init; }

    /// <summary>
    /// Dates are plain strings as well, and no format is checked here.
    /// </summary>
    [JsonPropertyName("current_due_date")]
    public required string CurrentDueDate { get; init; }

    [JsonPropertyName("remaining_minor")]
    public required string RemainingMinor { get; init; }

    [JsonPropertyName("obligation_currency")]
    public required string ObligationCurrency { get; init; }

    [JsonPropertyName("deadline")]
    public required string Deadline { get; init; }

    [JsonPropertyName("status")]
    public required string Status { get; init; }

    [JsonPropertyName("display_status")]
    public required string DisplayStatus { get; init; }

    [JsonPropertyName("status_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? StatusLabel { get; init; }

    [JsonPropertyName("condition_summary")]
    public required string ConditionSummary { get; init; }

    [JsonPropertyName("condition_status")]
    public required string ConditionStatus { get; init; }
}
