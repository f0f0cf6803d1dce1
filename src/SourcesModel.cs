/*
 * Data records for the JSON bodies of source adapter, connection and run listings, imported-fact
 * listings with per-state counts, and the results of connection tests and fact decisions. Each
 * record maps its properties to camelCase keys through JsonPropertyName. Each List*Result record
 * wraps its records in an items array. SourceFact holds a RunId and SourceRun a ConnectionId as
 * plain strings, and nothing here checks them against any Id. Timestamps stay as strings and are
 * never parsed here.
 */
namespace Cydezo;

using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

/// <summary>
/// Under System.Text.Json, a required property whose key is absent from the JSON makes
/// deserialization throw; this holds for every record in this file.
/// </summary>
public sealed record SourceAdapter
{
    [JsonPropertyName("adapter")]
    public required string Adapter { get; init; }

    [JsonPropertyName("name")]
    public required string Name { get; init; }

    /// <summary>
    /// An empty array deserializes fine, but a missing capabilities key throws because the property
    /// is required.
    /// </summary>
    [JsonPropertyName("capabilities")]
    public required string[] Capabilities { get; init; }
}

public sealed record ListSourceAdaptersResult
{
    [JsonPropertyName("items")]
    public required List<SourceAdapter> Items { get; init; }
}

public sealed record SourceConnection
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("trustAccountId")]
    public required string TrustAccountId { get; init; }

    [JsonPropertyName("sourceKind")]
    public required string SourceKind { get; init; }

    [JsonPropertyName("adapter")]
    public required string Adapter { get; init; }

    [JsonPropertyName("adapterVersion")]
    public required string AdapterVersion { get; init; }

    [JsonPropertyName("name")]
    public required string Name { get; init; }

    /// <summary>
    /// Config may be absent or null, while ConfigSummary must always be present; System.Text.Json
    /// turns their object? values into JsonElement.
    /// </summary>
    [JsonPropertyName("config")]
    public Dictionary<string, object?>? Config { get; init; }

    [JsonPropertyName("configSummary")]
    public required Dictionary<string, object?> ConfigSummary { get; init; }

    [JsonPropertyName("state")]
    public required string State { get; init; }

    /// <summary>
    /// LastErrorCode and LastSyncedAt are not required, so absent keys leave them null.
    /// </summary>
    [JsonPropertyName("lastErrorCode")]
    public string? LastErrorCode { get; init; }

    [JsonPropertyName("lastSyncedAt")]
    public string? LastSyncedAt { get; init; }

    [JsonPropertyName("createdAt")]
    public required string CreatedAt { get; init; }
}

public sealed record ListSourceConnectionsResult
{
    [JsonPropertyName("items")]
    public required List<SourceConnection> Items { get; init; }
}

public sealed record TestSourceConnectionResult
{
    /// <summary>
    /// Status is a free string, and no set of allowed values is enforced.
    /// </summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }
}

public sealed record SourceRun
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("connectionId")]
    public required string ConnectionId { get; init; }

    [JsonPropertyName("kind")]
    public required string Kind { get; init; }

    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// StartedAt, FinishedAt and ErrorCode are optional, so absent keys leave them null.
    /// </summary>
    [JsonPropertyName("startedAt")]
    public string? StartedAt { get; init; }

    [JsonPropertyName("finishedAt")]
    public string? FinishedAt { get; init; }

    [JsonPropertyName("errorCode")]
    public string? ErrorCode { get; init; }
}

public sealed record ListSourceRunsResult
{
    [JsonPropertyName("items")]
    public required List<SourceRun> Items { get; init; }
}

/// <summary>
/// The counts use long, so totals above Int32.MaxValue still deserialize.
/// </summary>
public sealed record SourceFactCounts
{
    [JsonPropertyName("pending")]
    public required long Pending { get; init; }

    [JsonPropertyName("accepted")]
    public required long Accepted { get; init; }

    [JsonPropertyName("rejected")]
    public required long Rejected { get; init; }
}

/// <summary>
/// Approval state of an imported fact; the states that SourceFactCounts counts.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<SourceFactWorkflow>))]
public enum SourceFactWorkflow
{
    /// <summary>
    /// The generic converter writes and reads these as lowercase strings, and an unrecognized
    /// string fails deserialization.
    /// </summary>
    [JsonStringEnumMemberName("pending")]
    Pending,

    [JsonStringEnumMemberName("accepted")]
    Accepted,

    [JsonStringEnumMemberName("rejected")]
    Rejected,
}

public sealed record SourceFact
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }

    [JsonPropertyName("runId")]
    public required string RunId { get; init; }

    [JsonPropertyName("observationId")]
    public string? ObservationId { get; init; }

    [JsonPropertyName("externalId")]
    public string? ExternalId { get; init; }

    [JsonPropertyName("eventType")]
    public required string EventType { get; init; }

    [JsonPropertyName("occurredAt")]
    public required string OccurredAt { get; init; }

    [JsonPropertyName("typeId")]
    public string? TypeId { get; init; }

    /// <summary>
    /// Payload takes arbitrary JSON values, which surface as JsonElement, whereas Properties
    /// accepts only string values, so a number there fails deserialization.
    /// </summary>
    [JsonPropertyName("payload")]
    public required Dictionary<string, object?> Payload { get; init; }

    [JsonPropertyName("contentHash")]
    public required string ContentHash { get; init; }

    [JsonPropertyName("properties")]
    public required Dictionary<string, string> Properties { get; init; }

    /// <summary>
    /// The enum's three states match the three fields of SourceFactCounts.
    /// </summary>
    [JsonPropertyName("workflowState")]
    public required SourceFactWorkflow WorkflowState { get; init; }

    /// <summary>
    /// FeedSequence is a nullable string, not a number, so its value passes through as text.
    /// </summary>
    [JsonPropertyName("feedSequence")]
    public string? FeedSequence { get; init; }

    /// <summary>
    /// AcceptedObservationId, ReasonCode and DecidedAt are all optional, and nothing here ties
    /// their presence to WorkflowState.
    /// </summary>
    [JsonPropertyName("acceptedObservationId")]
    public string? AcceptedObservationId { get; init; }

    [JsonPropertyName("reasonCode")]
    public string? ReasonCode { get; init; }

    [JsonPropertyName("decidedAt")]
    public string? DecidedAt { get; init; }

    [JsonPropertyName("receivedAt")]
    public required string ReceivedAt { get; init; }
}

public sealed record ListSourceFactsResult
{
    [JsonPropertyName("items")]
    public required List<SourceFact> Items { get; init; }

    /// <summary>
    /// Counts is required even when Items is empty.
    /// </summary>
    [JsonPropertyName("counts")]
    public required SourceFactCounts Counts { get; init; }
}

public sealed record DecideSourceFactsResult
{
    [JsonPropertyName("decided")]
    public required long Decided { get; init; }
}
