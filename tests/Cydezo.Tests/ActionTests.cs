/*
 * Checks that every action type serializes to an exact JSON string holding its action name,
 * expected version and payload. Each case pairs an action with its expected text, and the loop
 * serializes it twice, once by its runtime type and once through Json.Write, so both paths must
 * agree character for character.
 */
namespace Cydezo.Tests;

public class ActionTests
{
    /// <summary>
    /// No initializer sets the action name, so the expected strings pin the name each action type
    /// writes on its own.
    /// </summary>
    [Fact]
    public void Each_action_writes_its_fixed_name_version_and_payload_also_through_ActionInput()
    {
        (ActionInput Action, string Expected)[] cases =
        [
            (new AcknowledgeAction { ExpectedVersion = 0, Payload = new() },
                """{"action":"acknowledge","expected_version":0,"payload":{}}"""),
            (new ExpectedPaymentAction { ExpectedVersion = 2, Payload = new() { Date = "2026-12-20" } },
                """{"action":"expected_payment","expected_version":2,"payload":{"date":"2026-12-20"}}"""),
            (new MessageAction { ExpectedVersion = 3, Payload = new() { Body = "Paid today" } },
                """{"action":"message","expected_version":3,"payload":{"body":"Paid today"}}"""),
            (new ReportPaymentAction
                {
                    ExpectedVersion = 4,
                    Payload = new()
                    {
                        Date = "2026-12-09",
                        AmountMinor = "40000",
                        Currency = "EUR",
                        TermSplit = [new() { PaymentTermId = "ptm_1", AmountMinor = "30000" }, new() { PaymentTermId = "ptm_2", AmountMinor = "10000" }],
                    },
                },
                """{"action":"report_payment","expected_version":4,"payload":{"date":"2026-12-09","amount_minor":"40000","currency":"EUR","term_split":[{"payment_term_id":"ptm_1","amount_minor":"30000"},{"payment_term_id":"ptm_2","amount_minor":"10000"}]}}"""),
            (new RevokeLinkAction { ExpectedVersion = 5, Payload = new() },
                """{"action":"revoke_link","expected_version":5,"payload":{}}"""),
            (new SentAction { ExpectedVersion = 6, Payload = new() { DeliveryReference = "DHL-1" } },
                """{"action":"sent","expected_version":6,"payload":{"delivery_reference":"DHL-1"}}"""),
            (new ObservationAction
                {
                    ExpectedVersion = 7,
                    Payload = new()
                    {
                        Source = "bank", ExternalId = "tx_9", Reference = "INV-17", AmountMinor = "40000",
                        Currency = "EUR", Date = "2026-12-09", EvidenceId = "ev_1", ClaimId = "clm_1",
                    },
                },
                """{"action":"observation","expected_version":7,"payload":{"source":"bank","external_id":"tx_9","reference":"INV-17","amount_minor":"40000","currency":"EUR","date":"2026-12-09","claim_id":"clm_1","evidence_id":"ev_1"}}"""),
            (new AcceptObservationAction { ExpectedVersion = 8, Payload = new() { ObservationId = "obs_1", Reason = "matches" } },
                """{"action":"accept_observation","expected_version":8,"payload":{"observation_id":"obs_1","reason":"matches"}}"""),
            (new RejectPaymentClaimAction { ExpectedVersion = 9, Payload = new() { ClaimId = "clm_1" } },
                """{"action":"reject_payment_claim","expected_version":9,"payload":{"claim_id":"clm_1"}}"""),
            (new ConfirmPaymentClaimAction { ExpectedVersion = 10, Payload = new() { ClaimId = "clm_1", Note = "seen" } },
                """{"action":"confirm_payment_claim","expected_version":10,"payload":{"claim_id":"clm_1","note":"seen"}}"""),
        ];

        // The observation case sets EvidenceId before ClaimId yet expects claim_id before
        // evidence_id, so output order does not follow the initializer; empty payloads must still
        // write {} and a version of 0 must still be written.
        foreach (var (action, expected) in cases)
        {
            // Passing GetType() makes the serializer use the concrete action type rather than the
            // ActionInput element type of the tuple.
            Assert.Equal(expected, JsonSerializer.Serialize(action, action.GetType()));
            // Here the value goes in through a variable typed ActionInput, and it must give the
            // same text, action name included.
            Assert.Equal(expected, Json.Write(action));
        }
    }
}
