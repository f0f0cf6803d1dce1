using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>A single line on a billing document.</summary>
public sealed record BillingDocumentLine
{
    /// <summary>Allocated UUID; may be client-supplied.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>ID of the parent obligation.</summary>
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>Human-readable label of the obligation at the time of generation.</summary>
    [JsonPropertyName("obligation_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ObligationLabel { get; init; }

    /// <summary>ID of the payment term applied to this line, if known.</summary>
    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    /// <summary>Human-readable label of the payment term at the time of generation.</summary>
    [JsonPropertyName("payment_term_label")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermLabel { get; init; }

    /// <summary>Net amount for the line, in minor units, as a non-negative decimal string.</summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }
}
