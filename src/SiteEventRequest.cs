namespace Demuxer.Sdk.AppCatalog.Contracts;

// The wire shape the site posts when it wants growth recorded: a landing, a download, a mailing
// list signup. Both sides share this file, like SiteContactRequest, so the route and the
// acceptable kinds cannot drift between them.
public sealed record SiteEventRequest
{
    // Which of the kinds in SiteEventKinds this records. A string rather than an enum so one site
    // carrying a newer list is not refused by an API built before it.
    public required string Kind { get; init; }

    // Where the visitor was when the event happened.
    public string? Page { get; init; }

    /// <summary>
    /// Optional; a null here means the event is not tied to one product.
    /// </summary>
    public string? Product { get; init; }

    // Marketing tags (utm_source / utm_medium / utm_campaign / utm_term / utm_content), read from
    // the page URL when the site fires the event.
    public string? Source { get; init; }
    /// <summary>
    /// Each tag is null when the page URL carried no such parameter, so a visit without campaign
    /// tags leaves all five null.
    /// </summary>
    public string? Medium { get; init; }
    public string? Campaign { get; init; }
    public string? Term { get; init; }
    public string? Content { get; init; }
}
