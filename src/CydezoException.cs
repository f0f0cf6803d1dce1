/*
 * Exception carrying a failure code, HTTP status and optional idempotency key, with a message
 * built from code and status.
 */
namespace Cydezo;

/// <summary>Structured request failure.</summary>
public sealed class CydezoException : Exception
{
    public string Code { get; }
    public int Status { get; }
    public string? IdempotencyKey { get; }

    /// <summary>
    /// Status defaults to zero, so an omitted status yields a message reading "HTTP 0".
    /// </summary>
    public CydezoException(string code, int status = 0, string? idempotencyKey = null)
        : base($"CYDEZO request failed ({code}, HTTP {status}).")
    {
        Code = code;
        Status = status;
        IdempotencyKey = idempotencyKey;
    }
}
