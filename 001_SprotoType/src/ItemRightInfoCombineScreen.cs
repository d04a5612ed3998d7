/*
 * Fills a container with one text line per item of a suit, each line cloned from the controller's
 * template text under its layout transform.
 */
using Data;
using TMPro;
using UnityEngine;

/// <summary>
/// 套装
/// </summary>
public class ItemRightInfoCombineScreen : SubScreenBase
{
    ItemRightInfoCombineCtrl m_Ctrl;
    public ItemRightInfoCombineScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as ItemRightInfoCombineCtrl;
    }
    /// <summary>
    /// Clears the layout first, so repeated calls don't stack lines. An unknown suit leaves the
    /// layout empty. An item ID with no config still gets a clone, but that clone keeps the text
    /// and active state it had on the template.
    /// </summary>
    public void Updata(int suitCode)
    {
        GameObjectEx.DelChildren(m_Ctrl.layOut);
        var suitDefine = Common.m_Configs.GetSuitByID(suitCode);
        if (suitDefine != null)
        {
            foreach (var reel in suitDefine.allSuit)
            {
                TextMeshProUGUI txt = GameObject.Instantiate(m_Ctrl.symbol, m_Ctrl.layOut);
                var item = Common.m_Configs.GetItemByID(reel);
                if (item != null)
                {
                    txt.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID);
                    GameObjectEx.SetActiveEx(txt, true);
                }
            }
        }

    }
}
