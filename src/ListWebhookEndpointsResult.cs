using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// A bounded page of registered webhook endpoints.
/// </summary>
public sealed record ListWebhookEndpointsResult
{
    /// <summary>
    /// The registered webhook endpoints on this page.
    /// </summary>
    [JsonPropertyName("items")]
    public required List<RegisterWebhookResult> Items { get; init; }
}
