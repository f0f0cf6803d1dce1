using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>One entry of an activity list: documents, exceptions, interactions, observations or reconciliation.</summary>
public sealed record ActivityRecord
{
    /// <summary>Entry identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Entry type.</summary>
    [JsonPropertyName("type")]
    public required string Type { get; init; }

    /// <summary>RFC 3339 timestamp, kept as received.</summary>
    [JsonPropertyName("occurred_at")]
    public required string OccurredAt { get; init; }

    /// <summary>Values stay raw JsonElement, as their shape depends on Type.</summary>
    [JsonPropertyName("data")]
    public required Dictionary<string, JsonElement> Data { get; init; }
}
