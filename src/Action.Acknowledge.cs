/*
 * Builds the JSON body for an acknowledge action: a fixed "action" tag, a required
 * expected_version number and a required payload object.
 */
using System.Text.Json.Serialization;
#nullable enable

namespace Cydezo
{
    public sealed record AcknowledgeAction : ActionInput
    {
        [JsonPropertyName("action")]
        public string Action => "acknowledge";

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required AcknowledgeActionPayload Payload { get; init; }
    }
}
