using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>A condition precedent of an obligation, with its computed status.</summary>
public sealed record ObligationCondition
{
    /// <summary>Condition identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Template-owned condition key, when the condition came from a template.</summary>
    [JsonPropertyName("key")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Key { get; init; }

    /// <summary>Display label.</summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>Evaluation status.</summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>Condition version, sent back as the expected version when satisfying it.</summary>
    [JsonPropertyName("version")]
    public required long Version { get; init; }

    /// <summary>Date the condition was satisfied, <c>YYYY-MM-DD</c>. Present once satisfied.</summary>
    [JsonPropertyName("satisfied_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? SatisfiedOn { get; init; }
}
