namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// <para>
/// Every setting one application declared and its current value; the body of
/// <c>GET /settings/values</c>.
/// </para>
/// </summary>
public sealed record SettingsResponse
    {
    /// <summary>
    /// <para>
    /// The application the rows belong to: a client caching settings across applications has to
    /// know which rows these are.
    /// </para>
    /// </summary>
    public required string Slug { get; init; }

    /// <summary>
    /// <para>
    /// The environment the rows were resolved in.
    /// </para>
    /// </summary>
    public required string Environment { get; init; }

    /// <summary>
    /// <para>
    /// Every declared setting's definition, stored or not, so a fill UI and a report both get the
    /// whole list off one document.
    /// </para>
    /// <para>
    /// Empty rather than null: it is built to be walked.
    /// </para>
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<SettingDefinitionResponse> Definitions { get; init; } = [];

    /// <summary>
    /// <para>
    /// Each declared setting's current state, alongside <see cref="Definitions"/>.
    /// </para>
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<SettingStateResponse> Settings { get; init; } = [];

    /// <inheritdoc />
    public override string ToString() => $"{Slug} ({Environment})";
    }
