#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Has the same JSON shape as GetOperationResult but stays a separate type, so each call keeps its
/// own result type.
/// </summary>
public sealed record LookupOperationResult
{
    [JsonPropertyName("items")]
    public required List<Operation> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="LookupOperationResult" />.
    /// </summary>
    public LookupOperationResult()
    {
    }
}
