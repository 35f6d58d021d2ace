/*
 * Checks the path builders for the app catalog and the settings. Slugs and keys must be
 * percent-escaped into a single path segment, null input must throw ArgumentNullException and
 * blank input ArgumentException, and the full route constants must resolve under a base address.
 */
namespace Demuxer.Sdk.AppCatalog.Contracts.Tests;

public sealed class RouteTests
{
    [Fact]
    public void CatalogPathsFillTheTemplatesWithTheEscapedSlug()
    {
        // Each builder must equal its template with {slug} replaced by the escaped value, so a
        // space becomes %20.
        Assert.Equal(AppRoutes.App.Replace("{slug}", "a%20b"), AppRoutes.Of("a b"));
        Assert.Equal(AppRoutes.Connection.Replace("{slug}", "a%20b"), AppRoutes.ConnectionOf("a b"));
        Assert.Equal(AppRoutes.Name.Replace("{slug}", "a%20b"), AppRoutes.NameOf("a b"));
        Assert.Equal(AppRoutes.Archive.Replace("{slug}", "a%20b"), AppRoutes.ArchiveOf("a b"));
        Assert.Equal(AppRoutes.Readiness.Replace("{slug}", "a%20b"), AppRoutes.ReadinessOf("a b"));
        Assert.Equal("/apps/a%20b", AppRoutes.Of("a b"));
    }

    [Fact]
    public void CatalogSlugWithPathCharactersStaysOneSegment()
    {
        // Slash, question mark and hash are escaped too, so they cannot split the segment or start
        // a query or fragment.
        Assert.Equal("/apps/a%2Fb%3Fc%23d/name", AppRoutes.NameOf("a/b?c#d"));
    }

    [Fact]
    public void CatalogRefusesNullAndBlankSlugs()
    {
        Assert.Throws<ArgumentNullException>(() => AppRoutes.Of(null!));
        Assert.Throws<ArgumentException>(() => AppRoutes.Of(""));
        Assert.Throws<ArgumentException>(() => AppRoutes.ReadinessOf(" "));
    }

    [Fact]
    public void SettingPathsEscapeTheKeyIntoOneSegment()
    {
        Assert.Equal("/settings/values/db%2Furl%3Fx", SettingRoutes.ValueOf("db/url?x"));
        Assert.Equal("/settings/probes/db%2Furl%3Fx", SettingRoutes.ProbeOf("db/url?x"));
        // Unreserved characters (letters, digits, hyphen, underscore, dot, tilde) pass through
        // unchanged.
        Assert.Equal("/settings/values/Az09-_.~", SettingRoutes.ValueOf("Az09-_.~"));
    }

    [Fact]
    public void SettingPathsRefuseNullAndBlankKeysAlike()
    {
        // Both setting builders run through the same null, empty and whitespace cases.
        foreach (var build in new Func<string, string>[] { SettingRoutes.ValueOf, SettingRoutes.ProbeOf })
        {
            Assert.Throws<ArgumentNullException>(() => build(null!));
            Assert.Throws<ArgumentException>(() => build(""));
            Assert.Throws<ArgumentException>(() => build(" \t"));
        }
    }

    [Fact]
    public void RelativeFullPathsResolveToTheMountUnderABaseAddress()
    {
        // The trailing slash makes the base a directory, so the relative routes resolve under
        // /backend instead of replacing its last segment.
        var baseAddress = new Uri("http://localhost/backend/");

        Assert.Equal("/backend" + SiteContactRoutes.Prefix + SiteContactRoutes.ContactSegment,
            new Uri(baseAddress, SiteContactRoutes.Contact).AbsolutePath);
        Assert.Equal("/backend" + SiteEventRoutes.Prefix + SiteEventRoutes.EventsSegment,
            new Uri(baseAddress, SiteEventRoutes.Events).AbsolutePath);
        Assert.Equal("/backend" + TelemetryRoutes.Prefix + TelemetryRoutes.SignalSegment.Replace("{signal}", "logs"),
            new Uri(baseAddress, TelemetryRoutes.Logs).AbsolutePath);
    }
}
