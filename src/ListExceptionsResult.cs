#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Exceptions share the ActivityRecord item type with observations, so callers cannot tell them
/// apart by the item type.
/// </summary>
public sealed record ListExceptionsResult
{
    [JsonPropertyName("items")]
    public required List<ActivityRecord> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListExceptionsResult" />.
    /// </summary>
    public ListExceptionsResult()
    {
    }
}
