using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>Perceived link between two CYDEZO contexts.</summary>
public sealed record ContextRelationship
{
    /// <summary>Gets the relationship identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Gets the relationship type.</summary>
    [JsonPropertyName("type")]
    public required string Type { get; init; }

    /// <summary>Gets the source context identifier.</summary>
    [JsonPropertyName("source_context_id")]
    public required string SourceContextId { get; init; }

    /// <summary>Gets the target context identifier.</summary>
    [JsonPropertyName("target_context_id")]
    public required string TargetContextId { get; init; }

    /// <summary>Gets the related context identifier.</summary>
    [JsonPropertyName("related_context_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RelatedContextId { get; init; }

    /// <summary>Gets the related context type.</summary>
    [JsonPropertyName("related_type")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RelatedType { get; init; }

    /// <summary>Gets the related context kind.</summary>
    [JsonPropertyName("related_kind")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RelatedKind { get; init; }

    /// <summary>Gets the related context type label.</summary>
    [JsonPropertyName("related_type_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RelatedTypeLabel { get; init; }

    /// <summary>Gets the related context name.</summary>
    [JsonPropertyName("related_name")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RelatedName { get; init; }

    /// <summary>Gets the related context reference.</summary>
    [JsonPropertyName("related_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RelatedReference { get; init; }

    /// <summary>Gets the relationship direction.</summary>
    [JsonPropertyName("direction")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Direction { get; init; }

    /// <summary>Gets the relationship creation timestamp.</summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}

/// <summary>Input for creating a context relationship.</summary>
public sealed record CreateContextRelationship
{
    /// <summary>Gets the target context identifier.</summary>
    [JsonPropertyName("target_context_id")]
    public required string TargetContextId { get; init; }

    /// <summary>Gets the relationship type.</summary>
    [JsonPropertyName("type")]
    public required string Type { get; init; }
}

/// <summary>Perceived link between an obligation and an CYDEZO context.</summary>
public sealed record ObligationContextLink
{
    /// <summary>Gets the link identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Gets the context identifier.</summary>
    [JsonPropertyName("context_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ContextId { get; init; }

    /// <summary>Gets a value indicating whether the link is direct.</summary>
    [JsonPropertyName("direct")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Direct { get; init; }

    /// <summary>Gets the obligation identifier.</summary>
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>Gets the relationship type.</summary>
    [JsonPropertyName("relationship_type")]
    public required string RelationshipType { get; init; }

    /// <summary>Gets the attributed amount in minor units.</summary>
    [JsonPropertyName("attributed_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AttributedMinor { get; init; }

    /// <summary>Gets the attribution currency.</summary>
    [JsonPropertyName("currency")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Currency { get; init; }
}

/// <summary>Input for creating an obligation context link.</summary>
public sealed record CreateObligationContextLink
{
    /// <summary>Gets the context identifier.</summary>
    [JsonPropertyName("context_id")]
    public required string ContextId { get; init; }

    /// <summary>Gets the relationship type.</summary>
    [JsonPropertyName("type")]
    public required string Type { get; init; }

    /// <summary>Gets the attributed amount in minor units.</summary>
    [JsonPropertyName("attributed_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AttributedMinor { get; init; }

    /// <summary>Gets the attribution currency.</summary>
    [JsonPropertyName("currency")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Currency { get; init; }
}
