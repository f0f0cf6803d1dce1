namespace Cydezo;

using System.Runtime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Cydezo;

/// <summary>
/// Page of candidates returned by GET /v2/payments/allocation-candidates.
/// </summary>
public sealed record ListPaymentAllocationCandidatesResult
{
    /// <summary>
    /// Items in deterministic order.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("items")]
    public required global::System.Collections.Generic.List<global::Cydezo.AllocationCandidate> Items { get; init; }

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
}
