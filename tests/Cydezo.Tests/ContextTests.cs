/*
 * Reads a business context detail, an obligation context link and a list of external references
 * from literal JSON, and writes the requests that create relationships, links and references.
 * Optional fields left out of the JSON are checked to read as null, and the writes compare exact
 * text, so unset fields must be omitted.
 */
namespace Cydezo.Tests;

public class ContextTests
{
    /// <summary>
    /// One context obligation row with amounts as minor-unit strings: of 120000, 60000 is
    /// allocated, leaving 60000 payable and remaining, 20000 of it due.
    /// </summary>
    internal const string ContextObligationJson = """
        {"id":"lnk_1","context_id":"ctx_1","direct":true,"obligation_id":"obl_1","relationship_type":"belongs_to","label":"Invoice 17","obligation_type":"invoice",
         "organization_role":"creditor","counterparty_name":"Acme GmbH","amount_minor":"120000","allocated_minor":"60000","credited_minor":"0","payable_minor":"60000",
         "due_minor":"20000","current_due_date":"2026-12-31","remaining_minor":"60000","obligation_currency":"EUR","deadline":"2026-12-31T23:59:59Z","status":"open",
         "display_status":"partly_paid","condition_summary":"1 of 2 met","condition_status":"pending"}
        """;

    [Fact]
    public void Reads_business_contexts_and_writes_links_and_external_references()
    {
        // The detail embeds the shared obligation row through $$ interpolation, and its attributes
        // hold both a string and a number.
        var context = Json.Read<BusinessContextDetail>($$"""
            {"id":"ctx_1","organization_id":"org_1","type":"project","kind":"deal","type_label":"Project","name":"Tower","reference":"PRJ-1",
             "external_reference":{"namespace":"crm","external_id":"D-9"},"status":"active","value_minor":"500000","currency":"EUR",
             "attributes":{"site":"North","floors":12},"created_at":"2026-10-01T00:00:00Z","updated_at":"2026-12-01T00:00:00Z",
             "financial_summary":[{"currency":"EUR","open_minor":"80000","due_minor":"20000","settled_minor":"40000","credited_minor":"0","receivable_minor":"80000",
               "payable_minor":"0","received_minor":"40000","received_credit_minor":"0","paid_minor":"0","paid_credit_minor":"0","to_receive_open_minor":"80000",
               "to_receive_due_minor":"20000","to_receive_settled_minor":"40000","to_receive_credited_minor":"0","to_pay_open_minor":"0","to_pay_due_minor":"0",
               "to_pay_settled_minor":"0","to_pay_credited_minor":"0","net_sign":"positive"}],
             "relationships":[
               {"id":"rel_1","type":"part_of","source_context_id":"ctx_1","target_context_id":"ctx_0","related_name":"Campus","direction":"outgoing","created_at":"2026-10-01T00:00:00Z"},
               {"id":"rel_2","type":"governed_by","source_context_id":"ctx_1","target_context_id":"ctx_2","created_at":"2026-10-02T00:00:00Z"}],
             "child_groups":[],
             "obligations":[{{ContextObligationJson}}],
             "breadcrumbs":[{"id":"ctx_0","type":"program","kind":"group","type_label":"Program","name":"Campus","reference":"PRG-1","relationship_type":"part_of"}],
             "limit":50,"offset":0}
            """);
        // The external reference has no role, so Role reads as null.
        Assert.Equal(("crm", "D-9", null), (context.ExternalReference.Namespace, context.ExternalReference.ExternalId, context.ExternalReference.Role));
        // Attribute values stay raw JSON, so the floor count is read with GetInt32.
        Assert.Equal(12, context.Attributes["floors"].GetInt32());
        // position is absent from the summary row, so it reads as null beside the set net_sign.
        Assert.Equal(("40000", "positive", null), (context.FinancialSummary[0].SettledMinor, context.FinancialSummary[0].NetSign, context.FinancialSummary[0].Position));
        // The first relationship carries a related name and a direction, the second neither, so
        // its pair is null, null.
        Assert.Equal([("Campus", "outgoing"), (null, null)], context.Relationships.Select(r => (r.RelatedName, r.Direction)));
        Assert.Equal("Invoice 17", context.Obligations[0].Label);
        Assert.Equal("PRG-1", context.Breadcrumbs[0].Reference);

        var link = Json.Read<ObligationContextLink>("""{"id":"ocl_1","context_id":"ctx_1","direct":false,"obligation_id":"obl_1","relationship_type":"belongs_to","attributed_minor":"60000","currency":"EUR"}""");
        // direct is false here, unlike the true of the shared context row.
        Assert.Equal(("ctx_1", false, "60000"), (link.ContextId, link.Direct, link.AttributedMinor));

        var references = Json.Read<ListObligationExternalReferencesResult>("""
            {"items":[{"id":"xr_1","obligation_id":"obl_1","namespace":"erp:sap","external_id":"INV-17","role":"invoice","created_at":"2026-11-01T09:00:00Z"},
                      {"id":"xr_2","obligation_id":"obl_1","namespace":"bank","external_id":"tx_9","created_at":"2026-12-09T09:00:00Z"}]}
            """);
        // The bank reference has no role, giving null in the second pair.
        Assert.Equal([("erp:sap", "invoice"), ("bank", null)], references.Items.Select(r => (r.Namespace, r.Role)));

        // Each expected string fixes the field order, and AddExternalRef below, with no Role set,
        // must write no role key.
        Assert.Equal("""{"target_context_id":"ctx_2","type":"governed_by"}""",
            Json.Write(new CreateContextRelationship { TargetContextId = "ctx_2", Type = "governed_by" }));
        Assert.Equal("""{"context_id":"ctx_1","type":"belongs_to","attributed_minor":"60000"}""",
            Json.Write(new CreateObligationContextLink { ContextId = "ctx_1", Type = "belongs_to", AttributedMinor = "60000" }));
        Assert.Equal("""{"namespace":"erp:sap","external_id":"INV-17"}""",
            Json.Write(new AddExternalRef { Namespace = "erp:sap", ExternalId = "INV-17" }));
    }
}
