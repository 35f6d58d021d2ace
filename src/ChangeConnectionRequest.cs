namespace Demuxer.Sdk.AppCatalog.Contracts;

public sealed record ChangeConnectionRequest
{
    /// <summary>
    /// The connection target to re-point the app at — a Valkey-class
    /// <c>field=value</c> string or a Relational-class URI.
    /// </summary>
    public string? ConnectionString { get; init; }

    /// <summary>
    /// For a Relational-class connection, the bare schema name the
    /// per-application connection is narrowed to.
    /// </summary>
    public string? Schema { get; init; }

    /// <summary>
    /// Reports only whether a connection string was offered, never its text, so logging the request
    /// keeps it out of logs.
    /// </summary>
    public override string ToString() =>
        $"{nameof(ChangeConnectionRequest)} {{ {nameof(ConnectionString)} = {(ConnectionString == null ? "none" : "offered")} }}";
}
