#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// An empty page arrives as an empty list, not null, when the service sends "items": [] as the
/// JSON.
/// </summary>
public sealed record ListObservationsResult
{
    [JsonPropertyName("items")]
    public required List<ActivityRecord> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListObservationsResult" />.
    /// </summary>
    public ListObservationsResult()
    {
    }
}
