/*
 * Wraps the error details so that JSON carries them under a single "error" key.
 */
using System.Net.Http;
using System.Text.Json.Serialization;

#nullable enable

namespace Cydezo
{
    public sealed record Error
    {
        [JsonPropertyName("error")]
        public required ErrorError ErrorValue { get; init; }
    }
}

#nullable restore
