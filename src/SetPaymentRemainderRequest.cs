namespace Cydezo;

using System.Runtime;
using System.Text.Json;
using System.Text.Json.Serialization;
using Cydezo;

/// <summary>
/// Request body for PUT /v2/payments/{paymentId}/remainder.
/// </summary>
public sealed record SetPaymentRemainderRequest
{
    /// <summary>
    /// How the stored remainder should be represented after this confirmation or update.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("treatment")]
    public required string Treatment { get; init; }
}
