namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// <para>
/// What a service could see of its own configuration; the body of <c>GET /settings/diagnostics</c>.
/// </para>
/// </summary>
public sealed record SettingDiagnosticsResponse
    {
    /// <summary>
    /// <para>
    /// The application the entries belong to.
    /// </para>
    /// </summary>
    public required string Slug { get; init; }

    /// <summary>
    /// <para>
    /// The environment the configuration was read under.
    /// </para>
    /// </summary>
    public required string Environment { get; init; }

    /// <summary>
    /// <para>
    /// One entry per setting in effect, and empty rather than null, because a consumer and a report
    /// only ever want to walk the list.
    /// </para>
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<SettingInEffectResponse> Settings { get; init; } = [];

    /// <inheritdoc />
    public override string ToString() => $"{Slug} ({Environment})";
    }
