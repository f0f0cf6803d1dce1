using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>Request body for attaching an external system reference.</summary>
public sealed record AddExternalRef
{
    /// <summary>Namespaced identifier for the external system.</summary>
    [JsonPropertyName("namespace")]
    public required string Namespace { get; init; }

    /// <summary>Identifier of the record in the external system.</summary>
    [JsonPropertyName("external_id")]
    public required string ExternalId { get; init; }

    /// <summary>Optional role of the reference within the obligation.</summary>
    [JsonPropertyName("role")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Role { get; init; }
}
