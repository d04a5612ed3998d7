/*
 * One material slot. Updata stores the required item and resets the slot to empty. A click opens
 * the placement popup for that item id and count. When the popup reports success, the slot shows
 * the item's icon, sets ok, and broadcasts OnDuiHuanItem so listeners can recheck all slots.
 */
using UnityEngine.Events;
using TMPro;

// 材料格子
public class UIDuiHuanCGScreen : SubScreenBase
{
    private UIDuiHuanCGCtrl m_Ctrl;

    public Data.requireInfo require;

    public bool ok;

    public UIDuiHuanCGScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIDuiHuanCGCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIDuiHuanFangRuScreen>(new UIDuiHuanFangRuScreenParameter(require.itemId, require.itemNum, delegate
            {
                var config = Common.m_Configs.GetItemByID(require.itemId);
                m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(config.imageId);
                m_Ctrl.imgIcon.gameObject.SetActiveEx(true);
                m_Ctrl.imgAdd.gameObject.SetActiveEx(false);
                ok = true;
                EventManager.OnDuiHuanItem.BroadcastMessage();
            }));
        });
    }

    public void Updata(Data.requireInfo _require)
    {
        require = _require;
        // Resetting ok here means a slot reused for a new requirement always starts unfilled, with
        // the add marker showing.
        ok = false;
        m_Ctrl.imgIcon.gameObject.SetActiveEx(false);
        m_Ctrl.imgAdd.gameObject.SetActiveEx(true);
    }
}
