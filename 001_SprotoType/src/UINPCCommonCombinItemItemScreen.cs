/*
 * Shows one ingredient of a compose recipe as a cell: an item or currency icon, a count, an
 * optional "+level" label and a fixed caption. The control class only holds the UI references. The
 * screen adds its button listener in OnInit and removes it in OnDestroy. The parent list calls
 * UpdateScreen with one requireInfo per cell. Clicking opens the item details window in look mode,
 * but only once a positive item id has been stored.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINPCCommonCombinItemItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtNum;
    public TextMeshProUGUI txtCompose;
    public TextMeshProUGUI txtQiangHua;
    public Button btn;
}

public class UINPCCommonCombinItemItemScreen : SubScreenBase
{
    private UINPCCommonCombinItemItemCtrl m_Ctrl;
    public UINPCCommonCombinItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINPCCommonCombinItemItemCtrl;
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btn.onClick.RemoveListener(OnClickBtn);
    }

    /// <summary>
    /// Stays 0 until UpdateScreen shows a requirement with a positive item id, so a click before
    /// that does nothing.
    /// </summary>
    private long itemId;
    private void OnClickBtn()
    {
        if (itemId > 0)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemDetailsScreen>(new UIItemDetailsParam(itemId, null, EUIItemMode.Look));
        }
    }
    public void UpdateScreen(requireInfo requireInfo)
    {
        if (requireInfo.itemId > 0)
        {
            itemId = requireInfo.itemId;
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(requireInfo.itemId);
            if (itemDefine != null)
            {
                m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
                m_Ctrl.imgIcon.SetNativeSize();
                // The count text is built from the item id, required count and level together, not
                // from the count alone.
                m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum(requireInfo.itemId, requireInfo.itemNum, requireInfo.itemLevel);
            }
            // The level label is handled even when the item config lookup fails, because it
            // depends only on requireInfo.
            if (requireInfo.itemLevel > 0)
            {
                m_Ctrl.txtQiangHua.text = "+" + requireInfo.itemLevel;
                m_Ctrl.txtQiangHua.SetActiveEx(true);
            }
            else
            {
                m_Ctrl.txtQiangHua.SetActiveEx(false);
            }
        }

        // Runs after the item branch. If a requirement has both a positive item id and a positive
        // currency value, the currency icon and count overwrite the item ones and the level label
        // is hidden.
        if (requireInfo.currencyValue > 0)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetCurrencyImage((int)requireInfo.currencyType);
            m_Ctrl.imgIcon.SetNativeSize();
            m_Ctrl.txtNum.text = requireInfo.currencyValue.ToString();
            m_Ctrl.txtQiangHua.SetActiveEx(false);
        }

        m_Ctrl.txtCompose.text = LanguageUtil.GetLanguageMsgByID(10000407, 100);
    }
}
