using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cydezo;

/// <summary>
/// Fila TABLE revisada: mapeo de columnas (conserva referencias) y borradores validados.
/// </summary>
public sealed record GroupTableReview
{
    /// <summary>
    /// In System.Text.Json a required member makes deserialization throw when its JSON property is
    /// absent; this holds for every required member in these records.
    /// </summary>
    [JsonPropertyName("headers")] public required List<string> Headers { get; init; }
    /// <summary>
    /// Values stay as raw JsonElement, so a mapping entry of any JSON shape is kept as received
    /// instead of being forced into one type.
    /// </summary>
    [JsonPropertyName("mapping")] public required Dictionary<string, JsonElement> Mapping { get; init; }
    [JsonPropertyName("drafts")] public required List<GroupImportDraft> Drafts { get; init; }
}

/// <summary>
/// Fila RAW_PDF revisada: texto de origen y su borrador.
/// </summary>
public sealed record GroupPDFReview
{
    [JsonPropertyName("text")] public required string Text { get; init; }
    [JsonPropertyName("source_id")] public required string SourceId { get; init; }
    [JsonPropertyName("draft")] public required GroupImportDraft Draft { get; init; }
}

/// <summary>
/// Lote de importación de obligaciones (build_group_import_batch).
///
/// - <see cref="Items"/> valida en servidor; <see cref="Drafts"/> no (revisión producto+contador).
/// - <see cref="Namespace"/>: idempotencia determinista. Null aquí = responsabilidad de la aplicación.
/// - <see cref="SingleStage"/>: null no se envía y se usa el valor por defecto.
/// </summary>
public sealed record GroupImportBatch
{
    [JsonPropertyName("company_id")] public required string CompanyId { get; init; }

    /// <summary>
    /// Always serialized because it has no ignore condition, unlike the optional members below.
    /// </summary>
    [JsonPropertyName("items")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<CreateInvoice>? Items { get; init; }

    /// <summary>
    /// A null list leaves "drafts" out of the request entirely, while an empty list is still sent
    /// as [].
    /// </summary>
    [JsonPropertyName("drafts")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<GroupImportDraft>? Drafts { get; init; }

    [JsonPropertyName("namespace")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Namespace { get; init; }

    /// <summary>
    /// Only null is omitted; false is sent explicitly and so does not fall back to the default.
    /// </summary>
    [JsonPropertyName("single_stage")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? SingleStage { get; init; }
}

/// <summary>
/// Resultado de la validación/previsualización/registro de un archivo.
/// </summary>
public sealed record ImportResult
{
    [JsonPropertyName("profile")] public required string Profile { get; init; }
    [JsonPropertyName("accepted")] public required bool Accepted { get; init; }
    [JsonPropertyName("can_accept")] public required bool CanAccept { get; init; }
    [JsonPropertyName("message")] public required string Message { get; init; }
    [JsonPropertyName("rows")] public required List<ImportRow> Rows { get; init; }
}

/// <summary>
/// Respuesta de PostInvitationAccept.
///
/// No expone la membresía creada (id, role).
/// </summary>
public sealed record InvitationAccepted
{
    [JsonPropertyName("organization_id")] public required string OrganizationId { get; init; }
}

/// <summary>
/// Evento de test de integración: envelope firmado canónico. <c>data</c> es el payload completo.
/// </summary>
public sealed record IntegrationTestEvent
{
    [JsonPropertyName("schema_version")] public required string SchemaVersion { get; init; }
    [JsonPropertyName("id")] public required string Id { get; init; }
    [JsonPropertyName("type")] public required string Type { get; init; }
    /// <summary>
    /// Kept as the received text, not parsed into a date, so its format passes through unchanged.
    /// </summary>
    [JsonPropertyName("occurred_at")] public required string OccurredAt { get; init; }
    [JsonPropertyName("resource_type")] public required string ResourceType { get; init; }
    [JsonPropertyName("resource_id")] public required string ResourceId { get; init; }
    /// <summary>
    /// Payload values stay as raw JsonElement, so fields of any shape are kept rather than dropped
    /// by a typed model.
    /// </summary>
    [JsonPropertyName("data")] public required Dictionary<string, JsonElement> Data { get; init; }
}
