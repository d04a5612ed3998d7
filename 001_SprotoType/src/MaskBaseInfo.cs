/*
 * Serializable display options for a masked window, such as mask level, position and event
 * pass-through.
 */
using UnityEngine;

[System.Serializable]
public class MaskBaseInfo
{
    /// <summary>
    /// 隐藏主界面
    /// </summary>
    public bool hideMainCanvas;
    public bool showResource;
    public bool showBlackMask;
    public Vector3 pos;
    public int maskLevel;
    public bool isPassEvent;
}
