namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// What a registered application still owes.
///
/// <para><see cref="SettingsToFill"/> is the summary of gaps: the announced
/// settings the application has not yet filled, by wire name.</para>
/// </summary>
public sealed record AppReadinessResponse
{
    public required string Slug { get; init; }

    public required string ConnectionNickname { get; init; }

    public required string SdkStructures { get; init; }

    /// <summary>
    /// The lists default to empty when a sender leaves them unset.
    /// </summary>
    public IReadOnlyList<string> PendingSdkScripts { get; init; } = Array.Empty<string>();

    public IReadOnlyList<string> SdkModules { get; init; } = Array.Empty<string>();

    public IReadOnlyList<string> UnweighedSdkModules { get; init; } = Array.Empty<string>();

    public required string DomainStructures { get; init; }

    public bool SettingsAnnounced { get; init; }

    public IReadOnlyList<string> SettingsToFill { get; init; } = Array.Empty<string>();

    /// <summary>
    /// Prints the slug and the two structure summaries only; the connection nickname and the lists
    /// are left out.
    /// </summary>
    public override string ToString() => $"{Slug}: {SdkStructures}, {DomainStructures}";
}
