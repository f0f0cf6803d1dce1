using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>One line of an obligation, named by payment plan lines and tax parts.</summary>
public sealed record LineItem
{
    /// <summary>Line identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Display label.</summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>Line amount in minor units as a decimal string.</summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }
}
