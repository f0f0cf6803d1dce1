/*
 * Checks a header of the form t=<unix seconds>,v1=<64 lowercase hex> against an HMAC-SHA256, keyed
 * with the UTF-8 secret, over the timestamp text, a dot and the raw body, after rejecting stale or
 * future timestamps.
 */
namespace Cydezo;

using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

public static class Webhooks
{
    /// <summary>
    /// The \A and \z anchors reject any surrounding text, and uppercase hex never matches.
    /// </summary>
    private static readonly Regex Signature = new(
        @"\At=([0-9]{1,16}),v1=([0-9a-f]{64})\z",
        RegexOptions.CultureInvariant
    );

    public static bool Verify(
        ReadOnlySpan<byte> body,
        string signature,
        string secret,
        DateTimeOffset? now = null,
        TimeSpan? tolerance = null
    )
    {
        var match = Signature.Match(signature);
        var maximumAge = tolerance ?? TimeSpan.FromMinutes(5);
        if (!match.Success
            || maximumAge < TimeSpan.Zero
            || !long.TryParse(match.Groups[1].Value, out var timestamp)
            || timestamp > 9007199254740991L)
        {
            return false;
        }
        var age = (now ?? DateTimeOffset.UtcNow).ToUnixTimeSeconds() - timestamp;
        // Abs bounds both past and future timestamps: with the default 300 seconds and now at
        // 1000, t=700 passes but t=699 fails.
        if (Math.Abs(age) > maximumAge.TotalSeconds) return false;
        using var hmac = IncrementalHash.CreateHMAC(
            HashAlgorithmName.SHA256,
            Encoding.UTF8.GetBytes(secret)
        );
        hmac.AppendData(Encoding.UTF8.GetBytes(match.Groups[1].Value + "."));
        hmac.AppendData(body);
        // FixedTimeEquals compares both 32-byte digests without stopping at the first differing
        // byte.
        return CryptographicOperations.FixedTimeEquals(
            hmac.GetHashAndReset(),
            Convert.FromHexString(match.Groups[2].Value)
        );
    }
}
