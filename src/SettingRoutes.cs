namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// <para>
/// The settings endpoints' route templates, in one place so the endpoints and every consumer that
/// writes or reads a setting spell the same shapes.
/// </para>
/// <para>
/// <see cref="ValuesSegment"/>, <see cref="ValueSegment"/>, <see cref="ProbesSegment"/>,
/// <see cref="ProbeSegment"/>, <see cref="SchemaSegment"/>, and <see cref="DiagnosticsSegment"/>
/// are the pieces below <see cref="Prefix"/>; the full templates are the shared spelling, and
/// <see cref="ValueOf(string)"/> and <see cref="ProbeOf(string)"/> compose the URLs from them.
/// </para>
/// </summary>
public static class SettingRoutes
    {
    /// <summary>
    /// <para>
    /// Where every settings endpoint lives: <see cref="Schema"/>, <see cref="Values"/>,
    /// <see cref="Diagnostics"/>, <see cref="Value"/>, <see cref="Probes"/>, and
    /// <see cref="Probe"/> are exactly this plus one of the segments below.
    /// </para>
    /// </summary>
    public const string Prefix = "/settings";

    /// <summary>
    /// <para>
    /// Every declared setting's definition; what <c>GET /settings/schema</c> reports.
    /// </para>
    /// </summary>
    public const string SchemaSegment = "/schema";

    /// <summary>
    /// <para>
    /// Every declared setting and its current value; what <c>GET /settings/values</c> reports.
    /// </para>
    /// </summary>
    public const string ValuesSegment = "/values";

    /// <summary>
    /// <para>
    /// What a service could see of its own configuration; what
    /// <c>GET /settings/diagnostics</c> reports.
    /// </para>
    /// </summary>
    public const string DiagnosticsSegment = "/diagnostics";

    /// <summary>
    /// <para>
    /// One declared setting's current value, the <c>{key}</c> segment after
    /// <c>/settings/values</c>.
    /// </para>
    /// </summary>
    public const string ValueSegment = "/values/{key}";

    /// <summary>
    /// <para>
    /// Verification of every declared setting, without changing anything; what
    /// <c>POST /settings/probes</c> serves.
    /// </para>
    /// </summary>
    public const string ProbesSegment = "/probes";

    /// <summary>
    /// <para>
    /// One declared setting's verification, the <c>{key}</c> segment after
    /// <c>/settings/probes</c>.
    /// </para>
    /// </summary>
    public const string ProbeSegment = "/probes/{key}";

    /// <summary>
    /// <para>
    /// The schema's full path, <c>/settings</c> plus <see cref="SchemaSegment"/>.
    /// </para>
    /// </summary>
    public const string Schema = Prefix + SchemaSegment;

    /// <summary>
    /// <para>
    /// The listing's full path, <c>/settings</c> plus <see cref="ValuesSegment"/>.
    /// </para>
    /// </summary>
    public const string Values = Prefix + ValuesSegment;

    /// <summary>
    /// <para>
    /// The diagnostic's full path, <c>/settings</c> plus <see cref="DiagnosticsSegment"/>.
    /// </para>
    /// </summary>
    public const string Diagnostics = Prefix + DiagnosticsSegment;

    /// <summary>
    /// <para>
    /// The write endpoint's full path template, <c>/settings</c> plus <see cref="ValueSegment"/>.
    /// </para>
    /// </summary>
    public const string Value = Prefix + ValueSegment;

    /// <summary>
    /// <para>
    /// The probe listing's full path, <c>/settings</c> plus <see cref="ProbesSegment"/>.
    /// </para>
    /// </summary>
    public const string Probes = Prefix + ProbesSegment;

    /// <summary>
    /// <para>
    /// The single-setting probe's full path template, <c>/settings</c> plus
    /// <see cref="ProbeSegment"/>.
    /// </para>
    /// </summary>
    public const string Probe = Prefix + ProbeSegment;

    /// <summary>
    /// <para>The value endpoint's URL for <paramref name="key"/>.</para>
    /// <para>
    /// <paramref name="key"/> is escaped into a single segment, so a key that contains path
    /// characters cannot reach a different endpoint.
    /// </para>
    /// </summary>
    public static string ValueOf(string key) => Prefix + ValuesSegment + "/" + Escaped(key);

    /// <summary>
    /// <para>The probe endpoint's URL for <paramref name="key"/>; see <see cref="ValueOf(string)"/>.</para>
    /// </summary>
    public static string ProbeOf(string key) => Prefix + ProbesSegment + "/" + Escaped(key);

    /// <summary>
    /// Shared by ValueOf and ProbeOf, so the value and probe URLs accept and reject the same keys.
    /// </summary>
    static string Escaped(string key)
        {
        // A null key raises ArgumentNullException here, before any URL is built.
        ArgumentNullException.ThrowIfNull(key);
        // An empty or whitespace-only key throws ArgumentException. Without this check, an empty
        // key would give "/settings/values/", which names no single setting.
        ArgumentException.ThrowIfNullOrWhiteSpace(key);

        // EscapeDataString percent-encodes every reserved character, including "/", "?" and "#",
        // so the key stays one path segment and cannot add a query or fragment. For example,
        // "db/url?x" becomes "db%2Furl%3Fx", and ValueOf gives "/settings/values/db%2Furl%3Fx".
        // Spaces become "%20". Letters, digits, "-", "_", "." and "~" are unreserved and pass
        // through unchanged, so a plain key reads the same in the URL as in Key.
        return Uri.EscapeDataString(key);
        }
    }
