/*
 * Data holders for role animation. They carry per-frame image and offset data, ride mask and body
 * offsets, frame sequences with a delay, and a map of frame infos keyed by int.
 */
using System;
using System.Collections.Generic;
using SprotoType;

public class RoleAnimaFrameInfo
{
    public float xoffset;                       //在动作点上的横向偏移
    public float yoffset;                       //在动作点上的纵向偏移
    public long imageId;                        //预设图片名称    
    public int soundNo;                         //本剩该播放的声音
    public int isLocalPos;                      //是否使用本地坐标

    /// <summary>
    /// Not set by the constructor, so it stays -1 until assigned.
    /// </summary>
    public int attackPlaySoundFrame = -1;       //攻击特效播放声音

    public RoleAnimaFrameInfo(long _imageId, float _xoffset, float _yoffset, int _soundNo, int _isLocalPos = 0)
    {
        xoffset = _xoffset;
        yoffset = _yoffset;
        soundNo = _soundNo;
        imageId = _imageId;
        isLocalPos = _isLocalPos;
    }
}

/// <summary>
/// Clone copies every field into a new instance; all fields are value types, so the copy shares no
/// state with the source.
/// </summary>
public class RoleRideAnimaOffsetInfo : ICloneable
{
    public long imageId;                        //形象
    public int maskPos;                         //遮罩层
    public int maskOffsetX;                     //遮罩X偏移
    public int maskOffsetY;                     //遮罩Y偏移
    public int maskWidth;                       //遮罩宽度
    public int maskHeight;                      //遮罩高度
    public int roleOffsetX;                     //人物本体偏移
    public int roleOffsetY;                     //人物本体偏移

	public long rid;							//rid(某些操作需要rid)

    public RoleRideAnimaOffsetInfo()
    {

    }

    /// <summary>
    /// Sets only the body offset; imageId, the mask fields and rid stay 0.
    /// </summary>
    public RoleRideAnimaOffsetInfo(int _roleOffsetX, int _roleOffsetY)
    {
        roleOffsetX = _roleOffsetX;
        roleOffsetY = _roleOffsetY;
    }

	/// <summary>
	/// rid is 0 when the caller omits it.
	/// </summary>
	public RoleRideAnimaOffsetInfo(long _imageId, int _maskPos, int _maskOffsetX, int _maskOffsetY, int _maskWidth, int _maskHeight, int _roleOffsetX, int _roleOffsetY, long _rid = 0)
    {
        imageId = _imageId;
        maskPos = _maskPos;
        maskOffsetX = _maskOffsetX;
        maskOffsetY = _maskOffsetY;
        maskWidth = _maskWidth;
        maskHeight = _maskHeight;
        roleOffsetX = _roleOffsetX;
        roleOffsetY = _roleOffsetY;

		rid = _rid;
    }

    public object Clone()
    {
        return new RoleRideAnimaOffsetInfo()
        {
            imageId = imageId,
            maskPos = maskPos,
            maskOffsetX = maskOffsetX,
            maskOffsetY = maskOffsetY,
            maskWidth = maskWidth,
            maskHeight = maskHeight,
            roleOffsetX = roleOffsetX,
            roleOffsetY = roleOffsetY,

			rid = rid,
        };
    }
}

public class RoleAnimaInfo
{
    public int delay;                                       //动作间隔
    /// <summary>
    /// Created empty with each instance, so frames can be added without a null check.
    /// </summary>
    public List<int> frameList = new List<int>();
}

public class RoleOffsetAnimaInfo
{
    public Dictionary<int, RoleAnimaFrameInfo> imageInfos = new Dictionary<int, RoleAnimaFrameInfo>();
}
