#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Uses the same "items" list shape as the other results, even though it carries operations for a
/// single get call.
/// </summary>
public sealed record GetOperationResult
{
    [JsonPropertyName("items")]
    public required List<Operation> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="GetOperationResult" />.
    /// </summary>
    public GetOperationResult()
    {
    }
}
