/*
 * Tests billing payloads by writing invoice, billing document and credit requests and by reading
 * billing documents, invoices, invoice events, credit applications, reconciliation projections and
 * stage listings. Request checks compare exact strings, so field order and the omission of unset
 * fields are both fixed; read checks splice shared JSON constants, with ids rewritten through
 * Replace, into larger responses.
 */
namespace Cydezo.Tests;

public class BillingTests
{
    /// <summary>
    /// The second line has no labels or payment term, so reading it must yield nulls for those
    /// fields rather than fail.
    /// </summary>
    private const string Document = """
        {"id":"bd_1","document_number":"2026-0017","external_reference":{"namespace":"erp:sap","external_id":"INV-17"},"issued_on":"2026-11-01","due_on":"2026-12-01",
         "currency":"EUR","amount_minor":"72000","tax_minor":"12000","billed_minor":"72000","allocated_minor":"40000","counterparty_name":"Acme GmbH",
         "lines":[{"id":"bdl_1","obligation_id":"obl_1","obligation_label":"Invoice 17","payment_term_id":"ptm_1","payment_term_label":"Advance","amount_minor":"50000"},
                  {"id":"bdl_2","obligation_id":"obl_1","amount_minor":"10000"}],
         "created_at":"2026-11-01T09:00:00Z"}
        """;

    /// <summary>
    /// A full stage row, reused as listing items and as a group item, with days_waiting read as a
    /// long.
    /// </summary>
    private const string Stage = """
        {"id":"stg_1","obligation_id":"obl_1","obligation_version":7,"obligation_reference":"RF17","obligation_type":"invoice","obligation_label":"Invoice 17",
         "type_label":"Invoice","counterparty_name":"Acme GmbH","sequence":1,"label":"Advance","amount_minor":"60000","allocated_minor":"40000","credited_minor":"0",
         "currency":"EUR","billing_state":"issued","triggered_on":"2026-11-01","invoiced_on":"2026-11-01","invoice_external_ref":"2026-0017","days_waiting":43}
        """;

    [Fact]
    public void Writes_invoices_billing_documents_and_credit_and_reads_billing()
    {
        // Every request field is set, so the expected text pins the writer's field order.
        Assert.Equal("""{"external_namespace":"erp:sap","external_id":"INV-17","invoice_number":"2026-0017","recipient_name":"Acme GmbH","recipient_email":"ap@acme.example","amount_minor":"72000","currency":"EUR","due_date":"2026-12-01"}""",
            Json.Write(new CreateInvoice
            {
                ExternalNamespace = "erp:sap", ExternalId = "INV-17", InvoiceNumber = "2026-0017", RecipientName = "Acme GmbH",
                RecipientEmail = "ap@acme.example", AmountMinor = "72000", Currency = "EUR", DueDate = "2026-12-01",
            }));
        // The first line names a term and an expected version with no amount, the second an amount
        // with no term; whichever fields are left unset must be absent from the output, while the
        // role set on the external reference is written.
        Assert.Equal("""{"document_number":"2026-0017","external_reference":{"namespace":"erp:sap","external_id":"INV-17","role":"invoice"},"issued_on":"2026-11-01","currency":"EUR","tax_minor":"12000","lines":[{"obligation_id":"obl_1","payment_term_id":"ptm_1","expected_version":7},{"obligation_id":"obl_2","amount_minor":"500"}]}""",
            Json.Write(new RecordBillingDocument
            {
                DocumentNumber = "2026-0017", ExternalReference = new() { Namespace = "erp:sap", ExternalId = "INV-17", Role = "invoice" },
                IssuedOn = "2026-11-01", Currency = "EUR", TaxMinor = "12000",
                Lines = [new() { ObligationId = "obl_1", PaymentTermId = "ptm_1", ExpectedVersion = 7 }, new() { ObligationId = "obl_2", AmountMinor = "500" }],
            }));
        // An expected version of 0 is still written, so zero is not treated as unset.
        Assert.Equal("""{"obligation_id":"obl_1","amount_minor":"5000","reason":"goodwill","expected_version":0}""",
            Json.Write(new ApplyCredit { ObligationId = "obl_1", AmountMinor = "5000", Reason = "goodwill", ExpectedVersion = 0 }));

        // The second document is the first with its id rewritten, which is enough to check list
        // order.
        var documents = Json.Read<ListBillingDocumentsResult>($$"""{"items":[{{Document}},{{Document.Replace("bd_1", "bd_2")}}]}""");
        Assert.Equal(["bd_1", "bd_2"], documents.Items.Select(d => d.Id));
        Assert.Equal(("INV-17", "12000", "Acme GmbH"), (documents.Items[0].ExternalReference!.ExternalId, documents.Items[0].TaxMinor, documents.Items[0].CounterpartyName));
        // The second line's missing payment_term_label reads as null, while its amount still comes
        // through.
        Assert.Equal([("Advance", "50000"), (null, "10000")], documents.Items[0].Lines.Select(l => (l.PaymentTermLabel, l.AmountMinor)));

        // Invoice items reuse ObligationTests.Summary with the id swapped, and limit and offset
        // are read as long values beside the items.
        var invoices = Json.Read<ListInvoicesResult>($$"""{"items":[{{ObligationTests.Summary}},{{ObligationTests.Summary.Replace("obl_1", "obl_2")}}],"limit":20,"offset":40}""");
        Assert.Equal(["obl_1", "obl_2"], invoices.Items.Select(i => i.Id));
        Assert.Equal((20L, 40L), (invoices.Limit, invoices.Offset));
        Assert.Equal("Invoices", invoices.Items[1].TypeLabelPlural);

        var invoiceEvent = Json.Read<InvoiceEvent>("""{"id":"ie_1","version":3,"type":"sent","actor":"user_1","occurred_at":"2026-11-01T10:00:00Z","data":{"channel":"email","copies":2}}""");
        // Event data stays raw JSON, so a string and a number are read with GetString and
        // GetInt32.
        Assert.Equal(("sent", "email", 2), (invoiceEvent.Type, invoiceEvent.Data["channel"].GetString(), invoiceEvent.Data["copies"].GetInt32()));

        var obligation = Json.Data("obligation.json");
        // The credit is the obligation fixture with its quoted id replaced; matching the quotes
        // rewrites only the exact value obl_1. The term split of 2000 and 3000 adds up to the
        // applied 5000.
        var credit = Json.Read<CreditApplicationResult>($$"""
            {"application":{"id":"ca_1","direction":"outgoing","credit_id":"obl_9","credit_type":"credit_note","obligation_id":"obl_1","payment_term_id":"ptm_2",
                            "term_split":[{"payment_term_id":"ptm_1","amount_minor":"2000"},{"payment_term_id":"ptm_2","amount_minor":"3000"}],
                            "amount_minor":"5000","currency":"EUR","reason":"goodwill","operation_id":"op_7","created_at":"2026-12-12T09:00:00Z"},
             "credit":{{obligation.Replace("\"obl_1\"", "\"obl_9\"")}},"obligation":{{obligation}},"operation_id":"op_7","event_type":"credit.applied"}
            """);
        // credit_reference is absent from the application, so it reads as null.
        Assert.Equal(("credit_note", null), (credit.Application.CreditType, credit.Application.CreditReference));
        Assert.Equal(["2000", "3000"], credit.Application.TermSplit.Select(t => t.AmountMinor));
        Assert.Equal(("obl_9", "obl_1", "credit.applied"), (credit.Credit.Id, credit.Obligation.Id, credit.EventType));
    }

    [Fact]
    public void Reads_reconciliation_and_stage_listings()
    {
        // The figures agree: 125000 original plus -5000 amendments gives 120000, which splits into
        // 72000 billed and 48000 unbilled, and 120000 less 40000 allocated leaves 80000
        // outstanding.
        var projection = Json.Read<ReconciliationProjection>($$"""
            {"obligation_id":"obl_1","currency":"EUR","original_amount_minor":"125000","amendments_minor":"-5000","amount_minor":"120000","billed_minor":"72000",
             "unbilled_minor":"48000","allocated_minor":"40000","credited_minor":"0","outstanding_minor":"80000","retention_held_minor":"6000",
             "retention_settled_minor":"0","remaining_minor":"80000","unexplained_minor":"0",
             "stages":[{"id":"stg_1","label":"Advance","kind":"payment_term","amount_minor":"60000","allocated_minor":"40000","credited_minor":"0","billing_state":"issued",
                        "invoiced_on":"2026-11-01","document_number":"2026-0017"},
                       {"id":"stg_2","label":"Completion","kind":"payment_term","amount_minor":"60000","allocated_minor":"0","credited_minor":"0","billing_state":"eligible"}],
             "billing_documents":[{{Document}}],
             "external_refs":[{"id":"xr_1","obligation_id":"obl_1","namespace":"erp:sap","external_id":"INV-17","created_at":"2026-11-01T09:00:00Z"}],
             "has_unexplained":false}
            """);
        Assert.Equal(("-5000", "6000", false), (projection.AmendmentsMinor, projection.RetentionHeldMinor, projection.HasUnexplained));
        // The eligible stage has no document number, so it pairs with null.
        Assert.Equal([("issued", "2026-0017"), ("eligible", null)], projection.Stages.Select(s => (s.BillingState, s.DocumentNumber)));
        Assert.Equal("bdl_2", projection.BillingDocuments[0].Lines[1].Id);
        Assert.Equal("INV-17", projection.ExternalRefs[0].ExternalId);

        // The listing mixes paged items with totals, company groups and ageing buckets; the second
        // group carries only oldest_days, to check that its other fields stay null.
        var stages = Json.Read<ListObligationStagesResult>($$"""
            {"items":[{{Stage}},{{Stage.Replace("stg_1", "stg_2")}}],
             "totals":[{"currency":"EUR","billing_state":"issued","stages":2,"companies":1,"amount_minor":"120000","oldest_days_waiting":43,"average_days_waiting":30,
                        "under_7_minor":"0","days_7_to_14_minor":"60000","over_14_minor":"60000"}],
             "limit":50,"offset":100,
             "groups":[{"company":"Acme GmbH","oldest_days":43,"totals":[{"currency":"EUR","amount_minor":"20000"}],"items":[{{Stage}}]},{"oldest_days":2}],
             "ageing":[{"label":"current","count":3},{"label":"31-60","count":1}]}
            """);
        Assert.Equal(["stg_1", "stg_2"], stages.Items!.Select(s => s.Id));
        Assert.Equal((50L, 100L), (stages.Limit, stages.Offset));
        Assert.Equal(("2026-0017", 43L), (stages.Items[0].InvoiceExternalRef, stages.Items[0].DaysWaiting));
        // Assert.Single fails unless exactly one totals row exists, and returns that row for the
        // next check.
        var totals = Assert.Single(stages.Totals!);
        // Of the 120000 in this bucket, 60000 has waited 7 to 14 days and 60000 over 14, with none
        // under 7.
        Assert.Equal((2L, 1L, "60000", "60000"), (totals.Stages, totals.Companies, totals.Days7To14Minor, totals.Over14Minor));
        // The second group has no company, giving null beside its oldest_days of 2.
        Assert.Equal([("Acme GmbH", 43L), (null, 2L)], stages.Groups!.Select(g => (g.Company, g.OldestDays)));
        Assert.Equal(("20000", "Advance"), (stages.Groups[0].Totals![0].AmountMinor, stages.Groups[0].Items![0].Label));
        Assert.Equal([("current", 3L), ("31-60", 1L)], stages.Ageing!.Select(a => (a.Label, a.Count)));
    }
}
