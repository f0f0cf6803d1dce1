#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed record ListDocumentsResult
{
    /// <summary>
    /// Renaming this JSON key breaks deserialization, because the required check looks for exactly
    /// "items" on the wire.
    /// </summary>
    [JsonPropertyName("items")]
    public required List<ActivityRecord> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListDocumentsResult" />.
    /// </summary>
    public ListDocumentsResult()
    {
    }
}
