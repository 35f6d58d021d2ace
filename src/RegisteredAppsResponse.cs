/*
 * Lists registered applications; Apps defaults to empty, so ToString then gives "0 apps".
 */
namespace Demuxer.Sdk.AppCatalog.Contracts;

public sealed record RegisteredAppsResponse
{
    public IReadOnlyList<RegisteredAppResponse> Apps { get; init; } = Array.Empty<RegisteredAppResponse>();

    public override string ToString() => $"{Apps.Count} apps";
}
