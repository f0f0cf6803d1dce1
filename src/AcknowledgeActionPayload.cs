/*
 * Empty payload record, so serializing it yields a JSON object with no properties.
 */
using System.Net.Http;
using System.Text.Json.Serialization;

#nullable enable

namespace Cydezo
{
    public sealed record AcknowledgeActionPayload
    {
    }
}

#nullable restore
