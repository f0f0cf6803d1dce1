using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// CreditApplicationResult represents the response of administrative credit application operations.
/// </summary>
public sealed record CreditApplicationResult
{
    /// <summary>
    /// Application state.
    /// </summary>
    [JsonPropertyName("application")]
    public required CreditApplication Application { get; init; }

    /// <summary>
    /// Backing credit obligation.
    /// </summary>
    [JsonPropertyName("credit")]
    public required FinancialObligation Credit { get; init; }

    /// <summary>
    /// Platform-issued obligation.
    /// </summary>
    [JsonPropertyName("obligation")]
    public required FinancialObligation Obligation { get; init; }

    /// <summary>
    /// Operation identifier.
    /// </summary>
    [JsonPropertyName("operation_id")]
    public required string OperationId { get; init; }

    /// <summary>
    /// Event type emitted for the application operation.
    /// </summary>
    [JsonPropertyName("event_type")]
    public required string EventType { get; init; }
}
