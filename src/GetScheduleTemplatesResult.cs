#pragma warning disable 1591

namespace Cydezo {
    using System = global::System;

    /// <summary>
    /// Concept: schedule.template — outbound dunning step definition owned by a tenant
    /// Curated projection: returns catalogue listing.
    /// </summary>
    public sealed record GetScheduleTemplatesResult {
        /// <summary>Outbound dunning step definition owned by a tenant</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("items")]
        public required System.Collections.Generic.List<ScheduleTemplate>? Items {
            // Required but nullable: the initializer must name it, but null stays a legal value,
            // so callers should check it before iterating.
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private GetScheduleTemplatesResult(GetScheduleTemplatesResult original) {
            // Shallow copy of the reference; both records see the same list after a
            // with-expression.
            Items = original.Items;
        }

        /// <summary>Initializes a new instance of the <see cref="GetScheduleTemplatesResult" /> class.</summary>
        public GetScheduleTemplatesResult() {}

    }

}

#pragma warning restore 1591
