#pragma warning disable 1591

namespace Cydezo {
    using System = global::System;

    /// <summary>
    /// Concept: obligation.terms — per-currency payable/discount percentages; global snapshot shared for all tenants
    /// Curated projection: returns the full published catalogue as the only meaningful action payload.
    /// </summary>
    public sealed record GetObligationTermsResult {
        /// <summary>Per-currency payable/discount percentages; global snapshot shared for all tenants</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("items")]
        public required System.Collections.Generic.List<ObligationTerms>? Items {
            // Declared required, so an initializer must set it, yet it may be null; callers should
            // treat a null Items the same as an empty catalogue.
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private GetObligationTermsResult(GetObligationTermsResult original) {
            // Copies the list reference, not its contents, so a record made with a with-expression
            // shares one list with its source.
            Items = original.Items;
        }

        /// <summary>Initializes a new instance of the <see cref="GetObligationTermsResult" /> class.</summary>
        public GetObligationTermsResult() {}

    }

}

#pragma warning restore 1591
