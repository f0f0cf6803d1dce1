using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// The inputs for marking a condition as satisfied.
/// </summary>
public sealed record SatisfyConditionInput
{
    /// <summary>The condition version the last read returned, used as the write's precondition.</summary>
    [JsonPropertyName("expected_version")]
    public required long ExpectedVersion { get; init; }

    /// <summary>The Gregorian date on which the condition is satisfied, <c>YYYY-MM-DD</c>.</summary>
    [JsonPropertyName("satisfied_on")]
    public required string SatisfiedOn { get; init; }

    /// <summary>Where the attestation comes from.</summary>
    [JsonPropertyName("source")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Source { get; init; }

    /// <summary>A stable reference to the evidence recorded against the condition.</summary>
    [JsonPropertyName("evidence_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? EvidenceReference { get; init; }
}
