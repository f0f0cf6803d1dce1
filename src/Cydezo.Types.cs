/*
 * Declares immutable records that System.Text.Json maps to snake_case JSON names: money
 * allocations with receipt references, user invitations, and access audit entries. Each record is
 * a sealed record with init-only properties, so values are fixed once built and compare by value.
 * Members marked required must be set by object initializers, and System.Text.Json treats them as
 * required when reading. Nullable members are left out of written JSON when null.
 */
#pragma warning disable CS8618, CS8625, CS0169, CS8603, IDE1006
namespace Cydezo;
using System.Collections.Generic;
using System.Text.Json.Serialization;
/// <summary>
/// One entry of Allocation.Receipts, pairing a receipt's id with its file name.
/// </summary>
public sealed record AllocationReceiptsItem
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("filename")]
    public required string Filename { get; init; }
}
public sealed record Allocation
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("observation_id")]
    public required string ObservationId { get; init; }

    /// <summary>
    /// The amount is carried as text rather than a number, so JSON must supply a string here; by
    /// default a bare JSON number fails to read into this property.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("reason")]
    public required string Reason { get; init; }

    [JsonPropertyName("evidence_id")]
    public required string EvidenceId { get; init; }

    [JsonPropertyName("source")]
    public required string Source { get; init; }

    /// <summary>
    /// From here on, optional fields stay null when absent from the input, and null values are
    /// skipped on output rather than written as JSON null.
    /// </summary>
    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    [JsonPropertyName("claim_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ClaimId { get; init; }

    /// <summary>
    /// The timestamp is kept as a raw string, so no date parsing or format check happens in this
    /// record.
    /// </summary>
    [JsonPropertyName("accepted_at")]
    public required string AcceptedAt { get; init; }

    [JsonPropertyName("payment_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentId { get; init; }

    [JsonPropertyName("evidence_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? EvidenceReference { get; init; }

    [JsonPropertyName("payment_date")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentDate { get; init; }

    [JsonPropertyName("payment_method")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentMethod { get; init; }

    [JsonPropertyName("payment_method_other")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentMethodOther { get; init; }

    [JsonPropertyName("transaction_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TransactionReference { get; init; }

    [JsonPropertyName("external_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ExternalId { get; init; }

    /// <summary>
    /// A null list is omitted on output, while an empty list is still written as [], so the two
    /// stay distinguishable.
    /// </summary>
    [JsonPropertyName("term_split")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<AllocationTermSplitItem>? TermSplit { get; init; }

    [JsonPropertyName("receipts")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<AllocationReceiptsItem>? Receipts { get; init; }
}
public sealed record Invitation
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("email")]
    public required string Email { get; init; }

    [JsonPropertyName("role")]
    public required string Role { get; init; }

    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }

    /// <summary>
    /// Both timestamps are plain strings, and nothing here checks that the expiry falls after
    /// creation.
    /// </summary>
    [JsonPropertyName("expires_at")]
    public required string ExpiresAt { get; init; }

    [JsonPropertyName("status")]
    public required string Status { get; init; }
}
/// <summary>
/// Every field of an audit entry is required, so a record with any member missing cannot be built
/// or read.
/// </summary>
public sealed record AccessAudit
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("action")]
    public required string Action { get; init; }

    [JsonPropertyName("resource_id")]
    public required string ResourceId { get; init; }

    [JsonPropertyName("occurred_at")]
    public required string OccurredAt { get; init; }

    [JsonPropertyName("user_id")]
    public required string UserId { get; init; }
}
