/*
 * Builds a revoke_link action whose payload type has no members, so the payload serializes as an
 * empty JSON object.
 */
using System.Text.Json.Serialization;
#nullable enable

namespace Cydezo
{
    public sealed record RevokeLinkActionPayload
    {
    }

    public sealed record RevokeLinkAction : ActionInput
    {
        [JsonPropertyName("action")]
        public string Action => "revoke_link";

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        /// <summary>
        /// Callers must still pass a new RevokeLinkActionPayload().
        /// </summary>
        [JsonPropertyName("payload")]
        public required RevokeLinkActionPayload Payload { get; init; }
    }
}
