namespace Cydezo;

using System.Runtime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Cydezo;

/// <summary>
/// Confirmations to apply.
/// </summary>
public sealed record ConfirmPaymentMatchesRequest
{
    /// <summary>
    /// Payments to confirm.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("matches")]
    public required global::System.Collections.Generic.List<global::Cydezo.MatchConfirmation> Matches { get; init; }
}

/// <summary>
/// Results for each requested confirmation.
/// </summary>
public sealed record ConfirmPaymentMatchesResult
{
    /// <summary>
    /// Results in request order.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("results")]
    public required global::System.Collections.Generic.List<global::Cydezo.MatchConfirmation> Results { get; init; }
}
