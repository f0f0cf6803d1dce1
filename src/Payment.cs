/*
 * Two JSON payload records: one describing a payment by direction, amount, currency, date and
 * source, and one pairing a payment term id with an amount. Optional members use WhenWritingNull,
 * so leaving them null drops the key rather than writing null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cydezo;

public sealed record RecordPayment
{
    [JsonPropertyName("external_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AddExternalRef? ExternalReference { get; init; }
    [JsonPropertyName("counterparty_context_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyContextId { get; init; }
    [JsonPropertyName("direction")]
    public required string Direction { get; init; }
    /// <summary>
    /// Integer minor units as a string.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }
    /// <summary>
    /// This sits beside the required AmountMinor, and nothing here checks that the two strings
    /// agree.
    /// </summary>
    [JsonPropertyName("amount")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Amount { get; init; }
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }
    [JsonPropertyName("payment_date")]
    public required string PaymentDate { get; init; }
    [JsonPropertyName("source")]
    public required string Source { get; init; }
    [JsonPropertyName("reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Reference { get; init; }
    [JsonPropertyName("evidence_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? EvidenceReference { get; init; }
    [JsonPropertyName("counterparty_name")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyName { get; init; }
}

public sealed record PaymentAllocationTermSplitItem
{
    [JsonPropertyName("payment_term_id")]
    public required string PaymentTermId { get; init; }
    /// <summary>
    /// This is held as a string, so an empty or non-numeric value still serializes without error.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }
}
