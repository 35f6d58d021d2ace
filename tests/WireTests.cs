/*
 * Checks how the contract records behave on the wire and when printed. JSON with web defaults must
 * round-trip them to equal values, a missing required member must be refused, and unset lists must
 * read back empty. ToString must summarize each record and show secret fields only as offered or
 * none. The event kind set is also checked for its exact members and case-sensitive matching.
 */
using System.Text.Json;

namespace Demuxer.Sdk.AppCatalog.Contracts.Tests;

public sealed class WireTests
{
    /// <summary>
    /// Web defaults give camelCase names and case-insensitive reading, which the JSON literals
    /// below rely on.
    /// </summary>
    static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);

    /// <summary>
    /// Serializes and then deserializes with the same options, so equality afterwards shows no
    /// member was lost or changed.
    /// </summary>
    static T RoundTrip<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value, Web), Web)!;

    [Fact]
    public void RecordsCrossJsonAndBack()
    {
        var request = new RegisterAppRequest { Slug = "shop", DisplayName = "Shop", ConnectionString = "Host=db", Schema = "shop" };
        var app = new RegisteredAppResponse
        {
            Slug = "shop",
            DisplayName = "Shop",
            Status = "active",
            ConnectionNickname = "main",
            Revision = 3,
            UpdatedOn = new DateTimeOffset(2026, 12, 1, 8, 30, 0, TimeSpan.FromHours(1)),
        };

        Assert.Equal(request, RoundTrip(request));
        Assert.Equal(app, RoundTrip(app));
        // Pins the camelCase member name that the web defaults produce.
        Assert.Contains("\"connectionNickname\":\"main\"", JsonSerializer.Serialize(app, Web));

        // Assert.Single also fails if the round trip adds or drops entries.
        var apps = RoundTrip(new RegisteredAppsResponse { Apps = [app] });
        Assert.Equal(app, Assert.Single(apps.Apps));
    }

    [Fact]
    public void BodyMissingARequiredMemberIsRefused()
    {
        // Only slug is present, so the other required members are missing and deserialization must
        // throw JsonException.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<RegisteredAppResponse>("""{"slug":"shop"}""", Web));
    }

    [Fact]
    public void ListsLeftUnsetReadBackEmpty()
    {
        // These bodies omit every list member, and each list must still read back as an empty
        // collection rather than null.
        var readiness = JsonSerializer.Deserialize<AppReadinessResponse>(
            """{"slug":"shop","connectionNickname":"main","sdkStructures":"ok","domainStructures":"ok"}""", Web)!;
        var definition = JsonSerializer.Deserialize<SettingDefinitionResponse>(
            """{"key":"k","kind":"string","required":true,"displayName":"K","description":"d","format":"text"}""", Web)!;
        var settings = JsonSerializer.Deserialize<SettingsResponse>("""{"slug":"shop","environment":"prod"}""", Web)!;
        // An empty object still deserializes and yields an empty apps list.
        var apps = JsonSerializer.Deserialize<RegisteredAppsResponse>("{}", Web)!;

        Assert.Empty(readiness.PendingSdkScripts);
        Assert.Empty(readiness.SdkModules);
        Assert.Empty(readiness.UnweighedSdkModules);
        Assert.Empty(readiness.SettingsToFill);
        Assert.Empty(definition.AllowedValues);
        Assert.Empty(settings.Definitions);
        Assert.Empty(settings.Settings);
        Assert.Empty(apps.Apps);
    }

    [Fact]
    public void SecretsShowOnlyAsOfferedOrNone()
    {
        // Set secrets print as offered and unset values as none, while DisplayName and Schema do
        // not appear at all.
        Assert.Equal("RegisterAppRequest { Slug = shop, ConnectionString = offered }",
            new RegisterAppRequest { Slug = "shop", DisplayName = "Shop", ConnectionString = "pw=hidden", Schema = "s" }.ToString());
        Assert.Equal("RegisterAppRequest { Slug = none, ConnectionString = none }", new RegisterAppRequest().ToString());
        Assert.Equal("ChangeConnectionRequest { ConnectionString = offered }",
            new ChangeConnectionRequest { ConnectionString = "pw=hidden" }.ToString());
        // Force is a plain bool and prints as True or False.
        Assert.Equal("SetSettingRequest { Value = offered, Force = True }",
            new SetSettingRequest { Value = "pw=hidden", Force = true }.ToString());
        Assert.Equal("SetSettingRequest { Value = none, Force = False }", new SetSettingRequest().ToString());
        Assert.Equal("ProbeSettingRequest { Value = offered }", new ProbeSettingRequest { Value = "pw=hidden" }.ToString());
    }

    [Fact]
    public void RecordsPrintTheirSummary()
    {
        var definition = new SettingDefinitionResponse
        {
            Key = "db.url", Kind = "string", Required = true, DisplayName = "Database", Description = "d", Format = "uri",
        };

        // The apps wrapper prints as a count followed by apps, here 0 for a default instance.
        Assert.Equal("0 apps", new RegisteredAppsResponse().ToString());
        Assert.Equal("shop", new RegisteredAppResponse
        {
            Slug = "shop", DisplayName = "Shop", Status = "active", ConnectionNickname = "main", Revision = 1, UpdatedOn = DateTimeOffset.UnixEpoch,
        }.ToString());
        // Readiness prints the slug with both structure values, and SettingsToFill does not show.
        Assert.Equal("shop: sdk, domain", new AppReadinessResponse
        {
            Slug = "shop", ConnectionNickname = "main", SdkStructures = "sdk", DomainStructures = "domain", SettingsToFill = ["x"],
        }.ToString());
        // A setting that is not defined prints a fixed nowhere note in place of its origin.
        Assert.Equal("db.url (nowhere the control plane can see)",
            new SettingStateResponse { Key = "db.url", Definition = definition, IsDefined = false, IsLeftToFill = true }.ToString());
        Assert.Equal("db.url (stored)",
            new SettingStateResponse { Key = "db.url", Definition = definition, IsDefined = true, IsLeftToFill = false, Origin = "stored" }.ToString());
        Assert.Equal("db.url", definition.ToString());
        Assert.Equal("RenameAppRequest { DisplayName = Shop }", new RenameAppRequest { DisplayName = "Shop" }.ToString());
        Assert.Equal("db.url: ok", new SettingProbeResponse { Key = "db.url", Verdict = "ok" }.ToString());
        Assert.Equal("db.url (env)", new SettingInEffectResponse { Key = "db.url", Origin = "env", Kind = "string", Value = "v" }.ToString());
        Assert.Equal("shop (prod)", new SettingsResponse { Slug = "shop", Environment = "prod" }.ToString());
        Assert.Equal("shop (prod)", new SettingDiagnosticsResponse { Slug = "shop", Environment = "prod" }.ToString());
    }

    [Fact]
    public void EventKindsAreTheFourLowercaseWordsOrdinally()
    {
        // SetEquals checks the four words as a set, and the missing capitalized Visit shows the
        // set compares ordinally rather than ignoring case.
        Assert.True(SiteEventKinds.All.SetEquals(["visit", "download", "signup", "subscription"]));
        Assert.DoesNotContain("Visit", SiteEventKinds.All);
    }
}
