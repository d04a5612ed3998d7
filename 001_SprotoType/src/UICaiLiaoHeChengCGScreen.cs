/*
 * Drives the single bonus-material slot of the crafting screen. Clicking it opens
 * UICaiLiaoFangRuScreen with the current base rate ChenG, the bonus item and a callback. The
 * returned count is stored in num, shown on the slot and broadcast through OnCGL so the parent can
 * recompute the rate. Updata resets the slot to 0 whenever a new recipe is chosen.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;


public class UICaiLiaoHeChengCGCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgAdd;
    public TMPro.TextMeshProUGUI txtNum;
    public Button btn;
}

public class UICaiLiaoHeChengCGScreen : SubScreenBase
{
    private UICaiLiaoHeChengCGCtrl m_Ctrl = null;
    private itemMakeForNewInfo itemMake;
    /// <summary>
    /// Read by the parent screen when it sends the combine request.
    /// </summary>
    public int num = 0;
    private int ChenG;
    public UICaiLiaoHeChengCGScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICaiLiaoHeChengCGCtrl;
        m_Ctrl.txtNum.text = "0";
        m_Ctrl.imgAdd.SetActiveEx(true);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoFangRuScreen>(new UICaiLiaoFangRuScreenParameter(ChenG, itemMake, (_num) =>
            {
                num = _num;
                m_Ctrl.txtNum.text = num.ToString();
                // The plus sign shows only while nothing has been added.
                m_Ctrl.imgAdd.SetActiveEx(num == 0);
                EventManager.OnCGL.BroadcastMessage(num);
            }));

        });
    }

    public void Updata(itemMakeForNewInfo _itemMake, int _ChenG)
    {
        ChenG = _ChenG;
        num = 0;
        m_Ctrl.txtNum.text = "0";
        m_Ctrl.imgAdd.SetActiveEx(true);
        this.itemMake = _itemMake;
        Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemMake.itemId);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
    }
}
