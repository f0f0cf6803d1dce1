using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Body for <c>POST /v1/mission-control/matching-suggestions/{suggestionId}/confirm</c>. <see cref="PaymentId"/>
/// and <see cref="ObligationId"/> are required; the remaining properties are optional.
/// </summary>
public sealed record MatchConfirmation
{
    [JsonPropertyName("payment_id")]
    public required string PaymentId { get; init; }

    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>
    /// Optional, and omitted from the body when null so the server never sees an explicit null.
    /// </summary>
    [JsonPropertyName("claim_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ClaimId { get; init; }

    /// <summary>
    /// Null leaves both status and message out of the request entirely.
    /// </summary>
    [JsonPropertyName("status")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Status { get; init; }

    [JsonPropertyName("message")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Message { get; init; }
}
