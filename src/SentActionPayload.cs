/*
 * Holds the optional delivery reference sent with a "sent" action. When the reference is null, the
 * "delivery_reference" key is left out of the JSON.
 */
using System.Net.Http;
using System.Text.Json.Serialization;

#nullable enable

namespace Cydezo
{
    public sealed record SentActionPayload
    {
        /// <summary>
        /// Optional external delivery reference (max 128 characters).
        /// </summary>
        [JsonPropertyName("delivery_reference")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? DeliveryReference { get; init; }
    }
}

#nullable restore
