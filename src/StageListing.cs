using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// A row of a stage listing.
/// Stages are sub-events of a multi-phase obligation.
/// </summary>
public sealed record StageListing
{
    /// <summary>Stage identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Owning obligation identifier.</summary>
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>Owning obligation version.</summary>
    [JsonPropertyName("obligation_version")]
    public required long ObligationVersion { get; init; }

    /// <summary>Project reference of the owner.</summary>
    [JsonPropertyName("obligation_reference")]
    public required string ObligationReference { get; init; }

    /// <summary>Machine token of the owning kind.</summary>
    [JsonPropertyName("obligation_type")]
    public required string ObligationType { get; init; }

    /// <summary>Human label of the owner.</summary>
    [JsonPropertyName("obligation_label")]
    public required string ObligationLabel { get; init; }

    /// <summary>Display label of the owning kind.</summary>
    [JsonPropertyName("type_label")]
    public required string TypeLabel { get; init; }

    /// <summary>
    /// Counterparty name of the owner (always
    /// materialised).
    /// </summary>
    [JsonPropertyName("counterparty_name")]
    public required string CounterpartyName { get; init; }

    /// <summary>
    /// Sequencing number within the owning
    /// obligation's stage plan.
    /// </summary>
    [JsonPropertyName("sequence")]
    public required long Sequence { get; init; }

    /// <summary>Stage label.</summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>
    /// Decimal integer string of the stage amount in
    /// the stage currency's minor units.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>
    /// Decimal integer string of the allocated amount
    /// in the stage currency's minor units.
    /// </summary>
    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    /// <summary>
    /// Decimal integer string of the credited amount
    /// in the stage currency's minor units.
    /// </summary>
    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }

    /// <summary>ISO 4217 three-letter uppercase code.</summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Machine token of the cross-product billing
    /// state.
    /// </summary>
    [JsonPropertyName("billing_state")]
    public required string BillingState { get; init; }

    /// <summary>
    /// Calendar date the payment criteria were met
    /// on, or <c>null</c>.
    /// </summary>
    [JsonPropertyName("triggered_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TriggeredOn { get; init; }

    /// <summary>
    /// Calendar date the operator emitted the invoice
    /// with, or <c>null</c>.
    /// </summary>
    [JsonPropertyName("invoiced_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? InvoicedOn { get; init; }

    /// <summary>
    /// Invoice number the operator emitted, or
    /// <c>null</c>.
    /// </summary>
    [JsonPropertyName("invoice_external_ref")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? InvoiceExternalRef { get; init; }

    /// <summary>
    /// Non-negative days elapsed until the settlement
    /// when one later exists, else days elapsed until
    /// the current operation's calendar date.
    /// </summary>
    [JsonPropertyName("days_waiting")]
    public required long DaysWaiting { get; init; }
}
