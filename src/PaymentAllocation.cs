using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Allocation of a payment to a specific obligation + counterparty.
/// Optionally carries per-term attribution via <see cref="PaymentTermId"/>
/// or a <see cref="TermSplit"/> so that a single inbound payment can settle
/// 1..N payment terms.
/// </summary>
public sealed record PaymentAllocation
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>
    /// Required payment and obligation ids have no JSON-ignore condition, so both keys are always
    /// written, even when empty.
    /// </summary>
    [JsonPropertyName("payment_id")]
    public required string PaymentId { get; init; }

    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>Materialized obligation label for display-only reads.</summary>
    [JsonPropertyName("obligation_label")]
    public required string ObligationLabel { get; init; }

    /// <summary>Counterparty name of the allocation.</summary>
    [JsonPropertyName("counterparty_name")]
    public required string CounterpartyName { get; init; }

    /// <summary>
    /// For <c>kind = payment_term</c> obligations only; <c>null</c> for other
    /// allocation flows. Paired with <see cref="PaymentTermLabel"/>.
    /// </summary>
    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    /// <summary>
    /// Materialized payment-term label for display-only reads. Null when the
    /// allocation does not target a payment term.
    /// </summary>
    [JsonPropertyName("payment_term_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermLabel { get; init; }

    /// <summary>
    /// Optional multi-term split of the allocation. When null, the
    /// single-term shape via <see cref="PaymentTermId"/> /
    /// <see cref="PaymentTermLabel"/> applies.
    /// </summary>
    [JsonPropertyName("term_split")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<PaymentAllocationTermSplitItem>? TermSplit { get; init; }

    /// <summary>
    /// For <c>kind = claim_offset</c> obligations only; <c>null</c> for
    /// other allocation flows. References the claim being offset.
    /// </summary>
    [JsonPropertyName("claim_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ClaimId { get; init; }

    /// <summary>
    /// Minor-unit amount carried as a string rather than a number, so callers must parse it and
    /// keep it in the same unit as Currency.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Required, so an empty string is the only way to record an allocation without a stated
    /// reason.
    /// </summary>
    [JsonPropertyName("reason")]
    public required string Reason { get; init; }

    [JsonPropertyName("evidence_reference")]
    public required string EvidenceReference { get; init; }

    /// <summary>
    /// Required on every allocation, so a caller has to supply one even when the allocation was
    /// created outside a named operation.
    /// </summary>
    [JsonPropertyName("operation_id")]
    public required string OperationId { get; init; }

    /// <summary>
    /// Kept as a string, so System.Text.Json writes whatever text is set and never checks or
    /// normalizes it as a date.
    /// </summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}
