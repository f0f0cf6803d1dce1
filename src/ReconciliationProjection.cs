/*
 * Holds the document-link picture for a single obligation as an immutable record that
 * System.Text.Json reads and writes under snake_case keys. Every member is required and none has
 * an ignore condition, so each key is always written.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Карта связей документов одной обязанности.
/// </summary>
public sealed record ReconciliationProjection
{
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// All totals are strings, and the record does not check how original, amendments, billed,
    /// allocated, outstanding and remaining relate; consistency depends on whoever fills it.
    /// </summary>
    [JsonPropertyName("original_amount_minor")]
    public required string OriginalAmountMinor { get; init; }

    [JsonPropertyName("amendments_minor")]
    public required string AmendmentsMinor { get; init; }

    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("billed_minor")]
    public required string BilledMinor { get; init; }

    [JsonPropertyName("unbilled_minor")]
    public required string UnbilledMinor { get; init; }

    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }

    [JsonPropertyName("outstanding_minor")]
    public required string OutstandingMinor { get; init; }

    [JsonPropertyName("retention_held_minor")]
    public required string RetentionHeldMinor { get; init; }

    [JsonPropertyName("retention_settled_minor")]
    public required string RetentionSettledMinor { get; init; }

    [JsonPropertyName("remaining_minor")]
    public required string RemainingMinor { get; init; }

    [JsonPropertyName("unexplained_minor")]
    public required string UnexplainedMinor { get; init; }

    /// <summary>
    /// These lists are compared by reference in record equality, so equal contents in separate
    /// lists do not make two projections equal.
    /// </summary>
    [JsonPropertyName("stages")]
    public required List<StageProjection> Stages { get; init; }

    [JsonPropertyName("billing_documents")]
    public required List<BillingDocument> BillingDocuments { get; init; }

    [JsonPropertyName("external_refs")]
    public required List<ExternalRef> ExternalRefs { get; init; }

    /// <summary>
    /// This flag is stored separately from UnexplainedMinor, and nothing here keeps the two in
    /// step.
    /// </summary>
    [JsonPropertyName("has_unexplained")]
    public required bool HasUnexplained { get; init; }
}
