#pragma warning disable 1591
#nullable enable

namespace Cydezo {
    /// <summary>
    /// Request payload for sending a single test delivery to a webhook endpoint.
    /// </summary>
    public sealed record TestWebhookEndpointRequest {
        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        private TestWebhookEndpointRequest(TestWebhookEndpointRequest original) {
        }

        /// <summary>Initializes a new instance of the <see cref="TestWebhookEndpointRequest" /> class.</summary>
        public TestWebhookEndpointRequest() {}

    }

}

#pragma warning restore 1591
