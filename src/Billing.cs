using System.Text.Json.Serialization;
#pragma warning disable CS0618

namespace Cydezo;

/// <summary>One invoice line in a <see cref="RecordBillingDocument"/>.</summary>
public sealed record RecordBillingLine
{
    /// <summary>The obligation this invoice line charges.</summary>
    [JsonPropertyName("obligation_id")]
    public required string ObligationId { get; init; }

    /// <summary>Optional payment term this line belongs to.</summary>
    [JsonPropertyName("payment_term_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? PaymentTermId { get; init; }

    /// <summary>Optional expected-version safeguard for the sync move.</summary>
    [JsonPropertyName("expected_version")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public long? ExpectedVersion { get; init; }

    /// <summary>Decimal-string amount overriding the obligation/term amount for this line.</summary>
    [JsonPropertyName("amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AmountMinor { get; init; }
}

/// <summary>The <c>record_billing_document</c> operation payload.</summary>
public sealed record RecordBillingDocument
{
    /// <summary>Tenant-stable document number.</summary>
    [JsonPropertyName("document_number")]
    public required string DocumentNumber { get; init; }

    /// <summary>Optional external invoice reference.</summary>
    [JsonPropertyName("external_reference")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AddExternalRef? ExternalReference { get; init; }

    /// <summary>Issue date (<c>YYYY-MM-DD</c>).</summary>
    [JsonPropertyName("issued_on")]
    public required string IssuedOn { get; init; }

    /// <summary>Optional due date (<c>YYYY-MM-DD</c>).</summary>
    [JsonPropertyName("due_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DueOn { get; init; }

    /// <summary>Document currency (ISO 4217, matches the posting's).</summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>Optional decimal-string gross amount override (else summed from lines).</summary>
    [JsonPropertyName("amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? AmountMinor { get; init; }

    /// <summary>Optional decimal-string tax amount.</summary>
    [JsonPropertyName("tax_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TaxMinor { get; init; }

    /// <summary>Optional billed counterparty context (recipient).</summary>
    [JsonPropertyName("counterparty_context_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? CounterpartyContextId { get; init; }

    /// <summary>Optional source system name.</summary>
    [JsonPropertyName("source")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Source { get; init; }

    /// <summary>The invoice lines this document settles.</summary>
    [JsonPropertyName("lines")]
    public required System.Collections.Generic.List<RecordBillingLine> Lines { get; init; }
}

/// <summary>A system-set staging projection (<c>pre_invoice.*.v1</c>), never spelled by callers.</summary>
public sealed record StageProjection
{
    /// <summary>Row identifier.</summary>
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    /// <summary>Row label.</summary>
    [JsonPropertyName("label")]
    public required string Label { get; init; }

    /// <summary>Row kind.</summary>
    [JsonPropertyName("kind")]
    public required string Kind { get; init; }

    /// <summary>Decimal-string amount.</summary>
    [JsonPropertyName("amount_minor")]
    public required string AmountMinor { get; init; }

    /// <summary>Decimal-string allocated amount.</summary>
    [JsonPropertyName("allocated_minor")]
    public required string AllocatedMinor { get; init; }

    /// <summary>Decimal-string credited amount.</summary>
    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }

    /// <summary>Billing state: <c>eligible</c>, <c>draft</c>, <c>issued</c>, <c>settled</c>, or <c>credited</c>.</summary>
    [JsonPropertyName("billing_state")]
    public required string BillingState { get; init; }

    /// <summary>Set when billing has invoiced it.</summary>
    [JsonPropertyName("invoiced_on")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? InvoicedOn { get; init; }

    /// <summary>The invoice document number this row belongs to once invoiced.</summary>
    [JsonPropertyName("document_number")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? DocumentNumber { get; init; }
}
