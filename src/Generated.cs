using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Attempt
/// </summary>
public sealed record WebhookAttempt
{
    /// <summary>
    /// Zero-based delivery attempt number
    /// </summary>
    [JsonPropertyName("attempt")]
    public required long Attempt { get; init; }

    /// <summary>
    /// Receiver HTTP status, or zero when the request did not reach a receiver
    /// </summary>
    [JsonPropertyName("http_status")]
    public required long HttpStatus { get; init; }

    /// <summary>
    /// Outbound delivery status: `delivered`, `retry_scheduled`, or `failed`
    /// </summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// RFC 3339 timestamp at which the attempt was recorded
    /// </summary>
    [JsonPropertyName("occurred_at")]
    public required string OccurredAt { get; init; }
}

/// <summary>
/// Readiness
/// </summary>
public sealed record Readiness
{
    /// <summary>
    /// Organisation profile exists
    /// </summary>
    [JsonPropertyName("organization_configured")]
    public required bool OrganizationConfigured { get; init; }

    /// <summary>
    /// Owner or administrator exists
    /// </summary>
    [JsonPropertyName("administrator_configured")]
    public required bool AdministratorConfigured { get; init; }

    /// <summary>
    /// Hosted production statute and rule version exist
    /// </summary>
    [JsonPropertyName("hosted_workflow_available")]
    public required bool HostedWorkflowAvailable { get; init; }

    /// <summary>
    /// At least one active server-to-server API credential exists
    /// </summary>
    [JsonPropertyName("api_credential")]
    public required bool ApiCredential { get; init; }

    /// <summary>
    /// At least one active webhook endpoint certificate exists
    /// </summary>
    [JsonPropertyName("webhook_endpoint")]
    public required bool WebhookEndpoint { get; init; }

    /// <summary>
    /// At least one test webhook has been accepted
    /// </summary>
    [JsonPropertyName("webhook_test_successful")]
    public required bool WebhookTestSuccessful { get; init; }

    /// <summary>
    /// Hosted API contract and documentation are available
    /// </summary>
    [JsonPropertyName("documentation_available")]
    public required bool DocumentationAvailable { get; init; }
}

/// <summary>
/// Currency Totals
/// </summary>
public sealed record OverviewTotalsItem
{
    /// <summary>
    /// ISO 4217 currency code
    /// </summary>
    [JsonPropertyName("currency")]
    public required string Currency { get; init; }

    /// <summary>
    /// Open Receivables
    /// </summary>
    [JsonPropertyName("to_receive")]
    public required OverviewAmounts ToReceive { get; init; }

    /// <summary>
    /// Open Obligations
    /// </summary>
    [JsonPropertyName("to_pay")]
    public required OverviewAmounts ToPay { get; init; }

    /// <summary>
    /// Receivables Minus Obligations in Minor Units
    /// </summary>
    [JsonPropertyName("net_amount_minor")]
    public required string NetAmountMinor { get; init; }

    /// <summary>
    /// Direction of the Net Value
    /// </summary>
    [JsonPropertyName("net_sign")]
    public required string NetSign { get; init; }

    /// <summary>
    /// Amount Already Owed in Minor Units
    /// </summary>
    [JsonPropertyName("total_due_minor")]
    public required string TotalDueMinor { get; init; }

    /// <summary>
    /// Currency-Specific Overdue Stages
    /// </summary>
    [JsonPropertyName("due_stage_count")]
    public required long DueStageCount { get; init; }

    /// <summary>
    /// Receivable Counterparties
    /// </summary>
    [JsonPropertyName("to_receive_counterparties")]
    public required long ToReceiveCounterparties { get; init; }

    /// <summary>
    /// Obligation Counterparties
    /// </summary>
    [JsonPropertyName("to_pay_counterparties")]
    public required long ToPayCounterparties { get; init; }
}

/// <summary>
/// Overview
/// </summary>
public sealed record Overview
{
    /// <summary>
    /// Totals by currency
    /// </summary>
    [JsonPropertyName("totals")]
    public required List<OverviewTotalsItem> Totals { get; init; }

    /// <summary>
    /// Items requiring human judgement before execution may continue
    /// </summary>
    [JsonPropertyName("needs_attention")]
    public required List<ActivityRecord> NeedsAttention { get; init; }

    /// <summary>
    /// Latest committed financial commands
    /// </summary>
    [JsonPropertyName("recent_activity")]
    public required List<Operation> RecentActivity { get; init; }
}

/// <summary>
/// Open Receivables
/// </summary>
public sealed record OverviewAmounts
{
    /// <summary>
    /// Invoice Amount Not Yet Fully Settled
    /// </summary>
    [JsonPropertyName("open_minor")]
    public required string OpenMinor { get; init; }

    /// <summary>
    /// Matured Unsettled Remainder
    /// </summary>
    [JsonPropertyName("due_minor")]
    public required string DueMinor { get; init; }

    /// <summary>
    /// Amount Covered by Transactions
    /// </summary>
    [JsonPropertyName("settled_minor")]
    public required string SettledMinor { get; init; }

    /// <summary>
    /// Amount Transferred to Credit
    /// </summary>
    [JsonPropertyName("credited_minor")]
    public required string CreditedMinor { get; init; }
}
