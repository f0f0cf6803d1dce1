using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// One atomic settlement stage of the payment plan — exactly the unit that a
/// policy's `settles` clause resolves. Additive within a release.
/// </summary>
public sealed record PaymentPlanLine
{
    /// <summary>
    /// Stage identity (`ptm_...`). In the v1 single-stage plan this IS the payment rule's
    /// `payment_term_id` — it never gains meaning beyond that ADR 0087 already stamps
    /// (invariant 7).
    /// </summary>
    [JsonPropertyName("payment_term_id")]
    public required string PaymentTermId { get; init; }

    /// <summary>
    /// Stage label — a human title / tooltip, deliberately NOT the stage's identity
    /// ([`payment_term_id`](Self::payment_term_id)).
    /// </summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>
    /// Deterministic presentation order, matching `pay-1`/`pay-2`.
    /// </summary>
    [JsonPropertyName("sequence")]
    public required long Sequence { get; init; }

    /// <summary>
    /// Grouping key (`pmt_lin_...`) for the line this stage settles (v1: every stage of a
    /// quote plan names the same quote line). Omitted for the single-stage plan of a
    /// non-commerce obligation.
    /// </summary>
    [JsonPropertyName("line_item_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LineItemId { get; init; }

    /// <summary>
    /// Human label of that line, present exactly when `line_item_id` is present.
    /// </summary>
    [JsonPropertyName("line_item_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? LineItemLabel { get; init; }

    /// <summary>
    /// This stage's amount in minor units — supplied amount, or the remainder for an
    /// absent-amount line. Always present (the ADR's "amount_minor on every stage").
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>
    /// Obligation balance remaining after this stage settles (minor units); `"0"` on the
    /// last.
    /// </summary>
    [JsonPropertyName("remaining_after_minor")]
    public required string RemainingAfterMinor { get; init; }

    /// <summary>
    /// The stage amount decimalized for display (`amount_minor` scaled by the ISO 4217
    /// exponent; declared CENTS for XAF/XOF, `app.mobile_money::decimal_amount`). Never
    /// feed it back as an amount; never branch on its digit count.
    /// </summary>
    [JsonPropertyName("amount_major")]
    public required string AmountMajor { get; init; }

    /// <summary>
    /// True exactly when this stage completes a unit. Vacuously true at stages_total 1;
    /// another settles line's stage 1 completes a concurrently-paid invoice.
    /// </summary>
    [JsonPropertyName("settles_stage")]
    public required bool SettlesStage { get; init; }
}
