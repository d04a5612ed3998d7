/*
 * Fills the right-hand detail panel of the sacrifice view from the OnClickSacrificeItem event. The
 * event carries an item definition and a pet definition, and the item one takes priority when it
 * is non-null. The panel shows the matching item's icon, name and description, and chooses which
 * of four manual buttons is visible. The button handlers read the stored definitions at click
 * time, so each button opens a screen for the latest selection.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class UIItemCombinRightItemPetPanelCtrl : UISubCtrlBase
{
    public Image icon;
    public Button manual;
    public Button manual1;
    public Button manual2;
    public Button manual3;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI info;
}

public class UIItemCombinRightItemPetPanelScreen : SubScreenBase
{
    private UIItemCombinRightItemPetPanelCtrl m_Ctrl;
    /// <summary>
    /// Both are set together from each click event, and either one may be null.
    /// </summary>
    private KillItemDefine itemDefine;
    private KillPetDefine petDefine;
    private EUIItemCombinMode mode;

    public UIItemCombinRightItemPetPanelScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemCombinRightItemPetPanelCtrl;
        ButtonEvent();
    }

    void ButtonEvent()
    {
        EventManager.OnClickSacrificeItem.AddEventListener(OnClickSacrificeItem);
        //幻化图鉴
        m_Ctrl.manual.onClick.RemoveAllListeners();
        m_Ctrl.manual.onClick.AddListener(() =>
        {
            // Reads itemDefine when clicked, so it uses the most recently selected item.
            SingletonMono<GameUIManager>.Instance.OpenUI<UICybernetScreen>(new UICybernetScreenParameter(itemDefine.killInfo,itemDefine.ID), true);
        });
        //赛博图鉴
        m_Ctrl.manual1.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemCombinSacrificeManualScreen>(new UIItemCombinSacrificeManualScreenParameter(petDefine,(int)petDefine.ID), true);
        });
        //怪物融合--达到删除上限
        m_Ctrl.manual2.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemCombinSacrificeManualScreen>(new UIItemCombinSacrificeManualScreenParameter(petDefine, (int)petDefine.ID), true);
        });
        //怪物融合--未在允许删除状态里
        m_Ctrl.manual3.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(80048), true);
        });
    }

    private void OnClickSacrificeItem(KillItemDefine _itemDefine,KillPetDefine _petDefine, GameObject _select)
    {
        itemDefine = _itemDefine;
        petDefine = _petDefine;
        ItemDefine item;
        // With a non-null item definition, petDefine is not read for the buttons or the lookup.
        if (itemDefine != null)
        {
            item = Common.m_Configs.GetItemByID(itemDefine.ID);
            GameObjectEx.SetActiveEx(m_Ctrl.manual, true);
            GameObjectEx.SetActiveEx(m_Ctrl.manual1, false);
            GameObjectEx.SetActiveEx(m_Ctrl.manual2, false);
            GameObjectEx.SetActiveEx(m_Ctrl.manual3, false);
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.manual, false);
            // With no item definition, the pet's ID is used as an item id for the icon and the
            // texts.
            item = Common.m_Configs.GetItemByID(petDefine.ID);
            //赛博图鉴
            if (petDefine.killInfo.Count > 0)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.manual1, true);
                GameObjectEx.SetActiveEx(m_Ctrl.manual2, false);
                GameObjectEx.SetActiveEx(m_Ctrl.manual3, false);
            }
            //达到删除上限
            else if (petDefine.reheatForAllInfo.Count > 0)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.manual1, false);
                GameObjectEx.SetActiveEx(m_Ctrl.manual2, false);
                GameObjectEx.SetActiveEx(m_Ctrl.manual3, true);
            }
            //不可填充怪物
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.manual1, false);
                GameObjectEx.SetActiveEx(m_Ctrl.manual2, true);
                GameObjectEx.SetActiveEx(m_Ctrl.manual3, false);
            }
        }
        // If the config lookup finds no item, the icon, name and description keep their previous
        // values.
        if (item != null)
        {
            m_Ctrl.icon.sprite = UITool.GetItemSprite(item.imageId);
            m_Ctrl.icon.SetNativeSize();
            m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID);
            m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(item.ID);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Drops the click listener added in ButtonEvent.
        EventManager.OnClickSacrificeItem.RemoveListener(OnClickSacrificeItem);
    }
}
