using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>The debtor or the creditor of an obligation.</summary>
public sealed record Party
{
    /// <summary>Organization identifier, when the party is a known organization.</summary>
    [JsonPropertyName("organization_id")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? OrganizationId { get; init; }

    /// <summary>Display name.</summary>
    [JsonPropertyName("name")]
    public required string Name { get; init; }

    /// <summary>Contact email, when known.</summary>
    [JsonPropertyName("email")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Email { get; init; }
}
