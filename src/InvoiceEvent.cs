/*
 * Immutable record for an invoice event, with snake_case JSON names. Its required members must be
 * set in code and must be present when it is deserialized.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace Cydezo
{
    public sealed record InvoiceEvent()
    {
        [JsonPropertyName("id")]
        public required string Id { get; init; }


        [JsonPropertyName("version")]
        public required long Version { get; init; }


        [JsonPropertyName("type")]
        public required string Type { get; init; }


        [JsonPropertyName("actor")]
        public required string Actor { get; init; }


        [JsonPropertyName("occurred_at")]
        public required string OccurredAt { get; init; }


        /// <summary>
        /// Raw JsonElement values, so the payload's shape is not fixed here.
        /// </summary>
        [JsonPropertyName("data")]
        public required Dictionary<string, JsonElement> Data { get; init; }
    }
}
