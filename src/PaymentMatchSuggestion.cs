/*
 * Holds one suggested pairing of a payment with an obligation as an immutable record that
 * System.Text.Json reads and writes under snake_case keys. Members marked required must be set in
 * the object initializer, and the nullable string members drop out of written JSON when null.
 * Every amount, the tier and the confidence are carried as strings, and no arithmetic or
 * validation happens here.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Предложение сопоставить платеж с обязанностью.
/// </summary>
public sealed record PaymentMatchSuggestion
{
    [JsonPropertyName("payment_id")]
    public required string PaymentId { get; init; }

    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>
    /// ObligationVersion is the only numeric member, so it is written as a JSON number while every
    /// other scalar value is written as a string.
    /// </summary>
    [JsonPropertyName("obligation_version")]
    public required long ObligationVersion { get; init; }

    /// <summary>
    /// When this is null the key is left out on writing, and a payload without the key reads back
    /// as null.
    /// </summary>
    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    [JsonPropertyName("billing_document_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? BillingDocumentId { get; init; }

    [JsonPropertyName("document_number")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DocumentNumber { get; init; }

    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("tier")]
    public required string Tier { get; init; }

    [JsonPropertyName("confidence")]
    public required string Confidence { get; init; }

    /// <summary>
    /// Record equality compares this list by reference, so two suggestions with equal reasons in
    /// separate list instances are not equal.
    /// </summary>
    [JsonPropertyName("reasons")]
    public required List<string> Reasons { get; init; }

    [JsonPropertyName("obligation_label")]
    public required string ObligationLabel { get; init; }

    [JsonPropertyName("obligation_source_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ObligationSourceReference { get; init; }

    [JsonPropertyName("counterparty_name")]
    public required string CounterpartyName { get; init; }

    [JsonPropertyName("payment_reference")]
    public required string PaymentReference { get; init; }

    [JsonPropertyName("payment_date")]
    public required string PaymentDate { get; init; }

    /// <summary>
    /// This amount is stored apart from AmountMinor, and nothing here relates the two values.
    /// </summary>
    [JsonPropertyName("payment_amount_minor")]
    public required string PaymentAmountMinor { get; init; }

    /// <summary>
    /// This stays optional while CounterpartyName is required, so a payload may lack it.
    /// </summary>
    [JsonPropertyName("payment_counterparty_name")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentCounterpartyName { get; init; }
}
