/*
 * Shapes a message action for JSON: a constant "action" tag, a required expected_version and a
 * payload whose only field is the required body text.
 */
using System.Text.Json.Serialization;
#nullable enable

namespace Cydezo
{
    public sealed record MessageActionPayload
    {
        [JsonPropertyName("body")]
        public required string Body { get; init; }
    }

    public sealed record MessageAction : ActionInput
    {
        [JsonPropertyName("action")]
        public string Action => "message";

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required MessageActionPayload Payload { get; init; }
    }
}
