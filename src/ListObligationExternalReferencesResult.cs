/*
 * Wraps a list of external references, carried as the "items" array of a JSON object.
 */
#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed record ListObligationExternalReferencesResult
{
    /// <summary>
    /// Two instances are equal only when they share this same list instance.
    /// </summary>
    [JsonPropertyName("items")]
    public required List<ExternalRef> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListObligationExternalReferencesResult" />.
    /// </summary>
    public ListObligationExternalReferencesResult()
    {
    }
}
