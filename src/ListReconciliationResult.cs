#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// The required keyword forces object initializers to set Items, while the parameterless
/// constructor still lets the serializer create the record.
/// </summary>
public sealed record ListReconciliationResult
{
    [JsonPropertyName("items")]
    public required List<ActivityRecord> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListReconciliationResult" />.
    /// </summary>
    public ListReconciliationResult()
    {
    }
}
