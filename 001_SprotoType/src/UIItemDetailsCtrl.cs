/*
 * Holds the view references for the item details popup and the parameter that opens it. The
 * parameter resolves role from rid through MultiDataMgr<Role>.GetEx. When item info is supplied,
 * num takes its overlay and index its itemIndex; otherwise num stays 1 and index stays -1.
 */
using UnityEngine;
using UnityEngine.Events;

public class UIItemDetailsCtrl : UICtrlBase
{
	public TMPro.TextMeshProUGUI txtContent;

	public TMPro.TextMeshProUGUI txtName;

	public TMPro.TextMeshProUGUI txtDes;

	public TMPro.TextMeshProUGUI txtTime;

	public UnityEngine.UI.Image imgIcon;

	public UnityEngine.UI.Toggle togLock;

	public UIItemBottomCtrl bottomCtrl;

	public UnityEngine.UI.Image imgBind;

	public TMPro.TextMeshProUGUI txtWind;

	public TMPro.TextMeshProUGUI txtWater;

	public TMPro.TextMeshProUGUI txtFire;

	public TMPro.TextMeshProUGUI txtEarth;

	public GameObject objWind;

	public GameObject objWater;

	public GameObject objFire;

	public GameObject objEarth;

	public UIImgHuanPi huanPi;
}

public class UIItemDetailsParam : ScreenParameter
{
	public long itemId;

	public EUIItemMode mode;

	public SprotoType.ItemInfo itemInfo;

	public Role role;

	public long index = -1L;

	public int num = 1;

	public UIItemDetailsParam(long id, SprotoType.ItemInfo _itemInfo, EUIItemMode _mode, long rid = 0L)
	{
		itemId = id;
		mode = _mode;
		itemInfo = _itemInfo;
		role = MultiDataMgr<Role>.GetEx(rid);
		if (_itemInfo != null)
		{
			num = (int)_itemInfo.overlay;
			index = _itemInfo.itemIndex;
		}
	}
}
