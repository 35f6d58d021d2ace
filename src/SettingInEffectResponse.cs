namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// <para>
/// One setting as it is in effect, as <c>GET /settings/diagnostics</c> carries it.
/// </para>
/// <para>
/// <see cref="Value"/> and <see cref="ChangedOn"/> may be null, so consumers branch on presence
/// rather than relying on <see cref="Origin"/> alone.
/// </para>
/// </summary>
public sealed record SettingInEffectResponse
    {
    /// <summary>
    /// <para>
    /// The host's parameter name, for joining a row to the declared settings.
    /// </para>
    /// </summary>
    public required string Key { get; init; }

    /// <summary>
    /// <para>
    /// Where the value in effect came from.
    /// </para>
    /// </summary>
    public required string Origin { get; init; }

    /// <summary>
    /// <para>
    /// The resulting kind, a raw string on the wire so the report is comparable to the declaration
    /// word for word.
    /// </para>
    /// </summary>
    public required string Kind { get; init; }

    /// <summary>
    /// <para>
    /// The value in effect, or null where there is none to report.
    /// </para>
    /// </summary>
    public string? Value { get; init; }

    /// <summary>
    /// <para>
    /// When the row last changed, or null where that is not known.
    /// </para>
    /// </summary>
    public System.DateTimeOffset? ChangedOn { get; init; }

    /// <inheritdoc />
    public override string ToString() => $"{Key} ({Origin})";
    }
