/*
 * Shows one required item of a task row: its icon, how many the player holds against how many are
 * needed, and a button that opens the synthesis tips for that item. The screen keeps the last need
 * entry it was given and listens for item-info messages, so when one arrives it runs Updata again
 * and the held count is read afresh from ItemLogic.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIXuanShangMyItemItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public UnityEngine.UI.Button btn;
    public TMPro.TextMeshProUGUI txtNum;
}

public class UIXuanShangMyItemItemScreen : SubScreenBase
{
    UIXuanShangMyItemItemCtrl m_Ctrl;
    SprotoType.newWtTaskInfothingInfo newWt;
    bool hasEnough;
    public UIXuanShangMyItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXuanShangMyItemItemCtrl;
        // Unregistering first means a second OnInit cannot leave two subscriptions that would each
        // call ItemInfoResponse.
        MessageRoute.UnReg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
        MessageRoute.Reg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
    }

    public void Updata(SprotoType.newWtTaskInfothingInfo _newWt)
    {
        newWt = _newWt;
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        itemScreen.UpdateItemById(newWt.id, (int)newWt.num, -1);
        SetNum(newWt.id, newWt.num);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UITipsItemSynthesisScreen>(new UITipsItemSynthesisScreenParameter((int)newWt.id), true);
        });
    }

    void SetNum(long itemId, long needNum)
    {
        int count = Singleton<ItemLogic>.Instance.GetItemCount(itemId);
        // A shortfall shows the held count in red, otherwise in green; e.g. 3 held of 5 needed
        // gives a red 3 followed by /5.
        if (count < needNum)
        {
            m_Ctrl.txtNum.text = string.Format("<color=#ff0000>{0}</color>/{1}", count, needNum);
            hasEnough = false;
        }
        else
        {
            m_Ctrl.txtNum.text = string.Format("<color=#36ff00>{0}</color>/{1}", count, needNum);

            hasEnough = true;
        }
    }

    void ItemInfoResponse(MessageRouteArg arg)
    {
        if (newWt != null)
        {
            Updata(newWt);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
    }
}
