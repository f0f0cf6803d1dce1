/*
 * Immutable record of an operation on an obligation, with snake_case JSON keys; it carries an
 * idempotency key, scope, status and acting user, plus two optional fields.
 */
namespace Cydezo;

using System.Text.Json.Serialization;

/// <summary>An operation recorded for an obligation.</summary>
public sealed record Operation
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    [JsonPropertyName("scope")]
    public required string Scope { get; init; }

    [JsonPropertyName("idempotency_key")]
    public required string IdempotencyKey { get; init; }

    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }

    [JsonPropertyName("status")]
    public required string Status { get; init; }

    [JsonPropertyName("actor_user_id")]
    public required string ActorUserId { get; init; }

    /// <summary>
    /// Category and ResourceId may be null and are then left out when serializing; every other
    /// property must be set when the record is created.
    /// </summary>
    [JsonPropertyName("category")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Category { get; init; }

    [JsonPropertyName("resource_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ResourceId { get; init; }
}
