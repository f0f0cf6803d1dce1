#pragma warning disable CS1591

namespace Cydezo;

using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed record DismissPaymentSuggestionResult
{
    /// <summary>
    /// Status is kept as a raw string, so any value the service returns passes through without
    /// being checked.
    /// </summary>
    [JsonPropertyName("status")]
    public required string Status { get; init; }

    /// <summary>
    /// Initializes a new instance of <see cref="DismissPaymentSuggestionResult" />.
    /// </summary>
    public DismissPaymentSuggestionResult()
    {
    }
}
