#pragma warning disable 1591
#nullable enable

namespace Cydezo {
    /// <summary>
    /// Request payload for rotating a webhook secret.
    /// </summary>
    public sealed record RotateWebhookSecretRequest {
        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        private RotateWebhookSecretRequest(RotateWebhookSecretRequest original) {
        }

        /// <summary>Initializes a new instance of the <see cref="RotateWebhookSecretRequest" /> class.</summary>
        public RotateWebhookSecretRequest() {}

    }

}

#pragma warning restore 1591
