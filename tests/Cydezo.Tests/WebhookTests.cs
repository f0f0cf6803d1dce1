/*
 * Checks webhook signature verification against headers of the form t=seconds,v1=hex HMAC, built
 * by a local signer with a fixed secret. Verify is called with a fixed clock, so the tolerance
 * window is tested exactly at 300 and 301 seconds each way. The rejection theory runs one variant
 * per case, and a last test covers the serialized webhook request and response records.
 */
using System.Security.Cryptography;
using System.Text;

namespace Cydezo.Tests;

public class WebhookTests
{
    private const string Secret = "whsec_test";
    private const string Body = """{"id":"evt_1","type":"obligation.paid"}""";
    /// <summary>
    /// A fixed instant in Unix seconds, used both as the signing timestamp and as the verifier's
    /// current time, so results do not depend on the clock.
    /// </summary>
    private const long Now = 1_800_000_000;

    private static readonly DateTimeOffset NowTime = DateTimeOffset.FromUnixTimeSeconds(Now);

    /// <summary>Signs as the service does: lowercase hex HMAC-SHA256 over "&lt;t&gt;." + body.</summary>
    private static string Sign(long timestamp, string body = Body, string secret = Secret)
    {
        var mac = HMACSHA256.HashData(
            Encoding.UTF8.GetBytes(secret),
            Encoding.UTF8.GetBytes($"{timestamp}.{body}")
        );
        return $"t={timestamp},v1={Convert.ToHexStringLower(mac)}";
    }

    private static bool Verify(string body, string header, TimeSpan? tolerance = null) =>
        Webhooks.Verify(Encoding.UTF8.GetBytes(body), header, Secret, NowTime, tolerance);

    [Fact]
    public void Verify_accepts_a_signed_delivery_within_five_minutes_either_way()
    {
        // Offsets of exactly 300 seconds in either direction still pass, so the window includes
        // its edges. The last call uses the overload without a clock or tolerance and signs with
        // the real current time.
        Assert.True(Verify(Body, Sign(Now)));
        Assert.True(Verify(Body, Sign(Now - 300)));
        Assert.True(Verify(Body, Sign(Now + 300)));
        var current = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Assert.True(Webhooks.Verify(Encoding.UTF8.GetBytes(Body), Sign(current), Secret));
    }

    [Theory]
    [InlineData("changed body")]
    [InlineData("wrong secret")]
    [InlineData("past the tolerance")]
    [InlineData("ahead of the tolerance")]
    [InlineData("uppercase hex")]
    [InlineData("extra part")]
    [InlineData("negative tolerance")]
    [InlineData("timestamp above 2^53-1")]
    public void Verify_rejects(string fault)
    {
        var signed = Sign(Now);
        // Each case changes one thing from a valid signature. The uppercase case keeps the t= part
        // and uppercases only the digest after v1=, so the digest check is case-sensitive, and the
        // extra-part case appends a further pair. The default case signs at 2^53, one past 2^53-1,
        // with the largest tolerance, so only the timestamp range can cause the rejection.
        var rejected = fault switch
        {
            "changed body" => Verify(Body + " ", signed),
            "wrong secret" => Verify(Body, Sign(Now, secret: "whsec_other")),
            "past the tolerance" => Verify(Body, Sign(Now - 301)),
            "ahead of the tolerance" => Verify(Body, Sign(Now + 301)),
            "uppercase hex" => Verify(Body, signed[..signed.IndexOf("v1=")] + "v1=" + signed[(signed.IndexOf("v1=") + 3)..].ToUpperInvariant()),
            "extra part" => Verify(Body, signed + ",v0=00"),
            "negative tolerance" => Verify(Body, signed, TimeSpan.FromSeconds(-1)),
            _ => Verify(Body, Sign(9_007_199_254_740_992), TimeSpan.MaxValue),
        };
        Assert.False(rejected);
    }

    [Fact]
    public void Writes_endpoint_requests_and_reads_endpoints_deliveries_and_test_events()
    {
        Assert.Equal("""{"url":"https://erp.example/hooks","secret":"whsec_test"}""",
            Json.Write(new RegisterWebhookRequest { Url = "https://erp.example/hooks", Secret = Secret }));
        // Requests with no members set serialize to an empty object.
        Assert.Equal("{}", Json.Write(new RotateWebhookSecretRequest()));
        Assert.Equal("{}", Json.Write(new TestWebhookEndpointRequest()));

        Assert.Equal("whe_1", Json.Read<RegisterWebhookResult>("""{"id":"whe_1","url":"https://erp.example/hooks"}""").Id);
        var endpoints = Json.Read<ListWebhookEndpointsResult>("""{"items":[{"id":"whe_1","url":"https://erp.example/hooks"},{"id":"whe_2","url":"https://bi.example/in"}]}""");
        Assert.Equal(["https://erp.example/hooks", "https://bi.example/in"], endpoints.Items.Select(e => e.Url));

        var deliveries = Json.Read<ListWebhookDeliveriesResult>("""
            {"items":[{"attempt":0,"http_status":0,"status":"retry_scheduled","occurred_at":"2026-12-13T10:00:00Z"},
                      {"attempt":1,"http_status":200,"status":"delivered","occurred_at":"2026-12-13T10:05:00Z"}]}
            """);
        // The first delivery is a scheduled retry with HTTP status 0, read as a number like the
        // 200 that follows.
        Assert.Equal([(0L, "retry_scheduled"), (200L, "delivered")], deliveries.Items.Select(d => (d.HttpStatus, d.Status)));

        var testEvent = Json.Read<IntegrationTestEvent>("""
            {"schema_version":"1","id":"evt_t","type":"integration.test","occurred_at":"2026-12-13T10:00:00Z","resource_type":"webhook_endpoint","resource_id":"whe_1",
             "data":{"endpoint":{"id":"whe_1"},"attempt":0}}
            """);
        Assert.Equal(("webhook_endpoint", "whe_1"), (testEvent.ResourceType, testEvent.Data["endpoint"].GetProperty("id").GetString()));
    }
}
