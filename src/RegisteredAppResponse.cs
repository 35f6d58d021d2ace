/*
 * Describes one registered application as the catalog returns it; Schema is the only optional
 * property, so every other one must be set when the record is built, and ToString gives only the
 * slug.
 */
namespace Demuxer.Sdk.AppCatalog.Contracts;

public sealed record RegisteredAppResponse
{
    public required string Slug { get; init; }

    public required string DisplayName { get; init; }

    public required string Status { get; init; }

    public required string ConnectionNickname { get; init; }

    /// <summary>
    /// The application's connected schema, absent while none.
    /// </summary>
    public string? Schema { get; init; }

    public required int Revision { get; init; }

    public required DateTimeOffset UpdatedOn { get; init; }

    public override string ToString() => Slug;
}
