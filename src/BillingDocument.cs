using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>Billing document generated for the obligation.</summary>
public sealed record BillingDocument
{
    /// <summary>Allocated UUID; may be client-supplied.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Human-readable document number.</summary>
    [JsonPropertyName("document_number")]
    public required string DocumentNumber { get; init; }

    /// <summary>Inline external system reference, when supplied by the caller.</summary>
    [JsonPropertyName("external_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AddExternalRef? ExternalReference { get; init; }

    /// <summary><c>YYYY-MM-DD</c> date the document was issued.</summary>
    [JsonPropertyName("issued_on")]
    public required string IssuedOn { get; init; }

    /// <summary><c>YYYY-MM-DD</c> payment due date, when known.</summary>
    [JsonPropertyName("due_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DueOn { get; init; }

    /// <summary>ISO 4217 alphabetic currency code.</summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>Total amount, in minor units, as a non-negative integer decimal string.</summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>Tax component of the total, in minor units.</summary>
    [JsonPropertyName("tax_minor")]
    public required string TaxMinor { get; init; }

    /// <summary>Cumulative amount billed against the parent obligation, in minor units.</summary>
    [JsonPropertyName("billed_minor")]
    public required string BilledMinor { get; init; }

    /// <summary>Cumulative amount allocated to payments, in minor units.</summary>
    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    /// <summary>ID of the resolved counterparty context, when known.</summary>
    [JsonPropertyName("counterparty_context_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyContextId { get; init; }

    /// <summary>Counterparty display name.</summary>
    [JsonPropertyName("counterparty_name")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyName { get; init; }

    /// <summary>Advisory field describing the origin of the document data.</summary>
    [JsonPropertyName("source")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Source { get; init; }

    /// <summary>Ordered list of lines on the document.</summary>
    [JsonPropertyName("lines")]
    public required List<BillingDocumentLine> Lines { get; init; }

    /// <summary>Instant the document was created.</summary>
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
}
