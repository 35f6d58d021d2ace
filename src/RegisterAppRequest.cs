namespace Demuxer.Sdk.AppCatalog.Contracts;

public sealed record RegisterAppRequest
{
    /// <summary>
    /// Explicit slug. Omit to derive it from
    /// <see cref="DisplayName"/>.
    /// </summary>
    public string? Slug { get; init; }

    /// <summary>
    /// Human-readable name. Slug is derived from it when omitted; required
    /// then.
    /// </summary>
    public string? DisplayName { get; init; }

    /// <summary>
    /// The application's own connection target — a Valkey-class
    /// <c>field=value</c> string or a Relational-class URI. Alone among the
    /// record's fields the value never crosses a response.
    /// </summary>
    public string? ConnectionString { get; init; }

    /// <summary>
    /// For a Relational-class <see cref="ConnectionString"/>, the bare schema
    /// name the per-application connection is narrowed to.
    /// </summary>
    public string? Schema { get; init; }

    /// <summary>
    /// Slug is printed as given, but the connection string shows only as "offered" or "none".
    /// DisplayName and Schema are not printed at all.
    /// </summary>
    public override string ToString() =>
        $"{nameof(RegisterAppRequest)} {{ {nameof(Slug)} = {Slug ?? "none"}, {nameof(ConnectionString)} = {(ConnectionString == null ? "none" : "offered")} }}";
}
