using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// The payment instrument's read view: "what, how much, how many installments, what
/// before what" (ADR 0094). The two-line boundary is fixed: the merchant's `purpose` and
/// the platform's neutral statement of want. Never a fee authored from this plan's
/// derived fields.
/// </summary>
public sealed record PaymentPlan
{
    /// <summary>
    /// Why this is owed — the merchant's already-committed invoice/order reference
    /// (human reference first, internal identifier as fallback: `obligation_label`).
    /// Character-for-character the instrument fee row's and the receipt's purpose.
    /// </summary>
    [JsonPropertyName("purpose")]
    public required string Purpose { get; init; }

    /// <summary>
    /// The unit's total in minor units (stringified — no float rounding). Equal to the
    /// `payment_obligations` row's amount_minor by SELECT, not by transform.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>
    /// The unit's currency (ISO 4217) — the row's, read.
    /// </summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// 1..N stages in deterministic (`sequence`) order; never empty; a legacy unit's
    /// single-stage plan is full-amount. Covers the unit's whole amount.
    /// </summary>
    [JsonPropertyName("term_split")]
    public required List<PaymentPlanLine> TermSplit { get; init; }

    /// <summary>
    /// Unit balance remaining after every installment settlement currently recorded
    /// (`"0"` when fully satisfied; equal to `amount_minor` on a plan where nothing has
    /// settled). Overpayments beyond a full coverage widen this negative — the same
    /// honesty as `ObligationSummary/BalanceMinor`. Never behind the row.
    /// </summary>
    [JsonPropertyName("obligation_remaining_after_minor")]
    public required string ObligationRemainingAfterMinor { get; init; }
}
