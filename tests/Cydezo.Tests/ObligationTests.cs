/*
 * Reads the shared obligation.json sample and inline JSON into the obligation records, asserting
 * field by field that the snake_case keys land on the right members. Money comes back as decimal
 * strings in minor units, while versions, counts and percents come back as numbers, and absent
 * optional keys must read as null. The same sample is read as both ObligationDetail and
 * FinancialObligation, so it has to fit both shapes.
 */
namespace Cydezo.Tests;

public class ObligationTests
{
    /// <summary>
    /// A list row that carries payable and due amounts beside the totals. The sample is consistent:
    /// 120000 total minus 40000 allocated and 0 credited equals the 80000 payable. It has no
    /// display_status key, which the test uses to show that member reads as null.
    /// </summary>
    internal const string Summary = """
        {"id":"obl_1","organization_id":"org_1","reference":"RF17","obligation_type":"invoice","organization_role":"creditor","label":"Invoice 17","counterparty_name":"Acme GmbH",
         "amount_minor":"120000","allocated_minor":"40000","credited_minor":"0","payable_minor":"80000","due_minor":"20000","currency":"EUR","deadline":"2026-12-31T23:59:59Z",
         "status":"open","awaiting_confirmation":true,"version":7,"type_label":"Invoice","type_label_plural":"Invoices"}
        """;

    [Fact]
    public void Reads_obligation_detail_and_the_obligation_views()
    {
        // Json.Data reads from a data folder beside the test assembly, so obligation.json must be
        // present there when the tests run.
        var detail = Json.Read<ObligationDetail>(Json.Data("obligation.json"));
        Assert.Equal(("obl_1", "120000", 7L), (detail.Id, detail.AmountMinor, detail.Version));
        Assert.Equal(("erp:sap", "INV-17", "invoice"), (detail.ExternalReference.Namespace, detail.ExternalReference.ExternalId, detail.ExternalReference.Role));
        Assert.Equal(("org_2", "Acme GmbH", "ap@acme.example"), (detail.Debtor.OrganizationId, detail.Debtor.Name, detail.Debtor.Email));
        Assert.Equal("Builder Ltd", detail.Creditor.Name);
        Assert.Null(detail.Creditor.Email);
        Assert.Equal("PRJ-1", detail.BusinessContext.Reference);
        Assert.Equal(("cnd_1", "handover", "satisfied", 3L, "2026-12-01"), (detail.Condition.Id, detail.Condition.Key, detail.Condition.Status, detail.Condition.Version, detail.Condition.SatisfiedOn));
        Assert.Equal(["satisfied", "pending"], detail.Conditions.Select(c => c.Status));
        Assert.Null(detail.Conditions[1].Key);
        Assert.Equal((5000L, "lin_1"), (detail.PaymentTerms[0].PercentageBasisPoints, detail.PaymentTerms[0].LineItemId));
        Assert.Equal(("60000", "cnd_1", 30L), (detail.PaymentTerms[1].FixedAmountMinor, detail.PaymentTerms[1].ConditionId, detail.PaymentTerms[1].DueDays));
        // The second context reads as null for AttributedMinor, so the member is nullable rather
        // than defaulted.
        Assert.Equal(["120000", null], detail.Contexts.Select(c => c.AttributedMinor));
        Assert.Equal(["12000", "8000"], detail.Taxes[0].Parts!.Select(p => p.AmountMinor));
        Assert.Equal(["Structure", "Finishing"], detail.LineItems.Select(l => l.Label));
        Assert.Equal(("-5000", "discount"), (detail.Amendments[0].AmountMinor, detail.Amendments[0].Reason));
        Assert.Equal(("Partly paid", 33L, "Tower"), (detail.Presentation.StatusLabel, detail.Presentation.PaidPercent, detail.Presentation.Breadcrumbs[0].Name));
        Assert.Equal(["report_payment", "message"], detail.Presentation.PayerActions!);
        Assert.Equal(2, detail.Events[1].Data["terms"].GetInt32());
        Assert.Equal("125000", detail.OriginalAmountMinor);

        // Reading the identical text as FinancialObligation shows that this record accepts the
        // same keys and exposes the debtor, condition and line items through its own members.
        var obligation = Json.Read<FinancialObligation>(Json.Data("obligation.json"));
        Assert.Equal(("Acme GmbH", "handover", "Finishing"), (obligation.Debtor.Name, obligation.Condition.Key, obligation.LineItems![1].Label));
        Assert.False(obligation.LinkRevoked);

        // Strips the expected_payment_date entry together with its trailing comma so the JSON
        // stays valid. The match depends on the file's exact spacing: if it stopped matching, the
        // text would be unchanged and the null assertions below would fail.
        var undated = Json.Data("obligation.json").Replace("\"expected_payment_date\": \"2026-12-20\",", "");
        Assert.Null(Json.Read<ObligationDetail>(undated).ExpectedPaymentDate);
        Assert.Null(Json.Read<FinancialObligation>(undated).ExpectedPaymentDate);

        var summary = Json.Read<ObligationSummary>(Summary);
        Assert.Equal(("Acme GmbH", "80000", 7L, true), (summary.CounterpartyName, summary.PayableMinor, summary.Version, summary.AwaitingConfirmation));
        Assert.Null(summary.DisplayStatus);

        // Reuses the context obligation sample defined in ContextTests, so edits there change what
        // this assertion sees.
        var linked = Json.Read<ContextObligation>(ContextTests.ContextObligationJson);
        Assert.Equal(("ctx_1", true, "Acme GmbH", "60000", "2026-12-31"), (linked.ContextId, linked.Direct, linked.CounterpartyName, linked.RemainingMinor, linked.CurrentDueDate));

        var stats = Json.Read<ObligationListStats>("""{"open":12,"due":3,"waiting":4}""");
        Assert.Equal((12L, 3L, 4L), (stats.Open, stats.Due, stats.Waiting));
    }

    [Fact]
    public void Reads_claims_observations_allocations_and_documents()
    {
        var detail = Json.Read<ObligationDetail>(Json.Data("obligation.json"));

        // Assert.Single fails unless the collection holds exactly one item, and it returns that
        // item. The sample must therefore keep a single claim, and the same holds for the
        // observations, allocations and documents below.
        var claim = Assert.Single(detail.Claims);
        Assert.Equal(("40000", "bank_transfer", true), (claim.AmountMinor, claim.PaymentMethod, claim.CanWithdraw));
        Assert.Equal(["pay_1", "pay_2"], claim.MatchingPayments!.Select(p => p.Id));
        Assert.Equal(["amount", "reference"], claim.MatchingPayments[0].MatchReasons);
        Assert.Equal("100", claim.MatchingPayments[1].UnallocatedMinor);
        Assert.Equal([("ptm_1", "30000"), ("ptm_2", "10000")], claim.TermSplit!.Select(t => (t.PaymentTermId, t.AmountMinor)));
        // Details holds raw JsonElement values, so reading the note needs GetString.
        Assert.Equal("paid in two parts", claim.Details["note"].GetString());
        Assert.Null(claim.Resolution);

        var observation = Assert.Single(detail.Observations);
        Assert.Equal(("tx_9", "40000", "matched", false, true), (observation.ExternalId, observation.AmountMinor, observation.MatchStatus, observation.Accepted, observation.CanAccept));

        var allocation = Assert.Single(detail.Allocations);
        Assert.Equal(("40000", "pay_0", "2026-11-20T08:00:00Z"), (allocation.AmountMinor, allocation.PaymentId, allocation.AcceptedAt));
        Assert.Equal(["r1.pdf", "r2.pdf"], allocation.Receipts!.Select(r => r.Filename));
        Assert.Equal("ptm_1", allocation.TermSplit![0].PaymentTermId);

        var document = Assert.Single(detail.Documents);
        Assert.Equal(("receipt.pdf", 2048L, "bank_evidence", "clm_1"), (document.Filename, document.SizeBytes, document.Kind, document.ClaimId));
        Assert.Null(document.PaymentTermId);
    }
}
