using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>An external system reference linked to this obligation.</summary>
public sealed record ExternalRef
{
    /// <summary>Allocated UUID; may be client-supplied.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>ID of the parent obligation.</summary>
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>Namespaced identifier for the external system (for example, <c>"erp:sap"</c>).</summary>
    [JsonPropertyName("namespace")]
    public required string Namespace { get; init; }

    /// <summary>Identifier of the record in the external system.</summary>
    [JsonPropertyName("external_id")]
    public required string ExternalId { get; init; }

    /// <summary>Optional role of the reference within the obligation.</summary>
    [JsonPropertyName("role")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Role { get; init; }

    /// <summary>Instant the reference was created.</summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}
