namespace Demuxer.Sdk.AppCatalog.Contracts;

/// <summary>
/// Probes one announced setting.
/// </summary>
public sealed record ProbeSettingRequest
{
    /// <summary>
    /// The candidate value, exactly as it would be filled — never committed.
    /// </summary>
    public string? Value { get; init; }

    /// <summary>
    /// Only whether a value was offered is printed; the candidate itself stays out of logs.
    /// </summary>
    public override string ToString() =>
        $"{nameof(ProbeSettingRequest)} {{ {nameof(Value)} = {(Value == null ? "none" : "offered")} }}";
}
