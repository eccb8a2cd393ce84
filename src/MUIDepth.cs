/*
 * Depth layers for UI content in enum order from dialogs to screens, with NumDepths as their
 * count, plus the depth gaps used per spacer and per single element.
 */
using System.Collections.Generic;

public class MUIDepth
{
    public enum Depths
    {
        DialogDepth,
        LoadingScreenDepth,
        PopupDepth,
        ScreenDepth,
        NumDepths
    }

    private const float spacerSizeRatio = 0.03f;
    public const float spacerDepth = 0.29999998f;

    private const float singleElementSizeRatio = 0.0005f;
    public const float singleElementDepth = 0.0050000004f;
    
    private static List<float> _depths = null;
}
