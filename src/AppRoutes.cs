/*
 * Publishes the catalog's routes in two forms: template constants with a {slug} placeholder, built
 * by joining Prefix and a segment at compile time, and methods that build the concrete path for
 * one slug. Each method goes through Of, which escapes the slug, so a slug holding "/" or a space
 * stays one path segment.
 */
namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// The catalog's route vocabulary, published once.
/// </summary>
public static class AppRoutes
{
    /// <summary>
    /// The shared prefix the catalog is mounted under.
    /// </summary>
    public const string Prefix = "/apps";

    public const string AppSegment = "/{slug}";

    public const string ConnectionSegment = "/{slug}/connection";

    public const string NameSegment = "/{slug}/name";

    public const string ArchiveSegment = "/{slug}/archive";

    public const string ReadinessSegment = "/{slug}/readiness";

    public const string Apps = Prefix;

    public const string App = Prefix + AppSegment;

    public const string Connection = Prefix + ConnectionSegment;

    public const string Name = Prefix + NameSegment;

    public const string Archive = Prefix + ArchiveSegment;

    public const string Readiness = Prefix + ReadinessSegment;

    /// <summary>
    /// For example, Of("my app") gives "/apps/my%20app", and ConnectionOf("my app") gives
    /// "/apps/my%20app/connection".
    /// </summary>
    public static string Of(string slug) => Prefix + "/" + Escaped(slug);

    public static string ConnectionOf(string slug) => Of(slug) + "/connection";

    public static string NameOf(string slug) => Of(slug) + "/name";

    public static string ArchiveOf(string slug) => Of(slug) + "/archive";

    public static string ReadinessOf(string slug) => Of(slug) + "/readiness";

    private static string Escaped(string slug)
    {
        ArgumentNullException.ThrowIfNull(slug);
        // A null, empty or whitespace-only slug throws here, so no path ends in an empty segment.
        ArgumentException.ThrowIfNullOrWhiteSpace(slug);
        return Uri.EscapeDataString(slug);
    }
}
