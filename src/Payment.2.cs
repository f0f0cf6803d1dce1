using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// A received Payment and the Allocations made from it.
/// Status-like fields (direction, status, source) are passed through as
/// strings; amount fields are decimal strings.
/// </summary>
public sealed record Payment
{
    /// <summary>
    /// The Payment id.
    /// </summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>
    /// Organization that owns the Payment.
    /// </summary>
    [JsonPropertyName("organization_id")]
    public required string OrganizationId { get; init; }

    /// <summary>
    /// Caller-owned external reference.
    /// </summary>
    [JsonPropertyName("external_reference")]
    public required AddExternalRef ExternalReference { get; init; }

    /// <summary>
    /// Attached CounterpartyContext id, if any.
    /// </summary>
    [JsonPropertyName("counterparty_context_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyContextId { get; init; }

    /// <summary>
    /// Counterparty display name.
    /// </summary>
    [JsonPropertyName("counterparty_name")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyName { get; init; }

    /// <summary>
    /// The direction, passthrough string.
    /// </summary>
    [JsonPropertyName("direction")]
    public required string Direction { get; init; }

    /// <summary>
    /// Gross amount as a decimal string.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>
    /// Allocated total as a decimal string.
    /// </summary>
    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    /// <summary>
    /// Refunded total as a decimal string, if any.
    /// </summary>
    [JsonPropertyName("refunded_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RefundedMinor { get; init; }

    /// <summary>
    /// How the remainder is treated, if set.
    /// </summary>
    [JsonPropertyName("remainder_treatment")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RemainderTreatment { get; init; }

    /// <summary>
    /// The display status label.
    /// </summary>
    [JsonPropertyName("display_status")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DisplayStatus { get; init; }

    /// <summary>
    /// The human status label.
    /// </summary>
    [JsonPropertyName("status_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? StatusLabel { get; init; }

    /// <summary>
    /// The available actions.
    /// </summary>
    [JsonPropertyName("actions")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<string>? Actions { get; init; }

    /// <summary>
    /// The refunds, if included.
    /// </summary>
    [JsonPropertyName("refunds")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<PaymentRefund>? Refunds { get; init; }

    /// <summary>
    /// Remaining amount as a decimal string.
    /// </summary>
    [JsonPropertyName("remaining_minor")]
    public required string RemainingMinor { get; init; }

    /// <summary>
    /// ISO 4217 currency.
    /// </summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Business date of the funds.
    /// </summary>
    [JsonPropertyName("payment_date")]
    public required string PaymentDate { get; init; }

    /// <summary>
    /// The source, passthrough string.
    /// </summary>
    [JsonPropertyName("source")]
    public required string Source { get; init; }

    /// <summary>
    /// Free-form reference.
    /// </summary>
    [JsonPropertyName("reference")]
    public required string Reference { get; init; }

    /// <summary>
    /// Evidence reference token.
    /// </summary>
    [JsonPropertyName("evidence_reference")]
    public required string EvidenceReference { get; init; }

    /// <summary>
    /// The Payment status, passthrough string.
    /// </summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// Creation time.
    /// </summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }

    /// <summary>
    /// Last update time.
    /// </summary>
    [JsonPropertyName("updated_at")]
    public required string UpdatedAt { get; init; }

    /// <summary>
    /// The allocations, if included.
    /// </summary>
    [JsonPropertyName("allocations")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<PaymentAllocation>? Allocations { get; init; }
}
