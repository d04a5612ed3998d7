/*
 * Holds the ride info panel's UI references and the parameter that opens it, carrying the item id,
 * item info, mode, skin type and a role looked up by rid.
 */
using SprotoType;
using UnityEngine;

public class UIRideInfoCtrl : UICtrlBase
{
    public TMPro.TextMeshProUGUI txtContent;
    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtTime;
    public UnityEngine.UI.Image imgIcon;
    public UnityEngine.UI.Toggle togLock;
    public UIItemBottomCtrl bottomCtrl;
    public UnityEngine.UI.Image imgBind;

    public UnityEngine.UI.RawImage raw;
    public UIImgHuanPi huanPi;
}

public class UIRideInfoScreenParameter : ScreenParameter
{
    //数量大于1时候有效
    public int num = 1;
    public long itemId;
    public long index = -1;
    public EUIItemMode mode;
    public ItemInfo itemInfo;
    public Role role;
    public RidePifuType ridePifu;

    public UIRideInfoScreenParameter(long id, ItemInfo _itemInfo, EUIItemMode _mode, RidePifuType _ridePifu, long rid = 0)
    {
        itemId = id;
        mode = _mode;
        itemInfo = _itemInfo;
        this.ridePifu = _ridePifu;
        role = MultiDataMgr<Role>.GetEx(rid);
        // With bag data, the overlay count and bag index replace the defaults of 1 and -1.
        if (_itemInfo != null)
        {
            num = (int) _itemInfo.overlay;
            index = _itemInfo.itemIndex;
        }
    }
}
