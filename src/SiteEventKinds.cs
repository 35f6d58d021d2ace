using System;
using System.Collections.Generic;

namespace Demuxer.Sdk.AppCatalog.Contracts;

// What the site means by each kind, since the contract type is a string rather than an enum
// (see the note on SiteEventRequest.Kind).
public static class SiteEventKinds
{
    public const string Visit = "visit";
    public const string Download = "download";
    public const string Signup = "signup";
    public const string Subscription = "subscription";

    /// <summary>
    /// Ordinal comparison, so "Visit" is not a member; a sender must use the lowercase constants
    /// exactly.
    /// </summary>
    public static IReadOnlySet<string> All { get; } =
        new HashSet<string>(StringComparer.Ordinal) { Visit, Download, Signup, Subscription };
}
