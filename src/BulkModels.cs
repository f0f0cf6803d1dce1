/*
 * Records for bulk import: ImportRow reports the outcome for one numbered row, and
 * GroupImportDraft carries one input row for a group debtor import. ImportRow uses snake_case JSON
 * keys, while GroupImportDraft uses camelCase keys.
 */
namespace Cydezo;

using System.Text.Json.Serialization;

/// <summary>One import row status.</summary>
public sealed record ImportRow
{
    [JsonPropertyName("row")]
    public required long Row { get; init; }

    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// Code, Message and ObligationId are optional; when null they are left out of serialized JSON
    /// rather than written as null.
    /// </summary>
    [JsonPropertyName("code")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Code { get; init; }

    [JsonPropertyName("message")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Message { get; init; }

    [JsonPropertyName("obligation_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ObligationId { get; init; }
}

/// <summary>A single group debtor import row.</summary>
public sealed record GroupImportDraft
{
    [JsonPropertyName("sourceId")]
    public required string SourceId { get; init; }

    [JsonPropertyName("sourceReference")]
    public required string SourceReference { get; init; }

    [JsonPropertyName("debtorName")]
    public required string DebtorName { get; init; }

    [JsonPropertyName("debtorEmail")]
    public required string DebtorEmail { get; init; }

    /// <summary>
    /// Amount, deadline, stages and conditions are all plain strings, so no numeric, date or
    /// structure checks happen when this record is deserialized.
    /// </summary>
    [JsonPropertyName("amount")]
    public required string Amount { get; init; }

    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    [JsonPropertyName("deadline")]
    public required string Deadline { get; init; }

    [JsonPropertyName("description")]
    public required string Description { get; init; }

    [JsonPropertyName("stages")]
    public required string Stages { get; init; }

    [JsonPropertyName("conditions")]
    public required string Conditions { get; init; }
}
