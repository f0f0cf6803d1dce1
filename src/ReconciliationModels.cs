/*
 * Defines immutable JSON shapes for an obligation's summary and for how an obligation type is
 * labelled. Attributes fix each snake_case wire name. Money fields travel as strings rather than
 * JSON numbers. Every member marked required must be set at construction, and System.Text.Json
 * rejects input that lacks it. The summary's two nullable members are left out of output when
 * null.
 */
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// As a record class, two summaries are equal only when every member matches, including the string
/// amounts compared as text.
/// </summary>
public sealed record class ObligationSummary
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("organization_id")]
    public required string OrganizationId { get; init; }

    [JsonPropertyName("reference")]
    public required string Reference { get; init; }

    [JsonPropertyName("obligation_type")]
    public required string ObligationType { get; init; }

    [JsonPropertyName("organization_role")]
    public required string OrganizationRole { get; init; }

    [JsonPropertyName("label")]
    public required string Label { get; init; }

    [JsonPropertyName("counterparty_name")]
    public required string CounterpartyName { get; init; }

    /// <summary>
    /// Amounts are strings, so comparing them as text puts "100" before "99"; parse them before any
    /// arithmetic or ordering.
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

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("deadline")]
    public required string Deadline { get; init; }

    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// Because of WhenWritingNull, a null value drops the key from written JSON rather than writing
    /// null.
    /// </summary>
    [JsonPropertyName("awaiting_confirmation")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? AwaitingConfirmation { get; init; }

    [JsonPropertyName("display_status")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DisplayStatus { get; init; }

    /// <summary>
    /// Version is the summary's only numeric member.
    /// </summary>
    [JsonPropertyName("version")]
    public required long Version { get; init; }

    [JsonPropertyName("type_label")]
    public required string TypeLabel { get; init; }

    [JsonPropertyName("type_label_plural")]
    public required string TypeLabelPlural { get; init; }
}

public sealed record class ObligationTerms
{
    [JsonPropertyName("obligation_type")]
    public required string ObligationType { get; init; }

    [JsonPropertyName("label")]
    public required string Label { get; init; }

    [JsonPropertyName("plural_label")]
    public required string PluralLabel { get; init; }

    [JsonPropertyName("customized")]
    public required bool Customized { get; init; }
}
