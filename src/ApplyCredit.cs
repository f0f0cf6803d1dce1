/*
 * Immutable JSON request body for applying a credit to an obligation. Members marked required must
 * be set when the record is created. The three optional strings are left out of the serialized
 * JSON when they are null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>Antrag auf eine Gutschrift zu einer Verpflichtung.</summary>
public sealed record ApplyCredit
{
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    /// <summary>Ganzzahliger Geldbetrag in Minoreinheiten.</summary>
    [JsonPropertyName("amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AmountMinor { get; init; }

    /// <summary>
    /// AmountMinor and Amount are both optional and are both dropped when null, so a request may
    /// carry either, both or neither.
    /// </summary>
    [JsonPropertyName("amount")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Amount { get; init; }

    [JsonPropertyName("reason")]
    public required string Reason { get; init; }

    /// <summary>
    /// Because this is a non-nullable long, it is always written to JSON, even when it is zero.
    /// </summary>
    [JsonPropertyName("expected_version")]
    public required long ExpectedVersion { get; init; }
}
