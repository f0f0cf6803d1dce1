using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// A proposed allocation of a payment against an open commitment.
/// </summary>
public sealed record AllocationCandidate
{
    /// <summary>
    /// The commitment id.
    /// </summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>
    /// Display label.
    /// </summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>
    /// Counterparty display.
    /// </summary>
    [JsonPropertyName("counterparty_name")]
    public required string CounterpartyName { get; init; }

    /// <summary>
    /// The organization role the commitment carries, passthrough string.
    /// </summary>
    [JsonPropertyName("organization_role")]
    public required string OrganizationRole { get; init; }

    /// <summary>
    /// Gross amount as a decimal string.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>
    /// ISO 4217.
    /// </summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// The commitment status.
    /// </summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// The commitment version.
    /// </summary>
    [JsonPropertyName("version")]
    public required long Version { get; init; }

    /// <summary>
    /// The open remaining amount as a decimal string.
    /// </summary>
    [JsonPropertyName("remaining_minor")]
    public required string RemainingMinor { get; init; }

    /// <summary>
    /// The suggested amount as a decimal string.
    /// </summary>
    [JsonPropertyName("suggested_amount_minor")]
    public required string SuggestedAmountMinor { get; init; }

    /// <summary>
    /// The human suggested amount label.
    /// </summary>
    [JsonPropertyName("suggested_amount")]
    public required string SuggestedAmount { get; init; }

    /// <summary>
    /// The suggested term label, if any.
    /// </summary>
    [JsonPropertyName("suggested_term_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? SuggestedTermLabel { get; init; }

    /// <summary>
    /// The reasons this candidate matched.
    /// </summary>
    [JsonPropertyName("match_reasons")]
    public required List<string> MatchReasons { get; init; }

    /// <summary>
    /// The matching claim, when there is one.
    /// </summary>
    [JsonPropertyName("matching_claim")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public PaymentClaimMatch? MatchingClaim { get; init; }
}
