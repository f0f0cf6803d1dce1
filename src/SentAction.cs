/*
 * Models a "sent" action request whose JSON carries a fixed action name, the expected version and
 * a payload.
 */
using System.Net.Http;
using System.Text.Json.Serialization;

#nullable enable

namespace Cydezo
{
    public sealed record SentAction : ActionInput
    {
        /// <summary>
        /// This property has a getter only, so serialization always writes "sent" for it.
        /// </summary>
        [JsonPropertyName("action")]
        public string Action => "sent";

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required SentActionPayload Payload { get; init; }
    }
}

#nullable restore
