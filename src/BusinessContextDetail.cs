/*
 * Describes one business context as JSON: its identity, type, status and optional value, plus
 * nested lists of financial totals, relationships, child groups, obligations and breadcrumbs. Each
 * property maps to a snake_case key through JsonPropertyName. Members marked required must be set
 * in object initializers, and System.Text.Json also requires their keys to be present when
 * deserializing.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// As a record it compares by value, but the lists and dictionary compare by reference. So two
/// instances read from the same JSON are not equal, and a with copy shares the same collections.
/// </summary>
public sealed record BusinessContextDetail
{
    [JsonPropertyName("id")]
    public required string Id { get; init; }
    [JsonPropertyName("organization_id")]
    public required string OrganizationId { get; init; }
    [JsonPropertyName("type")]
    public required string Type { get; init; }
    [JsonPropertyName("kind")]
    public required string Kind { get; init; }
    [JsonPropertyName("type_label")]
    public required string TypeLabel { get; init; }
    [JsonPropertyName("name")]
    public required string Name { get; init; }
    [JsonPropertyName("reference")]
    public required string Reference { get; init; }
    [JsonPropertyName("external_reference")]
    public required AddExternalRef ExternalReference { get; init; }
    [JsonPropertyName("status")]
    public required string Status { get; init; }
    /// <summary>
    /// When null, value_minor is left out on writing; as a string it is not parsed or range-checked
    /// here.
    /// </summary>
    [JsonPropertyName("value_minor")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ValueMinor { get; init; }
    [JsonPropertyName("currency")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Currency { get; init; }
    [JsonPropertyName("attributes")]
    public required Dictionary<string, System.Text.Json.JsonElement> Attributes { get; init; }
    [JsonPropertyName("created_at")]
    public required string CreatedAt { get; init; }
    [JsonPropertyName("updated_at")]
    public required string UpdatedAt { get; init; }
    [JsonPropertyName("financial_summary")]
    public required List<FinancialTotal> FinancialSummary { get; init; }
    [JsonPropertyName("relationships")]
    public required List<ContextRelationship> Relationships { get; init; }
    [JsonPropertyName("child_groups")]
    public required List<ContextRelationship> ChildGroups { get; init; }
    [JsonPropertyName("obligations")]
    public required List<ContextObligation> Obligations { get; init; }
    [JsonPropertyName("breadcrumbs")]
    public required List<ContextReference> Breadcrumbs { get; init; }
    [JsonPropertyName("limit")]
    public required long Limit { get; init; }
    [JsonPropertyName("offset")]
    public required long Offset { get; init; }
}
