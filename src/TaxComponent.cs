/*
 * Describes one tax line as JSON. It has a required code, label, basis and amount, optional
 * jurisdiction, rate and applicability, and an optional list of TaxPart entries. Null optionals
 * are omitted when written.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

public sealed record class TaxComponent
{
    [JsonPropertyName("code")]
    public required string Code { get; init; }

    [JsonPropertyName("label")]
    public required string Label { get; init; }

    [JsonPropertyName("jurisdiction")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Jurisdiction { get; init; }

    /// <summary>
    /// Basis points: 1 is 0.01%, so 825 means 8.25%. When null, the key is omitted and only the
    /// amounts remain.
    /// </summary>
    [JsonPropertyName("rate_basis_points")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public long? RateBasisPoints { get; init; }

    [JsonPropertyName("basis_minor")]
    public required string BasisMinor { get; init; }

    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("applies_to")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AppliesTo { get; init; }

    /// <summary>
    /// A null list omits the key, while an empty list is still written as [].
    /// </summary>
    [JsonPropertyName("parts")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<TaxPart>? Parts { get; init; }
}
