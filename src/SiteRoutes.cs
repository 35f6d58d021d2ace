namespace Demuxer.Sdk.AppCatalog.Contracts;

// The contact route lives outside the /catalog, /settings and /telemetry mounts, so it gets its
// own prefix.
public static class SiteContactRoutes
{
    public const string Prefix = "/site";
    public const string ContactSegment = "/v1/contact";

    // The full path the site posts to, for callers that build the URL themselves.
    public const string Contact = "site/v1/contact";
}

// The site's own event route, beside the contact one.
public static class SiteEventRoutes
{
    public const string Prefix = "/site";
    public const string EventsSegment = "/v1/events";

    // The full path the site posts to, for callers that build the URL themselves.
    public const string Events = "site/v1/events";
}

// The telemetry route, for the emitting client.
public static class TelemetryRoutes
{
    public const string Prefix = "/telemetry";
    /// <summary>
    /// {signal} is a route parameter; Logs is this template with signal set to "logs".
    /// </summary>
    public const string SignalSegment = "/v1/{signal}";
    public const string Logs = "telemetry/v1/logs";
}

// Headers naming the calling app and tenant.
public static class AppHeaders
{
    public const string App = "X-Demuxer-App";
    public const string Tenant = "X-Demuxer-Tenant";
}

// Problem codes the settings API answers with. Keys beginning with KeyExtension are the
// extension point.
public static class SettingsProblem
{
    /// <summary>
    /// Keys starting with "subjects" are left for extensions rather than treated as unknown codes.
    /// </summary>
    public const string KeyExtension = "subjects";
    /// <summary>
    /// Every code sits under "settings." so clients can tell these problems apart from other APIs'
    /// codes.
    /// </summary>
    public const string MalformedRequestCode = "settings.request.malformed";
    public const string KeyUnknownCode = "settings.key_unknown";
    public const string KeyMalformedCode = "settings.key_malformed";
    public const string ValueMalformedCode = "settings.value_malformed";
    public const string ValueRequiredCode = "settings.value_required";
    public const string ResetWithoutDefaultCode = "settings.reset_without_default";
    public const string ProbeRefusedCode = "settings.probe_refused";
    public const string ProviderUnavailableCode = "settings.provider_unavailable";
    public const string NotAnnouncedCode = "settings.not_announced";
    public const string NotFilledCode = "settings.not_filled";
}
