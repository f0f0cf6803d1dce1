using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// One linked object, carried together with its display label and, for an obligation relationship, the amount and
/// currency attributed to it.
/// </summary>
public sealed record ContextReference
{
    /// <summary>The object's identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>The object type this reference points to.</summary>
    [JsonPropertyName("type")]
    public required string Type { get; init; }

    /// <summary>The object's kind.</summary>
    [JsonPropertyName("kind")]
    public required string Kind { get; init; }

    /// <summary>The display label for the object type.</summary>
    [JsonPropertyName("type_label")]
    public required string TypeLabel { get; init; }

    /// <summary>The object's name.</summary>
    [JsonPropertyName("name")]
    public required string Name { get; init; }

    /// <summary>The service's stable reference for this object.</summary>
    [JsonPropertyName("reference")]
    public required string Reference { get; init; }

    /// <summary>The relationship this object stands in.</summary>
    [JsonPropertyName("relationship_type")]
    public required string RelationshipType { get; init; }

    /// <summary>The decimal-string minor units attributed to this link, when present.</summary>
    [JsonPropertyName("attributed_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AttributedMinor { get; init; }

    /// <summary>The attributed amount's ISO 4217 currency, when present.</summary>
    [JsonPropertyName("currency")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Currency { get; init; }
}
