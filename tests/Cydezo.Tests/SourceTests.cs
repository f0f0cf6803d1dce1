/*
 * Reads the source integration records: adapters, connections, import runs and the facts they
 * produce. Their JSON uses camelCase keys, unlike the snake_case of the other records. Loosely
 * typed maps come back as JsonElement values, and the workflow state is an enum read from and
 * written as a lowercase string.
 */
namespace Cydezo.Tests;

public class SourceTests
{
    /// <summary>
    /// Builds a fact sample that varies only in id, external id and workflow state, so three list
    /// items can cover each enum value.
    /// </summary>
    internal static string Fact(string id, string state) => $$"""
        {"id":"{{id}}","runId":"run_1","externalId":"tx_{{id}}","eventType":"payment.received","occurredAt":"2026-12-09T10:00:00Z","payload":{"amount":"400.00"},
         "contentHash":"h1","properties":{"iban":"DE00"},"workflowState":"{{state}}","receivedAt":"2026-12-09T10:01:00Z"}
        """;

    [Fact]
    public void Reads_adapters_connections_runs_and_facts()
    {
        var adapters = Json.Read<ListSourceAdaptersResult>("""
            {"items":[{"adapter":"camt053","name":"Bank statement","capabilities":["pull","upload"]},{"adapter":"manual","name":"Manual","capabilities":[]}]}
            """);
        Assert.Equal(["pull", "upload"], adapters.Items[0].Capabilities);
        Assert.Equal("Manual", adapters.Items[1].Name);

        var connections = Json.Read<ListSourceConnectionsResult>("""
            {"items":[{"id":"sc_1","trustAccountId":"ta_1","sourceKind":"bank","adapter":"camt053","adapterVersion":"2","name":"Main account",
                       "config":{"iban":"DE00"},"configSummary":{"iban":"DE..00"},"state":"active","lastSyncedAt":"2026-12-13T00:00:00Z","createdAt":"2026-01-01T00:00:00Z"},
                      {"id":"sc_2","trustAccountId":"ta_1","sourceKind":"bank","adapter":"manual","adapterVersion":"1","name":"Cash",
                       "configSummary":{},"state":"error","lastErrorCode":"auth_failed","createdAt":"2026-02-01T00:00:00Z"}]}
            """);
        // ConfigSummary values are typed as object, so System.Text.Json fills them with
        // JsonElement and the test casts before reading.
        Assert.Equal("DE..00", ((JsonElement)connections.Items[0].ConfigSummary["iban"]!).GetString());
        // The second connection has no config key, which reads as null.
        Assert.Equal((null, "auth_failed"), (connections.Items[1].Config, connections.Items[1].LastErrorCode));

        var runs = Json.Read<ListSourceRunsResult>("""
            {"items":[{"id":"run_1","connectionId":"sc_1","kind":"pull","status":"succeeded","startedAt":"2026-12-13T00:00:00Z","finishedAt":"2026-12-13T00:01:00Z"},
                      {"id":"run_2","connectionId":"sc_1","kind":"pull","status":"running","startedAt":"2026-12-14T00:00:00Z"}]}
            """);
        // A running run has no finishedAt key, which reads as null.
        Assert.Equal([("succeeded", "2026-12-13T00:01:00Z"), ("running", null)], runs.Items.Select(r => (r.Status, r.FinishedAt)));

        var facts = Json.Read<ListSourceFactsResult>($$"""
            {"items":[{{Fact("sf_1", "pending")}},{{Fact("sf_2", "accepted")}},{{Fact("sf_3", "rejected")}}],"counts":{"pending":1,"accepted":1,"rejected":1} }
            """);
        Assert.Equal([SourceFactWorkflow.Pending, SourceFactWorkflow.Accepted, SourceFactWorkflow.Rejected], facts.Items.Select(f => f.WorkflowState));
        // Properties yields plain strings, while Payload, like ConfigSummary, holds JsonElement
        // values.
        Assert.Equal(("DE00", "400.00"), (facts.Items[0].Properties["iban"], ((JsonElement)facts.Items[0].Payload["amount"]!).GetString()));
        Assert.Equal((1L, 1L, 1L), (facts.Counts.Pending, facts.Counts.Accepted, facts.Counts.Rejected));
        // Writing a fact back emits the enum as the same lowercase text it was read from.
        Assert.Contains("\"workflowState\":\"accepted\"", Json.Write(facts.Items[1]));

        Assert.Equal("ok", Json.Read<TestSourceConnectionResult>("""{"status":"ok"}""").Status);
        Assert.Equal(2L, Json.Read<DecideSourceFactsResult>("""{"decided":2}""").Decided);
    }
}
