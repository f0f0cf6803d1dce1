/*
 * Reads the service's overview, readiness, activity, operation, invitation, audit and currency
 * responses from literal JSON and checks chosen fields. Two shared item arrays, one of activity
 * records and one of operations, are spliced into several payloads, so the same text is read
 * through different result types; the $$ raw strings keep single braces literal and insert a
 * constant with {{ }}.
 */
namespace Cydezo.Tests;

public class ActivityTests
{
    /// <summary>
    /// The two records carry different data shapes, a flat filename and a nested payment object, so
    /// the tests cover data values read as raw JSON.
    /// </summary>
    private const string RecordItems = """
        [{"id":"act_1","type":"document.uploaded","occurred_at":"2026-12-10T12:00:00Z","data":{"filename":"receipt.pdf"}},
         {"id":"act_2","type":"payment.unmatched","occurred_at":"2026-12-11T08:00:00Z","data":{"amount_minor":"900","payment":{"id":"pay_7"}}}]
        """;

    private const string Records = $$"""{"items":{{RecordItems}}}""";

    /// <summary>
    /// op_1 has a category but no resource_id and op_2 the reverse, which lets one assertion check
    /// that each missing field reads as null.
    /// </summary>
    private const string OperationItems = """
        [{"id":"op_1","obligation_id":"obl_1","scope":"payments","idempotency_key":"k-1","created_at":"2026-12-10T12:00:00Z","status":"committed","actor_user_id":"user_1","category":"allocation"},
         {"id":"op_2","obligation_id":"obl_2","scope":"obligations","idempotency_key":"k-2","created_at":"2026-12-11T12:00:00Z","status":"committed","actor_user_id":"user_2","resource_id":"obl_2"}]
        """;

    private const string Operations = $$"""{"items":{{OperationItems}}}""";

    [Fact]
    public void Reads_overview_readiness_activity_and_operations()
    {
        var overview = Json.Read<Overview>($$"""
            {"totals":[{"currency":"EUR","to_receive":{"open_minor":"80000","due_minor":"20000","settled_minor":"40000","credited_minor":"0"},
                        "to_pay":{"open_minor":"900","due_minor":"0","settled_minor":"0","credited_minor":"0"},"net_amount_minor":"79100","net_sign":"positive",
                        "total_due_minor":"20000","due_stage_count":1,"to_receive_counterparties":3,"to_pay_counterparties":1}],
             "needs_attention":{{RecordItems}},
             "recent_activity":{{OperationItems}}}
            """);
        // Counterparty counts are read as long, hence 3L in the expected tuple.
        Assert.Equal(("80000", "900", 3L), (overview.Totals[0].ToReceive.OpenMinor, overview.Totals[0].ToPay.OpenMinor, overview.Totals[0].ToReceiveCounterparties));
        // Data values stay JsonElement, so the nested payment id is reached with GetProperty
        // before GetString.
        Assert.Equal("pay_7", overview.NeedsAttention[1].Data["payment"].GetProperty("id").GetString());
        Assert.Equal([("allocation", null), (null, "obl_2")], overview.RecentActivity.Select(o => (o.Category, o.ResourceId)));

        var readiness = Json.Read<Readiness>("""
            {"organization_configured":true,"administrator_configured":true,"hosted_workflow_available":false,"api_credential":true,"webhook_endpoint":true,"webhook_test_successful":false,"documentation_available":true}
            """);
        Assert.Equal((false, true, false), (readiness.HostedWorkflowAvailable, readiness.WebhookEndpoint, readiness.WebhookTestSuccessful));

        var apiActivity = Json.Read<ListApiActivityResult>("""
            {"items":[{"id":"req_1","credential_id":"cred_1","method":"GET","route":"/v1/obligations","status":200,"duration_ms":12,"response_bytes":5120,"occurred_at":"2026-12-13T09:00:00Z"},
                      {"id":"req_2","credential_id":"cred_1","method":"POST","route":"/v1/payments","status":409,"duration_ms":8,"response_bytes":96,"occurred_at":"2026-12-13T09:01:00Z"}]}
            """);
        // Status and response size come back as long values, the 409 response included.
        Assert.Equal([(200L, 5120L), (409L, 96L)], apiActivity.Items.Select(a => (a.Status, a.ResponseBytes)));

        // The same Records payload is read through five list result types in turn, each expected
        // to accept the shared activity record item shape.
        Assert.Equal("receipt.pdf", Json.Read<ListDocumentsResult>(Records).Items[0].Data["filename"].GetString());
        Assert.Equal("payment.unmatched", Json.Read<ListExceptionsResult>(Records).Items[1].Type);
        Assert.Equal("act_2", Json.Read<ListInteractionsResult>(Records).Items![1].Id);
        Assert.Equal("2026-12-11T08:00:00Z", Json.Read<ListObservationsResult>(Records).Items[1].OccurredAt);
        Assert.Equal("900", Json.Read<ListReconciliationResult>(Records).Items[1].Data["amount_minor"].GetString());

        // Both operation result types read the same items list, and the keys come out in input
        // order.
        Assert.Equal(["k-1", "k-2"], Json.Read<GetOperationResult>(Operations).Items.Select(o => o.IdempotencyKey));
        Assert.Equal("user_2", Json.Read<LookupOperationResult>(Operations).Items[1].ActorUserId);
    }

    [Fact]
    public void Reads_invitations_access_audit_and_currencies()
    {
        // A top-level JSON array is read straight into a List, with no items wrapper.
        var invitations = Json.Read<List<Invitation>>("""
            [{"id":"inv_1","email":"kim@builder.example","role":"admin","created_at":"2026-12-01T00:00:00Z","expires_at":"2026-12-08T00:00:00Z","status":"pending"},
             {"id":"inv_2","email":"lee@builder.example","role":"viewer","created_at":"2026-11-01T00:00:00Z","expires_at":"2026-11-08T00:00:00Z","status":"accepted"}]
            """);
        Assert.Equal([("admin", "pending"), ("viewer", "accepted")], invitations.Select(i => (i.Role, i.Status)));
        Assert.Equal("org_1", Json.Read<InvitationAccepted>("""{"organization_id":"org_1"}""").OrganizationId);

        var audit = Json.Read<AccessAudit>("""{"id":"aud_1","action":"role.changed","resource_id":"mem_4","occurred_at":"2026-12-02T00:00:00Z","user_id":"user_1"}""");
        Assert.Equal(("role.changed", "mem_4", "user_1"), (audit.Action, audit.ResourceId, audit.UserId));

        // Exponent is the number of minor-unit digits: 2 for EUR, and 0 for JPY, where minor and
        // major units coincide.
        var currencies = Json.Read<List<Currency>>("""[{"code":"EUR","exponent":2},{"code":"JPY","exponent":0}]""");
        Assert.Equal([("EUR", 2L), ("JPY", 0L)], currencies.Select(c => (c.Code, c.Exponent)));
    }
}
