#pragma warning disable 1591

namespace Cydezo {
    using System = global::System;

    /// <summary>
    /// Concept: payment.stage
    /// Curated projection: ledger.stage.list payload with paging, optional grouping buckets and ageing breakdown.
    /// </summary>
    public sealed record ListObligationStagesResult {
        /// <summary>
        /// Required and always serialized, even when null, unlike Groups and Ageing.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("items")]
        public required System.Collections.Generic.List<StageListing>? Items {
            get;
            init;
        }

        /// <summary>
        /// Per-currency totals always appear in the payload, whether or not grouping is used.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("totals")]
        public required System.Collections.Generic.List<StageTotals>? Totals {
            get;
            init;
        }

        /// <summary>
        /// Echoes the page size used; together with Offset it gives the next page, e.g. limit 50
        /// and offset 100 lead to offset 150.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("limit")]
        public required long Limit {
            get;
            init;
        }

        /// <summary>
        /// Zero-based count of rows skipped before this page.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("offset")]
        public required long Offset {
            get;
            init;
        }

        /// <summary>
        /// Omitted from output when null; null means no group_by was set, which is different from
        /// an empty list of buckets.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("groups")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public System.Collections.Generic.List<ListObligationStagesResultGroupsItem>? Groups {
            get;
            init;
        }

        /// <summary>
        /// Omitted when null, so only breakdown mode emits this key.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ageing")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public System.Collections.Generic.List<ListObligationStagesResultAgeingItem>? Ageing {
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ListObligationStagesResult(ListObligationStagesResult original) {
            // Every list is copied by reference, so a with-expression leaves both records sharing
            // the same Items, Totals, Groups and Ageing lists.
            Items = original.Items;
            Totals = original.Totals;
            Limit = original.Limit;
            Offset = original.Offset;
            Groups = original.Groups;
            Ageing = original.Ageing;
        }

        /// <summary>Initializes a new instance of the <see cref="ListObligationStagesResult" /> class.</summary>
        public ListObligationStagesResult() {}

    }

    /// <summary>
    /// Grouping bucket item for ledger.stage.list when group_by is set.
    /// </summary>
    public sealed record ListObligationStagesResultGroupsItem {
        /// <summary>Display name for the grouping dimension.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("company")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string? Company {
            // Optional; a bucket written without a name leaves the key out entirely.
            get;
            init;
        }

        /// <summary>Highest days_pastdue in the bucket.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("oldest_days")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public long? OldestDays {
            // Nullable so an absent value is never read as zero days past due.
            get;
            init;
        }

        /// <summary>Sum of contribution_outstanding_minor per currency.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("totals")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public System.Collections.Generic.List<ListObligationStagesResultGroupsItemTotalsItem>? Totals {
            // One entry per currency, since amounts in different currencies cannot be summed
            // together.
            get;
            init;
        }

        /// <summary>Stage rows in this bucket.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("items")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public System.Collections.Generic.List<StageListing>? Items {
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        private ListObligationStagesResultGroupsItem(ListObligationStagesResultGroupsItem original) {
            // No SetsRequiredMembers attribute is needed here because no member of this type is
            // required.
            Company = original.Company;
            OldestDays = original.OldestDays;
            Totals = original.Totals;
            Items = original.Items;
        }

        /// <summary>Initializes a new instance of the <see cref="ListObligationStagesResultGroupsItem" /> class.</summary>
        public ListObligationStagesResultGroupsItem() {}

    }

    /// <summary>
    /// Sum of contribution_outstanding_minor per currency.
    /// </summary>
    public sealed record ListObligationStagesResultGroupsItemTotalsItem {
        [global::System.Text.Json.Serialization.JsonPropertyName("currency")]
        public required string? Currency {
            get;
            init;
        }

        /// <summary>
        /// Held as a string rather than a number, so callers parse it themselves; a minor-unit
        /// total can outgrow the range a JSON number reader keeps exactly.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("amount_minor")]
        public required string? AmountMinor {
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ListObligationStagesResultGroupsItemTotalsItem(ListObligationStagesResultGroupsItemTotalsItem original) {
            // Both fields are required, so this constructor carries SetsRequiredMembers to stand
            // in for setting them.
            Currency = original.Currency;
            AmountMinor = original.AmountMinor;
        }

        /// <summary>Initializes a new instance of the <see cref="ListObligationStagesResultGroupsItemTotalsItem" /> class.</summary>
        public ListObligationStagesResultGroupsItemTotalsItem() {}

    }

    /// <summary>
    /// Present only in breakdown mode (breakdown=true).
    /// </summary>
    public sealed record ListObligationStagesResultAgeingItem {
        /// <summary>Days-past-due display band: current (0), 1-30, 31-60, 61-90, 90+.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("label")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string? Label {
            // The bands are disjoint, so each stage falls in exactly one, e.g. 45 days past due
            // counts under 31-60.
            get;
            init;
        }

        [global::System.Text.Json.Serialization.JsonPropertyName("count")]
        [global::System.Text.Json.Serialization.JsonIgnore(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public long? Count {
            get;
            init;
        }

        /// <summary>Default clone constructor for creating new records based on existing value.</summary>
        private ListObligationStagesResultAgeingItem(ListObligationStagesResultAgeingItem original) {
            // A plain reference and value copy; a string and a nullable long need nothing deeper.
            Label = original.Label;
            Count = original.Count;
        }

        /// <summary>Initializes a new instance of the <see cref="ListObligationStagesResultAgeingItem" /> class.</summary>
        public ListObligationStagesResultAgeingItem() {}

    }

}

#pragma warning restore 1591
