#pragma warning disable 1591

namespace Cydezo {
    using System = global::System;

    /// <summary>
    /// Concept: activity
    /// Curated projection: collection envelope (items).
    /// </summary>
    public sealed record ListInteractionsResult {
        /// <summary>
        /// Required but nullable, so an initializer must set it while null stays allowed; callers
        /// should check before iterating.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("items")]
        public required System.Collections.Generic.List<ActivityRecord>? Items {
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ListInteractionsResult(ListInteractionsResult original) {
            // Copies the reference, so a with-expression shares the ActivityRecord list with its
            // source.
            Items = original.Items;
        }

        /// <summary>Initializes a new instance of the <see cref="ListInteractionsResult" /> class.</summary>
        public ListInteractionsResult() {}

    }

}

#pragma warning restore 1591
