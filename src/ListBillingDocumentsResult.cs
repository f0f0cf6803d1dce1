/*
 * Wraps a list of billing documents, carried as the "items" array of a JSON object.
 */
#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed record ListBillingDocumentsResult
{
    /// <summary>
    /// Because the property is required, object initializers must set it, even if only to an empty
    /// list.
    /// </summary>
    [JsonPropertyName("items")]
    public required List<BillingDocument> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListBillingDocumentsResult" />.
    /// </summary>
    public ListBillingDocumentsResult()
    {
    }
}
