/*
 * Models a request body as a JSON object whose single "suggestions" array carries the match
 * confirmations to apply.
 */
#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed record ConfirmPaymentSuggestionsRequest
{
    /// <summary>
    /// Record equality compares this list by reference, not by its items.
    /// </summary>
    [JsonPropertyName("suggestions")]
    public required List<MatchConfirmation> Suggestions { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ConfirmPaymentSuggestionsRequest" />.
    /// </summary>
    public ConfirmPaymentSuggestionsRequest()
    {
    }
}
