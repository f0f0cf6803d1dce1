/*
 * Checks two parts of the error path. An error envelope read from JSON supplies the code for a
 * CydezoException, whose message names that code and the HTTP status. Strict reading throws on
 * malformed records.
 */
namespace Cydezo.Tests;

public class ErrorTests
{
    [Fact]
    public void Error_envelope_becomes_a_CydezoException_with_code_status_and_idempotency_key()
    {
        var error = Json.Read<Error>("""{"error":{"code":"version_conflict","message":"The obligation changed since it was read."}}""");
        Assert.Equal("The obligation changed since it was read.", error.ErrorValue.Message);

        // The status and idempotency key are passed separately from the code read out of the
        // envelope. The expected message below shows the key is kept on the exception but left out
        // of its text.
        var exception = new CydezoException(error.ErrorValue.Code, 409, "idem-1");
        Assert.Equal(("version_conflict", 409, "idem-1"), (exception.Code, exception.Status, exception.IdempotencyKey));
        Assert.Equal("CYDEZO request failed (version_conflict, HTTP 409).", exception.Message);
    }

    [Theory]
    [InlineData(typeof(Error), """{"error":{"code":"internal"}}""")]
    [InlineData(typeof(PaymentRefund), """{"id":"rfd_1","amount_minor":"3000","currency":"EUR","refunded_on":"2026-12-11","note":null,"created_at":"2026-12-11T08:00:00Z"}""")]
    [InlineData(typeof(ListPaymentMatchesResult), "{}")]
    [InlineData(typeof(ObligationListStats), """{"open":1,"due":0}""")]
    [InlineData(typeof(SourceFact), """{"id":"sf_1","runId":"run_1","eventType":"e","occurredAt":"t","payload":{},"contentHash":"h","properties":{},"workflowState":"archived","receivedAt":"t"}""")]
    public void Reading_rejects_a_missing_required_key_or_an_unknown_workflow_state(Type record, string json)
    {
        // The Type overload lets one theory cover several records. Each sample either lacks a key
        // its record requires or, for SourceFact, carries the workflow state "archived", and
        // either case must throw rather than yield defaults.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize(json, record));
    }
}
