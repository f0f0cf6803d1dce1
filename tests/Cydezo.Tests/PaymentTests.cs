/*
 * Exercises the payment records in both directions. Request types are serialized and compared with
 * exact JSON strings, so member order, key names and left-out unset members all matter, while
 * response types are read from inline samples. The allocation sample is embedded in the payment
 * sample, which in turn is embedded with obligation.json in an allocation result, so one change to
 * a constant ripples through several assertions. Optional keys are dropped from later items in
 * each list to show they read as null.
 */
namespace Cydezo.Tests;

public class PaymentTests
{
    /// <summary>
    /// An allocation splitting 40000 over two terms as 30000 + 10000. It is interpolated into
    /// Payment and into the allocation result below.
    /// </summary>
    private const string Allocation = """
        {"id":"pal_1","payment_id":"pay_1","obligation_id":"obl_1","obligation_label":"Invoice 17","counterparty_name":"Acme GmbH","payment_term_id":"ptm_1",
         "term_split":[{"payment_term_id":"ptm_1","amount_minor":"30000"},{"payment_term_id":"ptm_2","amount_minor":"10000"}],
         "amount_minor":"40000","currency":"EUR","reason":"bank match","evidence_reference":"ev_1","operation_id":"op_1","created_at":"2026-12-10T12:00:00Z"}
        """;

    /// <summary>
    /// The $$ prefix makes single braces literal JSON and lets only double braces interpolate,
    /// which is how Allocation is placed into the allocations array. The amounts agree: 50000
    /// received, 40000 allocated and 5000 refunded leave 5000 remaining, and the two refunds add up
    /// as 3000 + 2000.
    /// </summary>
    private const string Payment = $$"""
        {"id":"pay_1","organization_id":"org_1","external_reference":{"namespace":"bank","external_id":"tx_9"},"direction":"incoming",
         "amount_minor":"50000","allocated_minor":"40000","refunded_minor":"5000","remaining_minor":"5000","currency":"EUR","payment_date":"2026-12-09",
         "source":"bank","reference":"INV-17","evidence_reference":"ev_1","status":"confirmed","created_at":"2026-12-09T10:00:00Z","updated_at":"2026-12-10T12:00:00Z",
         "actions":["refund","allocate"],
         "refunds":[{"id":"rfd_1","amount_minor":"3000","currency":"EUR","refunded_on":"2026-12-11","reference":"R-1","note":null,"created_at":"2026-12-11T08:00:00Z"},
                    {"id":"rfd_2","amount_minor":"2000","currency":"EUR","refunded_on":"2026-12-12","reference":null,"note":"rest","created_at":"2026-12-12T08:00:00Z"}],
         "allocations":[{{Allocation}}]}
        """;

    [Fact]
    public void Records_allocates_and_refunds_payments()
    {
        // System.Text.Json's default options write null members. The absence of any other keys
        // here therefore shows that the request types themselves leave unset members out, and the
        // amounts stay strings.
        Assert.Equal("""{"external_reference":{"namespace":"bank","external_id":"tx_9"},"direction":"incoming","amount_minor":"50000","currency":"EUR","payment_date":"2026-12-09","source":"bank"}""",
            Json.Write(new RecordPayment
            {
                ExternalReference = new() { Namespace = "bank", ExternalId = "tx_9" },
                Direction = "incoming", AmountMinor = "50000", Currency = "EUR", PaymentDate = "2026-12-09", Source = "bank",
            }));
        // ExpectedVersion is written as a JSON number, unlike the string amounts, and the term
        // split keeps its list order.
        Assert.Equal("""{"obligation_id":"obl_1","expected_version":7,"term_split":[{"payment_term_id":"ptm_1","amount_minor":"30000"},{"payment_term_id":"ptm_2","amount_minor":"10000"}]}""",
            Json.Write(new AllocatePayment
            {
                ObligationId = "obl_1", ExpectedVersion = 7,
                TermSplit = [new() { PaymentTermId = "ptm_1", AmountMinor = "30000" }, new() { PaymentTermId = "ptm_2", AmountMinor = "10000" }],
            }));
        Assert.Equal("""{"amount_minor":"3000","refunded_on":"2026-12-11"}""", Json.Write(new RecordRefund { AmountMinor = "3000", RefundedOn = "2026-12-11" }));
        Assert.Equal("""{"treatment":"credit"}""", Json.Write(new SetPaymentRemainderRequest { Treatment = "credit" }));
        Assert.Equal("""{"purpose":"Invoice 17","term_split":[{"payment_term_id":"ptm_1","amount_minor":"60000"}]}""",
            Json.Write(new PaymentPlanRequest { Purpose = "Invoice 17", TermSplit = [new() { PaymentTermId = "ptm_1", AmountMinor = "60000" }] }));

        var payment = Json.Read<Payment>(Payment);
        Assert.Equal(("tx_9", "5000", "confirmed"), (payment.ExternalReference.ExternalId, payment.RemainingMinor, payment.Status));
        // Each of the two refunds carries one of reference or note as null, showing that both are
        // nullable.
        Assert.Equal([("R-1", null), (null, "rest")], payment.Refunds!.Select(r => (r.Reference, r.Note)));
        Assert.Equal(["30000", "10000"], payment.Allocations![0].TermSplit!.Select(t => t.AmountMinor));

        // Builds the response by splicing three whole documents into one object, so
        // obligation.json must be a single JSON object for the result to parse.
        var result = Json.Read<PaymentAllocationResult>($$"""
            {"payment":{{Payment}},"allocation":{{Allocation}},"obligation":{{Json.Data("obligation.json")}},"operation_id":"op_1","event_type":"payment.allocated"}
            """);
        Assert.Equal(("Invoice 17", "Acme GmbH", "payment.allocated"), (result.Allocation.ObligationLabel, result.Obligation.Debtor.Name, result.EventType));

        // The second item leaves out counterparty_name, unallocated_minor and has_unallocated, and
        // reading must still succeed. The first item's applied_percent of 80 matches 40000
        // allocated out of 50000.
        var list = Json.Read<ListPaymentsResult>("""
            {"items":[{"id":"pay_1","counterparty_name":"Acme GmbH","direction":"incoming","amount_minor":"50000","allocated_minor":"40000","unallocated_minor":"5000",
                       "has_unallocated":true,"currency":"EUR","payment_date":"2026-12-09","reference":"INV-17","status":"confirmed","applied_percent":80},
                      {"id":"pay_2","direction":"outgoing","amount_minor":"900","allocated_minor":"900","currency":"USD","payment_date":"2026-12-01","reference":"PO-3","status":"confirmed","applied_percent":100}],
             "limit":25,"offset":0,
             "summary":{"unapplied":[{"currency":"EUR","amount_minor":"5000"}],"received":[{"currency":"EUR","amount_minor":"50000"},{"currency":"USD","amount_minor":"0"}],"unapplied_count":1,"received_count":2}}
            """);
        Assert.Equal([80L, 100L], list.Items.Select(p => p.AppliedPercent));
        Assert.Equal((true, null), (list.Items[0].HasUnallocated, list.Items[1].CounterpartyName));
        // Summary is nullable and read with !. The received list keeps a zero USD total as an
        // entry of its own.
        Assert.Equal(("5000", 2L), (list.Summary!.Unapplied[0].AmountMinor, list.Summary.ReceivedCount));

        // Two plan lines of 60000 each: the first leaves 60000 of the 120000 and the second leaves
        // 0. Only the first line names a line item.
        var plan = Json.Read<PaymentPlan>("""
            {"purpose":"Invoice 17","amount_minor":"120000","currency":"EUR","obligation_remaining_after_minor":"80000","term_split":[
              {"payment_term_id":"ptm_1","label":"Advance","sequence":1,"line_item_id":"lin_1","line_item_label":"Structure","amount_minor":"60000","remaining_after_minor":"60000","amount_major":"600.00","settles_stage":true},
              {"payment_term_id":"ptm_2","label":"Completion","sequence":2,"amount_minor":"60000","remaining_after_minor":"0","amount_major":"600.00","settles_stage":false}]}
            """);
        Assert.Equal([("lin_1", "60000"), (null, "0")], plan.TermSplit.Select(l => (l.LineItemId, l.RemainingAfterMinor)));

        // The second candidate has no matching_claim or suggested_term_label and an empty
        // match_reasons array, covering the sparse case.
        var candidates = Json.Read<ListPaymentAllocationCandidatesResult>("""
            {"items":[{"id":"obl_1","label":"Invoice 17","counterparty_name":"Acme GmbH","organization_role":"creditor","amount_minor":"120000","currency":"EUR","status":"open",
                       "version":7,"remaining_minor":"80000","suggested_amount_minor":"40000","suggested_amount":"400.00","suggested_term_label":"Advance","match_reasons":["reference"],
                       "matching_claim":{"id":"clm_1","payment_date":"2026-12-09","amount_minor":"40000","unconfirmed_minor":"40000","payment_method":"bank_transfer",
                                         "payment_method_other":"","transaction_reference":"TX-1","match_reasons":["amount"]}},
                      {"id":"obl_2","label":"Invoice 18","counterparty_name":"Acme GmbH","organization_role":"creditor","amount_minor":"500","currency":"EUR","status":"open",
                       "version":1,"remaining_minor":"500","suggested_amount_minor":"500","suggested_amount":"5.00","match_reasons":[]}],
             "limit":10,"offset":0}
            """);
        // MatchingClaim is nullable; the ! reads the claim that only the first candidate carries.
        Assert.Equal(("40000", "TX-1"), (candidates.Items[0].MatchingClaim!.UnconfirmedMinor, candidates.Items[0].MatchingClaim!.TransactionReference));
        Assert.Null(candidates.Items[1].MatchingClaim);
    }

    [Fact]
    public void Reads_matches_and_suggestions_and_writes_confirmations()
    {
        // The second match has no claim_id, which the assertion below expects to read as null.
        var matches = Json.Read<ListPaymentMatchesResult>("""
            {"items":[{"payment_id":"pay_1","obligation_id":"obl_1","obligation_version":7,"claim_id":"clm_1","amount_minor":"40000","currency":"EUR","matched_by":"user_1",
                       "obligation_label":"Invoice 17","counterparty_name":"Acme GmbH","payment_reference":"TX-1","payment_date":"2026-12-09","obligation_payment_reference":"RF17"},
                      {"payment_id":"pay_2","obligation_id":"obl_2","obligation_version":1,"amount_minor":"500","currency":"EUR","matched_by":"rule",
                       "obligation_label":"Invoice 18","counterparty_name":"Acme GmbH","payment_reference":"TX-2","payment_date":"2026-12-08","obligation_payment_reference":"RF18"}]}
            """);
        Assert.Equal([(7L, "clm_1"), (1L, null)], matches.Items.Select(m => (m.ObligationVersion, m.ClaimId)));

        // The second suggestion omits payment_term_id and payment_counterparty_name. Its
        // payment_amount_minor of 700 differs from its 500 amount, so the two amounts are kept as
        // separate members.
        var suggestions = Json.Read<ListPaymentSuggestionsResult>("""
            {"items":[{"payment_id":"pay_3","obligation_id":"obl_1","obligation_version":7,"payment_term_id":"ptm_2","amount_minor":"10000","currency":"EUR","tier":"strong",
                       "confidence":"high","reasons":["amount","reference"],"obligation_label":"Invoice 17","counterparty_name":"Acme GmbH","payment_reference":"TX-3",
                       "payment_date":"2026-12-11","payment_amount_minor":"10000","payment_counterparty_name":"ACME"},
                      {"payment_id":"pay_4","obligation_id":"obl_2","obligation_version":1,"amount_minor":"500","currency":"EUR","tier":"weak","confidence":"low",
                       "reasons":["date"],"obligation_label":"Invoice 18","counterparty_name":"Acme GmbH","payment_reference":"TX-4","payment_date":"2026-12-12","payment_amount_minor":"700"}]}
            """);
        Assert.Equal([("strong", "ptm_2"), ("weak", null)], suggestions.Items.Select(s => (s.Tier, s.PaymentTermId)));
        Assert.Equal(["amount", "reference"], suggestions.Items[0].Reasons);

        // One text is read as both confirm-result types, so the two records must share this shape.
        // Message is present only on the failed entry.
        const string results = """
            {"results":[{"payment_id":"pay_1","obligation_id":"obl_1","status":"confirmed"},{"payment_id":"pay_2","obligation_id":"obl_2","status":"failed","message":"version_conflict"}]}
            """;
        Assert.Equal(["confirmed", "failed"], Json.Read<ConfirmPaymentMatchesResult>(results).Results.Select(r => r.Status));
        Assert.Equal("version_conflict", Json.Read<ConfirmPaymentSuggestionsResult>(results).Results[1].Message);
        Assert.Equal("dismissed", Json.Read<DismissPaymentSuggestionResult>("""{"status":"dismissed"}""").Status);

        // The second confirmation has no ClaimId, and the written form below simply omits claim_id
        // for it.
        List<MatchConfirmation> confirmations = [new() { PaymentId = "pay_1", ObligationId = "obl_1", ClaimId = "clm_1" }, new() { PaymentId = "pay_3", ObligationId = "obl_1" }];
        const string written = """[{"payment_id":"pay_1","obligation_id":"obl_1","claim_id":"clm_1"},{"payment_id":"pay_3","obligation_id":"obl_1"}]""";
        // Matches and suggestions serialize the same confirmation list, differing only in the
        // wrapper key.
        Assert.Equal($$"""{"matches":{{written}}}""", Json.Write(new ConfirmPaymentMatchesRequest { Matches = confirmations }));
        Assert.Equal($$"""{"suggestions":{{written}}}""", Json.Write(new ConfirmPaymentSuggestionsRequest { Suggestions = confirmations }));
    }
}
