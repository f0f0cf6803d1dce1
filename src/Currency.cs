using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// A currency: its ISO 4217 code and the number of decimal places used for its minor units.
/// </summary>
public sealed record Currency
{
    /// <summary>ISO 4217 code (e.g. <c>"GBP"</c>).</summary>
    [JsonPropertyName("code")]
    public required string Code { get; init; }

    /// <summary>Decimal places implied by the code.</summary>
    [JsonPropertyName("exponent")]
    public required long Exponent { get; init; }
}
