using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// client.invoices.list() returns this object.
/// </summary>
public sealed record ListInvoicesResult
{
    /// <summary>
    /// Invoice resources.
    /// </summary>
    [JsonPropertyName("items")]
    public required List<ObligationSummary> Items { get; init; }

    /// <summary>
    /// Resource limit.
    /// </summary>
    [JsonPropertyName("limit")]
    public required long Limit { get; init; }

    /// <summary>
    /// Resource offset.
    /// </summary>
    [JsonPropertyName("offset")]
    public required long Offset { get; init; }
}
