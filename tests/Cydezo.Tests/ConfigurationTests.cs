/*
 * Covers configuration payloads: payment stage templates, schedule templates, obligation terms,
 * payment settings, condition satisfaction and the group import flow. Each check either reads
 * literal JSON and compares chosen fields or writes a request object and compares the exact output
 * text, in which unset optional fields must be left out.
 */
namespace Cydezo.Tests;

public class ConfigurationTests
{
    [Fact]
    public void Reads_and_writes_templates_terms_and_settings()
    {
        // The first template has due_days but no archived flag and the second the reverse, so each
        // missing value reads as null.
        var stageTemplates = Json.Read<GetPaymentStageTemplatesResult>("""
            {"items":[{"key":"advance","label":"Advance","trigger_type":"none","due_rule":"tender_plus_days","due_days":14,"created_at":"2026-01-01T00:00:00Z"},
                      {"key":"handover","label":"Handover","trigger_type":"event","condition_label":"Keys handed over","due_rule":"as_agreed_later","archived":true}]}
            """);
        Assert.Equal([(14L, null), (null, true)], stageTemplates.Items!.Select(t => (t.DueDays, t.Archived)));
        Assert.Equal("Keys handed over", stageTemplates.Items[1].ConditionLabel);
        // Only the four fields set in the initializer appear in the output.
        Assert.Equal("""{"key":"advance","label":"Advance","due_rule":"specific_date","due_date":"2027-01-15"}""",
            Json.Write(new SetPaymentStageTemplate { Key = "advance", Label = "Advance", DueRule = "specific_date", DueDate = "2027-01-15" }));

        // Percentage basis points count hundredths of a percent: the first template's two terms
        // are 5000 each, half and half, and the second template's single term is 10000, the whole
        // amount.
        var scheduleTemplates = Json.Read<GetScheduleTemplatesResult>("""
            {"items":[{"key":"split-50","label":"Half and half","spec":{"conditions":[{"key":"handover","label":"Handover signed?"}],"terms":[
                        {"sequence":1,"percentage_basis_points":5000,"trigger_type":"fixed_date","trigger_date":"2027-01-01","due_rule":"none"},
                        {"sequence":2,"label":"Rest","percentage_basis_points":5000,"trigger_type":"answered_condition","condition_key":"handover","due_rule":"document_issued_plus_days","due_days":30}]}},
                      {"key":"once","label":"Once","spec":{"terms":[{"sequence":1,"percentage_basis_points":10000,"trigger_type":"planned_supply_end","due_rule":"trigger_date"}]}}]}
            """);
        var terms = scheduleTemplates.Items![0].Spec.Terms;
        Assert.Equal([("2027-01-01", null), (null, "handover")], terms.Select(t => (t.TriggerDate, t.ConditionKey)));
        Assert.Equal("Handover signed?", scheduleTemplates.Items[0].Spec.Conditions![0].Label);
        // A spec without conditions reads Conditions as null, not as an empty list.
        Assert.Null(scheduleTemplates.Items[1].Spec.Conditions);

        var obligationTerms = Json.Read<GetObligationTermsResult>("""
            {"items":[{"obligation_type":"invoice","label":"Invoice","plural_label":"Invoices","customized":false},
                      {"obligation_type":"fee","label":"Charge","plural_label":"Charges","customized":true}]}
            """);
        Assert.Equal([("Invoices", false), ("Charges", true)], obligationTerms.Items!.Select(t => (t.PluralLabel, t.Customized)));
        Assert.Equal("""{"obligation_type":"fee","label":"Charge","plural_label":"Charges"}""",
            Json.Write(new SetObligationTerms { ObligationType = "fee", Label = "Charge", PluralLabel = "Charges" }));

        var settings = Json.Read<PaymentSettings>("""{"auto_confirm_matched_payments":true,"updated_at":"2026-12-01T00:00:00Z"}""");
        Assert.Equal((true, "2026-12-01T00:00:00Z"), (settings.AutoConfirmMatchedPayments, settings.UpdatedAt));
        // UpdatedAt is left unset here, so no updated_at key is written.
        Assert.Equal("""{"auto_confirm_matched_payments":false}""", Json.Write(new PaymentSettings { AutoConfirmMatchedPayments = false }));

        Assert.Equal("""{"expected_version":3,"satisfied_on":"2026-12-01","evidence_reference":"doc_9"}""",
            Json.Write(new SatisfyConditionInput { ExpectedVersion = 3, SatisfiedOn = "2026-12-01", EvidenceReference = "doc_9" }));
    }

    [Fact]
    public void Writes_a_group_import_batch_and_reads_its_reviews()
    {
        // Import drafts use camelCase keys and keep the amount as a decimal string with a point,
        // 720.00, unlike the minor-unit strings elsewhere; stages and conditions are empty
        // strings.
        const string draft = """
            {"sourceId":"row-2","sourceReference":"A2","debtorName":"Acme GmbH","debtorEmail":"ap@acme.example","amount":"720.00","currency":"EUR","deadline":"2026-12-01","description":"Fit-out","stages":"","conditions":""}
            """;
        var batch = new GroupImportBatch
        {
            CompanyId = "org_1",
            Items =
            [
                new() { ExternalNamespace = "import", ExternalId = "row-1", InvoiceNumber = "17", RecipientName = "Acme GmbH", RecipientEmail = "ap@acme.example",
                        Description = "Structure", AmountMinor = "60000", Currency = "EUR", DueDate = "2026-12-01" },
            ],
            Drafts = [Json.Read<GroupImportDraft>(draft)],
            SingleStage = false,
        };
        // The draft is read and then written back inside the batch, and must come out identical to
        // its source text, so its key names, key order and empty strings all survive the round
        // trip.
        Assert.Equal($$"""{"company_id":"org_1","items":[{"external_namespace":"import","external_id":"row-1","invoice_number":"17","recipient_name":"Acme GmbH","recipient_email":"ap@acme.example","description":"Structure","amount_minor":"60000","currency":"EUR","due_date":"2026-12-01"}],"drafts":[{{draft}}],"single_stage":false}""",
            Json.Write(batch));

        // Mapping values are either a plain column name or an object with a scale, so they are
        // read as raw JSON; the space in } } keeps the two closing braces from being taken as the
        // end of a $$ interpolation.
        var table = Json.Read<GroupTableReview>($$"""{"headers":["Name","Email","Amount"],"mapping":{"debtorName":"Name","amount":{"column":"Amount","scale":2} },"drafts":[{{draft}},{{draft}}]}""");
        Assert.Equal(["Name", "Email", "Amount"], table.Headers);
        Assert.Equal(2, table.Mapping["amount"].GetProperty("scale").GetInt32());
        Assert.Equal(("Acme GmbH", "720.00"), (table.Drafts[1].DebtorName, table.Drafts[1].Amount));

        // The review itself uses snake_case source_id, while the nested draft keeps its camelCase
        // keys.
        var pdf = Json.Read<GroupPDFReview>($$"""{"text":"Invoice 17 ...","source_id":"file-1","draft":{{draft}}}""");
        Assert.Equal(("file-1", "A2"), (pdf.SourceId, pdf.Draft.SourceReference));

        var result = Json.Read<ImportResult>("""
            {"profile":"table","accepted":false,"can_accept":true,"message":"1 row needs review",
             "rows":[{"row":1,"status":"registered","obligation_id":"obl_5"},{"row":2,"status":"invalid","code":"missing_email","message":"Email is required"}]}
            """);
        Assert.Equal((false, true), (result.Accepted, result.CanAccept));
        // A registered row carries an obligation id and no code, an invalid row the reverse.
        Assert.Equal([("obl_5", null), (null, "missing_email")], result.Rows.Select(r => (r.ObligationId, r.Code)));
    }
}
