/*
 * Fills one slot's icon from a requireInfo: Updata stores it, looks up its itemId in the item
 * config, and sets imgIcon to that item's imageId sprite. OnInit must run first, because it sets
 * m_Ctrl.
 */
using UnityEngine.UI;

public class UIDuiHuanFHCtrl : UISubCtrlBase
{
    public Image imgIcon;
}

public class UIDuiHuanFHScreen : SubScreenBase
{
    private UIDuiHuanFHCtrl m_Ctrl;

    private Data.requireInfo require;

    public UIDuiHuanFHScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter){ }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIDuiHuanFHCtrl;
    }

    public void Updata(Data.requireInfo _require)
    {
        require = _require;
        var itemDefine = Common.m_Configs.GetItemByID(require.itemId);

        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
    }
}
