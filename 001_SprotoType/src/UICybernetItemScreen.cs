/*
 * Fills one row of the window from a single entry. It shows the entry's item in a common item
 * view, shows the icon of a second item given by id (sized to match a 54×54 box by height), and
 * writes the entry's target number. A null entry leaves the row unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class UICybernetItemScreen : SubScreenBase
{
    private UICybernetItemCtrl m_Ctrl;

    public UICybernetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UICybernetItemCtrl)ctrl;
    }

    public void Updata(KillItemInfo itemInfo, long id)
    {
        if (itemInfo != null)
        {
            // A new UICommonItemScreen is made and initialised on every call, over the same
            // itemCtrl.
            UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
            itemScreen.Init();
            ItemDefine define = Common.m_Configs.GetItemByID(itemInfo.itemId, null);
            // The looked-up definition is passed on unchecked, even when the id matches nothing.
            itemScreen.UpdateItemByItemDefine(define, 0, -1, true);
            ItemDefine iconDefine = Common.m_Configs.GetItemByID(id);
            // An unknown icon id keeps the image's previous sprite, while the number is still
            // updated.
            if (iconDefine != null)
            {
                m_Ctrl.img.sprite = UITool.GetItemSprite(iconDefine.imageId);
                UITool.SetImageSize(m_Ctrl.img, EImageSizeType.MatchHeight, new Vector2(54, 54));
            }
            m_Ctrl.txt.text = itemInfo.targetNum.ToString();
        }
    }
}
