using System.Net.Http;
using System.Text.Json.Serialization;

#nullable enable

namespace Cydezo
{
    /// <summary>
    /// Inner error body carried under the "error" key of Error; both fields are required, so
    /// deserialization fails if either is absent.
    /// </summary>
    public sealed record ErrorError
    {
        /// <summary>
        /// Machine-readable API error code.
        /// </summary>
        [JsonPropertyName("code")]
        public required string Code { get; init; }

        /// <summary>
        /// Human-readable API error message.
        /// </summary>
        [JsonPropertyName("message")]
        public required string Message { get; init; }
    }
}

#nullable restore
