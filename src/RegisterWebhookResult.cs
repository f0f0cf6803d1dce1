using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// An HTTPS endpoint that receives signed deliveries for events.
/// </summary>
public sealed record RegisterWebhookResult
{
    /// <summary>
    /// Endpoint identity (`whe_...`).
    /// </summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>
    /// URL the platform delivers events to.
    /// </summary>
    [JsonPropertyName("url")]
    public required string Url { get; init; }
}
