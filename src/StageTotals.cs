/*
 * Immutable JSON record of summarised payout-stage figures for one currency and billing state.
 * Every member is required and is always serialized. Money values are kept as integer minor-unit
 * strings rather than JSON numbers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Lokale Merkmale einer Auszahlungsleiste.
/// Geld bleibt als ganzzahliger Minorwert serialisiert.
/// </summary>
public sealed record StageTotals
{
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("billing_state")]
    public required string BillingState { get; init; }

    [JsonPropertyName("stages")]
    public required long Stages { get; init; }

    [JsonPropertyName("companies")]
    public required long Companies { get; init; }

    /// <summary>
    /// This string uses the same minor-unit form as the three age-bucket amounts below.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("oldest_days_waiting")]
    public required long OldestDaysWaiting { get; init; }

    [JsonPropertyName("average_days_waiting")]
    public required long AverageDaysWaiting { get; init; }

    /// <summary>
    /// The property names split amounts by days waiting into under 7, 7 to 14, and over 14. This
    /// record does not check that the three buckets add up to AmountMinor.
    /// </summary>
    [JsonPropertyName("under_7_minor")]
    public required string Under7Minor { get; init; }

    [JsonPropertyName("days_7_to_14_minor")]
    public required string Days7To14Minor { get; init; }

    [JsonPropertyName("over_14_minor")]
    public required string Over14Minor { get; init; }
}
