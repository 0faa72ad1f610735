/// <summary>
/// Lists two vertical placements: Top as zero and Bottom as one.
/// </summary>
public enum AMPosition {
    Top = 0,
    Bottom = 1,
}
