/*
 * Wraps a list of payment match suggestions, carried as the "items" array of a JSON object.
 */
#pragma warning disable CS1591

namespace Cydezo;

using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed record ListPaymentSuggestionsResult
{
    /// <summary>
    /// Init-only fixes the list reference after construction, but its contents stay mutable.
    /// </summary>
    [JsonPropertyName("items")]
    public required List<PaymentMatchSuggestion> Items { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="ListPaymentSuggestionsResult" />.
    /// </summary>
    public ListPaymentSuggestionsResult()
    {
    }
}
