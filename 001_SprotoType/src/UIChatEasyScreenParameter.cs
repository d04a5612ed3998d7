/*
 * Carries the transform whose position the quick-pick panel copies, plus the marker string its
 * cells broadcast.
 */
using UnityEngine;

public class UIChatEasyScreenParameter : ScreenParameter
{
    public Transform trans;
    public string biaozhi;
    public UIChatEasyScreenParameter(Transform _trans, string _biaozhi)
    {
        trans = _trans;
        biaozhi = _biaozhi;
    }
}
