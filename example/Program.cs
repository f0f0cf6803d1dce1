/*
 * Walks through four uses of the library in turn: checking a webhook signature, serializing an
 * action, reading a list response and turning an error envelope into an exception. Each section
 * builds its own input inline, so the sections share no state, and all output goes to the console.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Cydezo;

// 1. Webhook check: sign a delivery as the service does, then verify it.
var secret = "whsec_example";
var body = Encoding.UTF8.GetBytes("{\"id\":\"evt_1\",\"type\":\"obligation.paid\"}");
var timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
// The MAC is HMAC-SHA256 keyed by the UTF-8 secret over the timestamp, a dot and then the raw body
// bytes, so the body is signed as bytes rather than as re-encoded text.
var mac = HMACSHA256.HashData(
    Encoding.UTF8.GetBytes(secret),
    Encoding.UTF8.GetBytes(timestamp + ".").Concat(body).ToArray()
);
// The header carries the signing time as t and the MAC as lowercase hex under v1, joined by a
// comma.
var header = $"t={timestamp},v1={Convert.ToHexStringLower(mac)}";
Console.WriteLine(Webhooks.Verify(body, header, secret));
// Same header and secret, but a body other than the one the MAC was computed over, so the two
// printed results contrast a matching and a non-matching body.
Console.WriteLine(Webhooks.Verify(Encoding.UTF8.GetBytes("{\"id\":\"evt_2\"}"), header, secret));

// 2. Action: report a payment split over two terms, held as ActionInput.
ActionInput action = new ReportPaymentAction
{
    ExpectedVersion = 3,
    Payload = new ReportPaymentActionPayload
    {
        Date = "2026-12-01",
        AmountMinor = "15000",
        TermSplit =
        [
            new PaymentAllocationTermSplitItem { PaymentTermId = "ptm_1", AmountMinor = "10000" },
            new PaymentAllocationTermSplitItem { PaymentTermId = "ptm_2", AmountMinor = "5000" },
        ],
    },
};
// The variable is typed ActionInput, so the generic call serializes by that type; the term split
// of 10000 and 5000 adds up to the 15000 reported.
Console.WriteLine(JsonSerializer.Serialize(action));

// 3. Response: read the service's list of payment matches.
var matches = JsonSerializer.Deserialize<ListPaymentMatchesResult>("""
{"items":[
 {"payment_id":"pay_1","obligation_id":"obl_1","obligation_version":4,"amount_minor":"10000","currency":"EUR","matched_by":"user_1","obligation_label":"Invoice 17","counterparty_name":"Acme","payment_reference":"TX-1","payment_date":"2026-12-01","obligation_payment_reference":"RF17"},
 {"payment_id":"pay_2","obligation_id":"obl_2","obligation_version":2,"amount_minor":"2500","currency":"EUR","matched_by":"rule","obligation_label":"Invoice 18","counterparty_name":"Beta","payment_reference":"TX-2","payment_date":"2026-12-02","obligation_payment_reference":"RF18"}
]}
""")!;
foreach (var match in matches.Items)
{
    Console.WriteLine($"{match.PaymentId} -> {match.ObligationId}: {match.AmountMinor} {match.Currency}");
}

// 4. Error: read the error envelope and raise it as a CydezoException.
var error = JsonSerializer.Deserialize<Error>(
    """{"error":{"code":"version_conflict","message":"The obligation changed since it was read."}}"""
)!;
Console.WriteLine(new CydezoException(error.ErrorValue.Code, 409).Message);
