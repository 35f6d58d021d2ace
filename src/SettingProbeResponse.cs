namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// <para>
/// One setting's verification result as <c>POST /settings/probes</c> carries it. Kept apart from
/// <see cref="SettingDefinitionResponse"/> so a consumer taking the schema never meets a verdict,
/// and one reading a verdict never meets a definition it did not ask for.
/// </para>
/// </summary>
public sealed record SettingProbeResponse
    {
    /// <summary>
    /// <para>
    /// How an application spells the probed setting.
    /// </para>
    /// </summary>
    public required string Key { get; init; }

    /// <summary>
    /// <para>
    /// The verdict as a word on the wire, such as <c>"ok"</c> or <c>"definition-removed"</c>, so a
    /// consumer does not restrict what a later build of the catalog can add.
    /// </para>
    /// </summary>
    public required string Verdict { get; init; }

    /// <summary>
    /// <para>
    /// The fuller account of a verdict that has one, and null for a verdict whose word already says
    /// what it means.
    /// </para>
    /// </summary>
    public string? Reason { get; init; }

    /// <inheritdoc />
    public override string ToString() => $"{Key}: {Verdict}";
    }
