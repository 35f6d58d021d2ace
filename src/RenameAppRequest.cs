namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// There is no ToString override, so the default record print includes DisplayName.
/// </summary>
public sealed record RenameAppRequest
{
    /// <summary>
    /// The new human-readable name.
    /// </summary>
    public string? DisplayName { get; init; }
}
