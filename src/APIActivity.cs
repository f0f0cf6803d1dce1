/*
 * Immutable record of one API request made with a credential, mapped to snake_case JSON keys by
 * System.Text.Json attributes.
 */
namespace Cydezo;

using System.Text.Json.Serialization;

/// <summary>A recorded API credential request.</summary>
public sealed record APIActivity
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("credential_id")]
    public required string CredentialId { get; init; }

    [JsonPropertyName("method")]
    public required string Method { get; init; }

    [JsonPropertyName("route")]
    public required string Route { get; init; }

    [JsonPropertyName("status")]
    public required long Status { get; init; }

    /// <summary>
    /// Duration is in milliseconds, as its JSON key states.
    /// </summary>
    [JsonPropertyName("duration_ms")]
    public required long DurationMs { get; init; }

    [JsonPropertyName("response_bytes")]
    public required long ResponseBytes { get; init; }

    /// <summary>
    /// The timestamp stays a raw string, with no date parsing or format check here.
    /// </summary>
    [JsonPropertyName("occurred_at")]
    public required string OccurredAt { get; init; }
}
