namespace Cydezo;

using System.Collections.ObjectModel;
using System.Runtime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Cydezo;

/// <summary>
/// Collection of tentative payment matches.
/// </summary>
public sealed record ListPaymentMatchesResult
{
    /// <summary>
    /// Items in deterministic order.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("items")]
    public required global::System.Collections.Generic.List<global::Cydezo.PaymentMatch> Items { get; init; }
}
