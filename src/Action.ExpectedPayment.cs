/*
 * Serializes an expected_payment action as JSON: a constant "action" tag, a required
 * expected_version and a payload carrying one date string.
 */
using System.Text.Json.Serialization;
#nullable enable

namespace Cydezo
{
    public sealed record ExpectedPaymentActionPayload
    {
        /// <summary>
        /// The date string is passed through without any format check.
        /// </summary>
        [JsonPropertyName("date")]
        public required string Date { get; init; }
    }

    public sealed record ExpectedPaymentAction : ActionInput
    {
        [JsonPropertyName("action")]
        public string Action => "expected_payment";

        [JsonPropertyName("expected_version")]
        public required long ExpectedVersion { get; init; }

        [JsonPropertyName("payload")]
        public required ExpectedPaymentActionPayload Payload { get; init; }
    }
}
