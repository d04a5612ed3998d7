/*
 * Drives one left-panel slot. Updata stores the item id, pet and type, draws the item through a
 * fresh UICommonItemScreen and checks the bag. When the bag holds the item, the label turns yellow
 * and a click opens UINourishScreen with those three values; otherwise the label is white and
 * clicks do nothing.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIFeedMMLeftItemScreen : SubScreenBase
{
    private UIFeedMMLeftItemCtrl m_Ctrl;

    private int itemId;
    private bool isHave;
    private PetInfo petInfo;
    private int type;
    public UIFeedMMLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFeedMMLeftItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        // The click reads isHave, itemId, petInfo and type when it fires, so it follows the latest
        // Updata call.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (isHave)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UINourishScreen>(new UINourishScreenParameter(itemId,petInfo,type),true);
            }
        });

    }


    public void Updata(int id,PetInfo _petInfo,int _type)
    {
        type = _type;
        petInfo = _petInfo;
        itemId = id;

        var _ItemScreen = new UICommonItemScreen(m_Ctrl.ItemCtrl);
        _ItemScreen.Init();
        _ItemScreen.UpdateItemById(id);
        isHave = HasItem(id);
        m_Ctrl.txtBtn.text = string.Format("<color=#{0}>{1}</color>", isHave ? "ffe400" : "ffffff"
            ,isHave? LanguageUtil.GetLanguageMsgByID(71268): LanguageUtil.GetLanguageMsgByID(70692));

    }

    /// <summary>
    /// Linear scan of every bag entry; returns true on the first item id match and false for an
    /// empty bag.
    /// </summary>
    private bool HasItem(int id)
    {
        var items = SingletonTemplate<DataManager>.Instance.GetBagAllItem(itemStorge: ItemStorge.BAG);
        foreach (var item in items)
        {
            if (item.Value.itemId == id)
            {
                return true;
            }
        }
        return false;
    }
}
