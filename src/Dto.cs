/*
 * Declares immutable records that System.Text.Json maps to and from snake_case JSON: workflow
 * counters, timeline events, uploaded-file metadata and transaction candidates. Each wire name
 * comes from its JsonPropertyName attribute, so renaming a C# property leaves the JSON unchanged,
 * but editing the attribute does not. Properties marked required must be present when
 * deserializing and must be set in every object initializer. The nullable properties are left out
 * of the output when null. No record contains another; they link only through string id fields.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>Obligation workflow overview counters.</summary>
public sealed record ObligationListStats
{
    [JsonPropertyName("open")]
    public required long Open { get; init; }

    [JsonPropertyName("due")]
    public required long Due { get; init; }

    [JsonPropertyName("waiting")]
    public required long Waiting { get; init; }
}

/// <summary>Obligation workflow timeline entry.</summary>
public sealed record ObligationTimelineEvent
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("version")]
    public required long Version { get; init; }

    [JsonPropertyName("type")]
    public required string Type { get; init; }

    [JsonPropertyName("actor")]
    public required string Actor { get; init; }

    /// <summary>
    /// The timestamp is plain text, so no date format is checked on read or write.
    /// </summary>
    [JsonPropertyName("occurred_at")]
    public required string OccurredAt { get; init; }

    /// <summary>
    /// Each value stays an unconverted JsonElement, so any JSON shape is accepted per key; readers
    /// must check ValueKind before reading a value.
    /// </summary>
    [JsonPropertyName("data")]
    public required Dictionary<string, JsonElement> Data { get; init; }
}

/// <summary>Uploaded file metadata (never returns the binary content).</summary>
public sealed record Document
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("filename")]
    public required string Filename { get; init; }

    [JsonPropertyName("media_type")]
    public required string MediaType { get; init; }

    [JsonPropertyName("size_bytes")]
    public required long SizeBytes { get; init; }

    [JsonPropertyName("sha256")]
    public required string Sha256 { get; init; }

    [JsonPropertyName("uploaded_by")]
    public required string UploadedBy { get; init; }

    [JsonPropertyName("kind")]
    public required string Kind { get; init; }

    /// <summary>
    /// A null id is omitted from serialized output rather than written as null, and a missing key
    /// reads back as null.
    /// </summary>
    [JsonPropertyName("payment_term_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    [JsonPropertyName("claim_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ClaimId { get; init; }

    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}

/// <summary>Normalized bank/ledger transaction candidate.</summary>
public sealed record Observation
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("source")]
    public required string Source { get; init; }

    [JsonPropertyName("external_id")]
    public required string ExternalId { get; init; }

    [JsonPropertyName("reference")]
    public required string Reference { get; init; }

    /// <summary>
    /// The amount is held as a string, so a bare JSON number here fails to bind instead of being
    /// converted.
    /// </summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("date")]
    public required string Date { get; init; }

    [JsonPropertyName("evidence_id")]
    public required string EvidenceId { get; init; }

    [JsonPropertyName("payment_term_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    [JsonPropertyName("claim_id"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ClaimId { get; init; }

    [JsonPropertyName("match_status")]
    public required string MatchStatus { get; init; }

    [JsonPropertyName("accepted")]
    public required bool Accepted { get; init; }

    /// <summary>
    /// This flag has three states: it is omitted when null and otherwise true or false, unlike the
    /// required Accepted flag above it.
    /// </summary>
    [JsonPropertyName("can_accept"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? CanAccept { get; init; }
}
