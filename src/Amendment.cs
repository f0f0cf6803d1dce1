using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>A change to an obligation's amount.</summary>
public sealed record Amendment
{
    /// <summary>Amendment identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Signed change in minor units as a decimal string.</summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>Why the amount changed, when given.</summary>
    [JsonPropertyName("reason")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Reason { get; init; }

    /// <summary>RFC 3339 timestamp.</summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}
