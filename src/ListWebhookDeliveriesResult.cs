using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// A bounded page of delivery records.
/// </summary>
public sealed record ListWebhookDeliveriesResult
{
    /// <summary>
    /// The webhook delivery records on this page.
    /// </summary>
    [JsonPropertyName("items")]
    public required List<WebhookAttempt> Items { get; init; }
}
