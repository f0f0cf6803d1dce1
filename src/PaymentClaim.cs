/*
 * Defines the JSON shapes for a payment claim and the per-term breakdown it may carry.
 * PaymentClaim has a few required core fields, a free-form details map, and many optional fields
 * that are left out of the output when null. It can also hold lists of payment matches, documents
 * and term split items. Each PaymentClaimTermSplitItem pairs a payment term id and label with two
 * amounts. Money values and timestamps are plain strings, so any parsing or arithmetic happens
 * outside these records.
 */
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// One row of a claim's split across payment terms; all four members are required, so
/// System.Text.Json deserialization fails if any key is missing.
/// </summary>
public sealed record PaymentClaimTermSplitItem
{
    [JsonPropertyName("payment_term_id")]
    public required string PaymentTermId { get; init; }

    [JsonPropertyName("label")]
    public required string Label { get; init; }

    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>
    /// Both amounts are strings, so comparing AcceptedMinor with AmountMinor needs parsing first.
    /// </summary>
    [JsonPropertyName("accepted_minor")]
    public required string AcceptedMinor { get; init; }
}

public sealed record PaymentClaim
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("payment_date")]
    public required string PaymentDate { get; init; }

    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// This nullable property, and each later one except CreatedAt and Details, uses
    /// WhenWritingNull: an unset value drops the key from the output rather than writing null, and
    /// a missing key on input leaves the property null.
    /// </summary>
    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    [JsonPropertyName("payment_method")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentMethod { get; init; }

    [JsonPropertyName("payment_method_other")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentMethodOther { get; init; }

    [JsonPropertyName("transaction_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TransactionReference { get; init; }

    [JsonPropertyName("accepted_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AcceptedMinor { get; init; }

    [JsonPropertyName("remaining_major")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RemainingMajor { get; init; }

    [JsonPropertyName("remaining_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? RemainingMinor { get; init; }

    [JsonPropertyName("resolution")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Resolution { get; init; }

    [JsonPropertyName("resolution_reason")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ResolutionReason { get; init; }

    [JsonPropertyName("resolved_by")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ResolvedBy { get; init; }

    [JsonPropertyName("resolved_at")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ResolvedAt { get; init; }

    /// <summary>
    /// The nullable bool keeps three states apart: absent, true and false.
    /// </summary>
    [JsonPropertyName("can_withdraw")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? CanWithdraw { get; init; }

    [JsonPropertyName("matching_payments")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<ClaimPaymentMatch>? MatchingPayments { get; init; }

    [JsonPropertyName("confirmation_status")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConfirmationStatus { get; init; }

    [JsonPropertyName("can_verify")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? CanVerify { get; init; }

    [JsonPropertyName("confirmation_state")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ConfirmationState { get; init; }

    [JsonPropertyName("payment_term_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermLabel { get; init; }

    [JsonPropertyName("documents")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<Document>? Documents { get; init; }

    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }

    /// <summary>
    /// Details is required and keeps each value as a raw JsonElement, so nested JSON of any shape
    /// passes through without a fixed schema.
    /// </summary>
    [JsonPropertyName("details")]
    public required Dictionary<string, System.Text.Json.JsonElement> Details { get; init; }

    /// <summary>
    /// Null and an empty list serialize differently: null leaves out term_split, while an empty
    /// list writes an empty array.
    /// </summary>
    [JsonPropertyName("term_split")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<PaymentClaimTermSplitItem>? TermSplit { get; init; }
}
