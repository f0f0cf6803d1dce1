using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Body of `POST /v1/webhooks`.
/// </summary>
public sealed record RegisterWebhookRequest
{
    /// <summary>
    /// HTTPS URL the platform will POST signed event envelopes to.
    /// </summary>
    [JsonPropertyName("url")]
    public required string Url { get; init; }

    /// <summary>
    /// Endpoint signing secret. Stored on the endpoint row; payloads carry an HMAC over them.
    /// </summary>
    [JsonPropertyName("secret")]
    public required string Secret { get; init; }
}
