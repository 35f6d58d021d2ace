namespace Demuxer.Sdk.AppCatalog.Contracts;

// The wire shape the marketing site posts when a visitor fills in the Contact form. One
// definition serves emitter and receiver.
public sealed record SiteContactRequest
{
    // Bounded by SiteContactLimits.
    public required string Name { get; init; }
    public required string Email { get; init; }
    public required string Message { get; init; }

    // Where the button was clicked, i.e. what the visitor was reading when they filled this in.
    public string? Page { get; init; }

    /// <summary>
    /// Not bounded by SiteContactLimits; a receiver that stores it must cap it itself.
    /// </summary>
    public string? Website { get; init; }
}

// One place for the bounds, so the site and the receiver cannot disagree about what counts as an
// acceptable message.
public static class SiteContactLimits
{
    /// <summary>
    /// Each bound is inclusive on both sides; a message of exactly 10 or exactly 5000 characters
    /// counts as acceptable.
    /// </summary>
    public const int LongestName = 100;
    /// <summary>
    /// 254 matches the longest address that fits the SMTP path limit.
    /// </summary>
    public const int LongestEmail = 254;
    public const int LongestMessage = 5000;
    public const int ShortestMessage = 10;
}
