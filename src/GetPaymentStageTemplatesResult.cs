#pragma warning disable 1591

namespace Cydezo {
    using System = global::System;

    /// <summary>
    /// Concept: payment.stage_template — prospective stage template seeded per obligation by schedule.seed (with advances outbox)
    /// Curated projection: returns collection items only.
    /// </summary>
    public sealed record GetPaymentStageTemplatesResult {
        /// <summary>Prospective stage template seeded per obligation by schedule.seed (with advances outbox)</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("items")]
        public required System.Collections.Generic.List<PaymentStageTemplate>? Items {
            // Required but nullable, so a deserialized result may hold null here rather than an
            // empty list.
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private GetPaymentStageTemplatesResult(GetPaymentStageTemplatesResult original) {
            // Shares the list reference with the source record, so a change to one list shows in
            // both.
            Items = original.Items;
        }

        /// <summary>Initializes a new instance of the <see cref="GetPaymentStageTemplatesResult" /> class.</summary>
        public GetPaymentStageTemplatesResult() {}

    }

}

#pragma warning restore 1591
