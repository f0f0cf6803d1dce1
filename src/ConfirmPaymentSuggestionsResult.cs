/*
 * Models a response as a JSON object whose "results" array holds entries of the same
 * match-confirmation type the request sends.
 */
#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed record ConfirmPaymentSuggestionsResult
{
    /// <summary>
    /// Init-only fixes the list reference after construction, but items can still be added or
    /// removed.
    /// </summary>
    [JsonPropertyName("results")]
    public required List<MatchConfirmation> Results { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ConfirmPaymentSuggestionsResult" />.
    /// </summary>
    public ConfirmPaymentSuggestionsResult()
    {
    }
}
