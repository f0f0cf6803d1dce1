using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// One bucket per currency of an obligation's financial totals.
/// </summary>
/// <remarks>
/// <para>
/// <b>An amount is a decimal STRING of integer minor units, never a JSON number.</b> <c>net_amount_minor</c>,
/// <c>net_sign</c>, <c>total_due_minor</c>, and <c>position</c> are optional and may be omitted.
/// </para>
/// </remarks>
public sealed record FinancialTotal
{
    /// <summary>The bucket's ISO 4217 currency.</summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>The open amount — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("open_minor")]
    public required string OpenMinor { get; init; }

    /// <summary>The due amount — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("due_minor")]
    public required string DueMinor { get; init; }

    /// <summary>The settled amount — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("settled_minor")]
    public required string SettledMinor { get; init; }

    /// <summary>The credited amount — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }

    /// <summary>The amount owed to the customer — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("receivable_minor")]
    public required string ReceivableMinor { get; init; }

    /// <summary>The amount the customer owes — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("payable_minor")]
    public required string PayableMinor { get; init; }

    /// <summary>The amount received — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("received_minor")]
    public required string ReceivedMinor { get; init; }

    /// <summary>The amount received as credit — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("received_credit_minor")]
    public required string ReceivedCreditMinor { get; init; }

    /// <summary>The amount paid — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("paid_minor")]
    public required string PaidMinor { get; init; }

    /// <summary>The amount paid as credit — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("paid_credit_minor")]
    public required string PaidCreditMinor { get; init; }

    /// <summary>The open amount still to receive — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_receive_open_minor")]
    public required string ToReceiveOpenMinor { get; init; }

    /// <summary>The due amount still to receive — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_receive_due_minor")]
    public required string ToReceiveDueMinor { get; init; }

    /// <summary>The settled amount still to receive — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_receive_settled_minor")]
    public required string ToReceiveSettledMinor { get; init; }

    /// <summary>The credited amount still to receive — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_receive_credited_minor")]
    public required string ToReceiveCreditedMinor { get; init; }

    /// <summary>The open amount still to pay — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_pay_open_minor")]
    public required string ToPayOpenMinor { get; init; }

    /// <summary>The due amount still to pay — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_pay_due_minor")]
    public required string ToPayDueMinor { get; init; }

    /// <summary>The settled amount still to pay — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_pay_settled_minor")]
    public required string ToPaySettledMinor { get; init; }

    /// <summary>The credited amount still to pay — a decimal string of integer minor units, verbatim.</summary>
    [JsonPropertyName("to_pay_credited_minor")]
    public required string ToPayCreditedMinor { get; init; }

    /// <summary>The net amount; may be omitted.</summary>
    [JsonPropertyName("net_amount_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? NetAmountMinor { get; init; }

    /// <summary>The sign of the net amount; may be omitted.</summary>
    [JsonPropertyName("net_sign")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? NetSign { get; init; }

    /// <summary>The total due amount; may be omitted.</summary>
    [JsonPropertyName("total_due_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? TotalDueMinor { get; init; }

    /// <summary>A structured position for display; may be omitted.</summary>
    [JsonPropertyName("position")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Position { get; init; }
}
