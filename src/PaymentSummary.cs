/*
 * Holds one row of a payment list as a JSON record. Required members are serialized under their
 * snake_case names, while nullable members are left out of the output when null. A reader
 * therefore sees a missing key, not an explicit null, for any unset optional field.
 */
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Payment row shape used to populate the payment search/browse/list view.
/// </summary>
public sealed record PaymentSummary
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("counterparty_name")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyName { get; init; }

    [JsonPropertyName("direction")]
    public required string Direction { get; init; }

    /// <summary>
    /// Amounts are strings rather than numeric types, so any arithmetic or comparison on them needs
    /// parsing first.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    [JsonPropertyName("refunded_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RefundedMinor { get; init; }

    /// <summary>
    /// This record does not keep UnallocatedMinor and HasUnallocated consistent with each other or
    /// with AmountMinor and AllocatedMinor. Either can be absent independently.
    /// </summary>
    [JsonPropertyName("unallocated_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? UnallocatedMinor { get; init; }

    [JsonPropertyName("has_unallocated")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? HasUnallocated { get; init; }

    [JsonPropertyName("remainder_treatment")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RemainderTreatment { get; init; }

    [JsonPropertyName("display_status")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DisplayStatus { get; init; }

    [JsonPropertyName("status_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? StatusLabel { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("payment_date")]
    public required string PaymentDate { get; init; }

    [JsonPropertyName("reference")]
    public required string Reference { get; init; }

    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// A whole number (long). Nothing in this record bounds its range.
    /// </summary>
    [JsonPropertyName("applied_percent")]
    public required long AppliedPercent { get; init; }
}
