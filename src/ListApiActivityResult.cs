#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Record equality compares Items by list reference, not by contents, so two results holding equal
/// items still differ.
/// </summary>
public sealed record ListApiActivityResult
{
    [JsonPropertyName("items")]
    public required List<APIActivity> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListApiActivityResult" />.
    /// </summary>
    public ListApiActivityResult()
    {
    }
}
