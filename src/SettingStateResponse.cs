namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// <para>
/// One declared setting and how it stands; the per-key answer of <c>GET /settings/values</c>.
/// </para>
/// </summary>
public sealed record SettingStateResponse
    {
    /// <summary>
    /// <para>
    /// How this application spells the setting; the same as <see cref="SettingDefinitionResponse.Key"/>,
    /// reported again here so a consumer reading the flat <see cref="SettingsResponse.Settings"/>
    /// array never has to join it against the definitions to know which row this is.
    /// </para>
    /// </summary>
    public required string Key { get; init; }

    /// <summary>
    /// <para>
    /// The declaration this state is of, so a consumer has the kind, the format, and
    /// <see cref="SettingDefinitionResponse.DisplayName"/> alongside the value, without a second
    /// request.
    /// </para>
    /// </summary>
    public required SettingDefinitionResponse Definition { get; init; }

    /// <summary>
    /// <para>
    /// Whether the chosen environment holds a row for this setting at all, so a consumer can tell
    /// "not stored here" from "stored as nothing" without inferring it from <see cref="Origin"/>.
    /// </para>
    /// </summary>
    public required bool IsDefined { get; init; }

    /// <summary>
    /// <para>
    /// True where nothing resolves this setting: a gap the filling UI must offer.
    /// </para>
    /// </summary>
    public required bool IsLeftToFill { get; init; }

    /// <summary>
    /// <para>
    /// Which source <see cref="Value"/> came from, as a free string rather than an enum, so a host
    /// built before an origin exists can still read a catalog built after it. Null when nothing
    /// resolves the setting.
    /// </para>
    /// </summary>
    public string? Origin { get; init; }

    /// <summary>
    /// <para>
    /// The environment the stored row is from; null where nothing is stored.
    /// </para>
    /// </summary>
    public string? Environment { get; init; }

    /// <summary>
    /// <para>
    /// The value reported for <see cref="Key"/>, or null where there is no value to report.
    /// </para>
    /// </summary>
    public string? Value { get; init; }

    /// <summary>
    /// <para>
    /// A note on this setting, or null where nothing names one.
    /// </para>
    /// </summary>
    public string? Hint { get; init; }

    /// <summary>
    /// <para>
    /// When the stored row was last written, or null where nothing is stored at all.
    /// </para>
    /// </summary>
    public DateTimeOffset? UpdatedOn { get; init; }

    /// <summary>
    /// <para>
    /// Who last wrote the stored row. Null where nothing is stored.
    /// </para>
    /// </summary>
    public string? UpdatedBy { get; init; }

    /// <inheritdoc />
    public override string ToString() => $"{Key} ({Origin ?? "nowhere the control plane can see"})";
    }
