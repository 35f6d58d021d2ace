namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// Fills one announced setting.
/// </summary>
public sealed record SetSettingRequest
{
    /// <summary>
    /// The filled value.
    /// </summary>
    public string? Value { get; init; }

    /// <summary>
    /// Replaces an existing value.
    /// </summary>
    public bool Force { get; init; }

    /// <summary>
    /// Force is printed as is, but the value only as "offered" or "none".
    /// </summary>
    public override string ToString() =>
        $"{nameof(SetSettingRequest)} {{ {nameof(Value)} = {(Value == null ? "none" : "offered")}, {nameof(Force)} = {Force} }}";
}
