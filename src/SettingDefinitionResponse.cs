namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// <para>
/// One declared setting as the catalog carries it. <c>GET /settings/schema</c> answers with one of
/// these for every setting an application declared.
/// </para>
/// </summary>
public sealed record SettingDefinitionResponse
    {
    /// <summary>
    /// <para>
    /// How an application spells the setting; <see cref="SettingRoutes.ValueOf(string)"/> and
    /// <see cref="SettingRoutes.ProbeOf(string)"/> escape it into a single path segment.
    /// </para>
    /// </summary>
    public required string Key { get; init; }

    /// <summary>
    /// <para>
    /// The protocol word from the wire, such as <c>"string"</c> or <c>"list"</c>, so a consumer can
    /// render and validate the setting from wire facts alone.
    /// </para>
    /// </summary>
    public required string Kind { get; init; }

    /// <summary>
    /// <para>
    /// Whether the setting has to be set before the application runs.
    /// </para>
    /// </summary>
    public required bool Required { get; init; }

    /// <summary>
    /// <para>
    /// The name a form or a report shows for the setting, which is not the key.
    /// </para>
    /// </summary>
    public required string DisplayName { get; init; }

    /// <summary>
    /// <para>
    /// What the value is for. It goes to every consumer rather than only the UI, so a script and a
    /// report read the same words a form does.
    /// </para>
    /// </summary>
    public required string Description { get; init; }

    /// <summary>
    /// <para>
    /// What a value must be, spelled so a consumer can check it without understanding it, such as
    /// <c>"uri"</c>, <c>"int"</c>, <c>"bool"</c>, <c>"string-list"</c>, or <c>"text"</c>.
    /// </para>
    /// </summary>
    public required string Format { get; init; }

    /// <summary>
    /// <para>
    /// What each element must be, in <see cref="Format"/>'s words, for a plural setting that says
    /// so; null when the application declared none.
    /// </para>
    /// </summary>
    public string? ItemFormat { get; init; }

    /// <summary>
    /// <para>
    /// The words a plain string may take, when the application declared them; empty rather than
    /// null everywhere else, because a consumer only ever wants to walk the list.
    /// </para>
    /// </summary>
    public System.Collections.Generic.IReadOnlyList<string> AllowedValues { get; init; } = [];

    /// <summary>
    /// <para>
    /// What the value reads as when nothing sets one, for the setting that has one; null otherwise.
    /// </para>
    /// </summary>
    public string? DefaultValue { get; init; }

    /// <inheritdoc />
    public override string ToString() => Key;
    }
