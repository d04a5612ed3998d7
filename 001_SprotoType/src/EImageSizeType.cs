/// <summary>
/// Six sizing modes; Custom is 0 and therefore the default.
/// </summary>
public enum EImageSizeType
{
    Custom,
    NativeSize,
    MatchWidth,
    MatchHeight,
    MatchHeightAdaptive,
    MatchWidthAdaptive,
}
