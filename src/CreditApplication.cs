using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// CreditApplication represents a central-bank credit application.
/// </summary>
public sealed record CreditApplication
{
    /// <summary>
    /// Stable application identifier.
    /// </summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>
    /// Direction of the application relative to the requesting bank.
    /// </summary>
    [JsonPropertyName("direction"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Direction { get; init; }

    /// <summary>
    /// Backing obligation or credit record.
    /// </summary>
    [JsonPropertyName("credit_id")]
    public required string CreditId { get; init; }

    /// <summary>
    /// Optional contract or correspondent reference for the credit.
    /// </summary>
    [JsonPropertyName("credit_reference"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CreditReference { get; init; }

    /// <summary>
    /// Credit type code.
    /// </summary>
    [JsonPropertyName("credit_type"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CreditType { get; init; }

    /// <summary>
    /// Credit type label when the service supplies one.
    /// </summary>
    [JsonPropertyName("credit_type_label"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CreditTypeLabel { get; init; }

    /// <summary>
    /// Platform-issued obligation identifier.
    /// </summary>
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>
    /// Debtor obligation title chosen by the central bank.
    /// </summary>
    [JsonPropertyName("obligation_label"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ObligationLabel { get; init; }

    /// <summary>
    /// Central-bank payment term identifier.
    /// </summary>
    [JsonPropertyName("payment_term_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    /// <summary>
    /// Central-bank payment term label.
    /// </summary>
    [JsonPropertyName("payment_term_label"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermLabel { get; init; }

    /// <summary>
    /// Required payment split across member banks.
    /// </summary>
    [JsonPropertyName("term_split")]
    public required List<CreditApplicationTermSplitItem> TermSplit { get; init; }

    /// <summary>
    /// Optional counterparty name to disclose.
    /// </summary>
    [JsonPropertyName("counterparty_name"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyName { get; init; }

    /// <summary>
    /// Amount in minor units.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>
    /// Currency code.
    /// </summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Lifecycle reason for this application version.
    /// </summary>
    [JsonPropertyName("reason")]
    public required string Reason { get; init; }

    /// <summary>
    /// Operation identifier associated with this application.
    /// </summary>
    [JsonPropertyName("operation_id")]
    public required string OperationId { get; init; }

    /// <summary>
    /// Creation timestamp.
    /// </summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}
