namespace Cydezo;

using System.Runtime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Cydezo;

/// <summary>
/// Unapplied currency summary item returned when include_summary is true.
/// </summary>
public sealed record ListPaymentsResultSummaryUnappliedItem
{
    /// <summary>
    /// Three-letter uppercase currency code.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Exact signed integer amount in minor currency units represented as a decimal string.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("amount_minor")]
    public required string AmountMinor { get; init; }
}
/// <summary>
/// Received currency summary item returned when include_summary is true.
/// </summary>
public sealed record ListPaymentsResultSummaryReceivedItem
{
    /// <summary>
    /// Three-letter uppercase currency code.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Exact signed integer amount in minor currency units represented as a decimal string.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("amount_minor")]
    public required string AmountMinor { get; init; }
}
/// <summary>
/// Optional request history summary for the filtered page scope, included only when include_summary is true.
/// </summary>
public sealed record ListPaymentsResultSummary
{
    /// <summary>
    /// Unapplied amounts grouped by currency for the filtered history.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("unapplied")]
    public required global::System.Collections.Generic.List<global::Cydezo.ListPaymentsResultSummaryUnappliedItem> Unapplied { get; init; }

    /// <summary>
    /// Received amounts grouped by currency for the filtered history.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("received")]
    public required global::System.Collections.Generic.List<global::Cydezo.ListPaymentsResultSummaryReceivedItem> Received { get; init; }

    /// <summary>
    /// Number of payments in the filtered page scope that still have non-zero unapplied_minor.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("unapplied_count")]
    public required long UnappliedCount { get; init; }

    /// <summary>
    /// Number of payments in the filtered page scope that at some point had a successful receipt and where received_amount_minor was captured at that payment's first recording.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("received_count")]
    public required long ReceivedCount { get; init; }
}
/// <summary>
/// Payment slice returned by GET /v2/payments.
/// </summary>
public sealed record ListPaymentsResult
{
    /// <summary>
    /// Items sorted by recorded_at descending and then payment id descending.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("items")]
    public required global::System.Collections.Generic.List<global::Cydezo.PaymentSummary> Items { get; init; }

    /// <summary>
    /// Effective page width applied by the service.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("limit")]
    public required long Limit { get; init; }

    /// <summary>
    /// Effective page offset applied by the service.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("offset")]
    public required long Offset { get; init; }

    /// <summary>
    /// Optional request history summary for the filtered page scope, included only when include_summary is true.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("summary")]
    [global::System.Text.Json.Serialization.JsonIgnoreAttribute(Condition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public global::Cydezo.ListPaymentsResultSummary? Summary { get; init; }
}
