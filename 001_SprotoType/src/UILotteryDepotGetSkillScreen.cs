/*
 * Skill-item version of the depot take screen. It has the same count handling as the item version,
 * capped at 9999, and adds a ReuseLayout with one UICommonSkillScreen cell per entry in
 * itemDefine.skill. OnInit fills the view and sets the cap in InitScreen, wires the buttons in
 * InitEvent, then calls OnInputNumber(MaxNum). buyCount is changed by the add, subtract and
 * typed-number paths and sent by the get button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UILotteryDepotGetSkillScreen : SubScreenBase
{
    private UILotteryDepotGetSkillCtrl m_Ctrl;

    private UILotteryDepotGetScreenParameter m_Param;
    private Data.ItemDefine itemDefine;
    /// <summary>
    /// Count to take. The add path and the typed-number path cap it by MaxNum and m_Param.itemNum.
    /// </summary>
    private int buyCount = 0;
    /// <summary>
    /// Count cap. 9999 also means "no item-specific limit", so the over-limit tip is skipped when
    /// the cap equals it.
    /// </summary>
    private int MaxNum = 9999;

    public UILotteryDepotGetSkillScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryDepotGetSkillCtrl;
        m_Param = param as UILotteryDepotGetScreenParameter;

        // A false showBtn hides the get button and the game object together.
        m_Ctrl.btnGet.SetActiveEx(m_Param.showBtn);
        m_Ctrl.game.SetActive(m_Param.showBtn);

        InitScreen();
        InitEvent();
        // Called after InitScreen has set MaxNum. Example: a stacking item with itemNum 120 starts
        // at 120; with itemNum 20000 it starts at 9999, and no tip is shown because the cap is the
        // default.
        OnInputNumber(MaxNum);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Removes the OnInputNumber listener registered in InitEvent.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }

    /// <summary>
    /// Maps cell index to itemDefine.skill[index]. Indexes stay in range because cellCount is set
    /// to skill.Count.
    /// </summary>
    private void OnUpdata(SubScreenBase subScreen, int index)
    {
        (subScreen as UICommonSkillScreen).UpdateItemBySkillId(itemDefine.skill[index].skillId, itemDefine.skill[index].skillLevel);
    }

    /// <summary>
    /// 主界面UI展示
    /// </summary>
    private void InitScreen()
    {
        // The cell type and update callback are set before cellCount. The plain assignment
        // replaces any earlier callback.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UICommonSkillScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdata;

        itemDefine = Common.m_Configs.GetItemByID(m_Param.itemId);
        if (itemDefine != null)
        {
            // Set only for a config item that exists. If the item is missing, the layout keeps its
            // previous count.
            m_Ctrl.reuseLayout.cellCount = itemDefine.skill.Count;
            Sprite itemSprite = UITool.GetItemSprite(itemDefine.imageId);
            SetBase(itemSprite,
                SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID),
                Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)itemDefine.type),
                SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID));
            m_Ctrl.imgBind.SetActiveEx(itemDefine.bind == 1);
        }
        // overlay 0 sets the cap from ItemLogic.GetBagNum(0). Otherwise the cap goes back to 9999.
        if (itemDefine != null && itemDefine.overlay == 0)
        {
            MaxNum = Singleton<ItemLogic>.Instance.GetBagNum(0);
        }
        else
        {
            MaxNum = 9999;
        }
    }

    /// <summary>
    /// 按键都写处理
    /// </summary>
    private void InitEvent()
    {
        // A count of 0 sends nothing and shows tip 10000280 instead.
        m_Ctrl.btnGet.onClick.AddListener(() =>
        {
            if (buyCount > 0)
            {
                ClientSendProtocolMsg.SendLotteryDepotGet(m_Param.itemId, buyCount);
                SingletonMono<GameUIManager>.Instance.CloseUI<UILotteryDepotGetScreen>();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000280));
            }
        });
        // Broadcast numbers are capped in OnInputNumber exactly like button input.
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        m_Ctrl.btnAdd.onClick.AddListener(OnClickBtnAdd);
        m_Ctrl.btnSub.onClick.AddListener(OnClickBtnSub);
        m_Ctrl.input.onClick.AddListener(OnClickBtnInput);
    }
    public void SetBase(Sprite sprite, string name, string type, string des)
    {
        m_Ctrl.imgIcon.sprite = sprite;
        m_Ctrl.imgIcon.SetNativeSize();
        m_Ctrl.txtContent.text = des;
        m_Ctrl.txtName.text = name;
        m_Ctrl.txtDes.text = type;
        m_Ctrl.togLock.SetActiveEx(false);
        m_Ctrl.txtTime.SetActiveEx(false);
        // Uses itemDefine, which InitScreen has already loaded and checked for null.
        ShowItemElement(itemDefine.earth,itemDefine.water,itemDefine.fire,itemDefine.wind);
    }

    private void OnInputNumber(long count)
    {
        // MaxNum is applied first, then the depot amount. Example: 15000 with the default cap
        // becomes 9999 without a tip, then becomes itemNum if that is lower.
        if (count > MaxNum)
        {
            count = MaxNum;
            if (MaxNum != 9999)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70892));
            }
        }

        if (count > m_Param.itemNum)
        {
            count = m_Param.itemNum;
        }
        buyCount = (int)count;
        m_Ctrl.txtNum.text = buyCount.ToString();
    }

    private void OnClickBtnAdd()
    {
        // Limits the count to 9999, then to MaxNum with the tip when the cap isn't the default,
        // then to the depot amount.
        buyCount = Mathf.Clamp(buyCount + 1, 0, 9999);
        if (buyCount > MaxNum)
        {
            buyCount = MaxNum;
            if (MaxNum != 9999)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70892));
            }
        }

        if (buyCount > m_Param.itemNum)
        {
            buyCount = (int)m_Param.itemNum;
        }
        m_Ctrl.txtNum.text = buyCount.ToString();
    }

    private void OnClickBtnSub()
    {
        // Only the floor of 0 applies when decreasing.
        buyCount = Mathf.Clamp(buyCount - 1, 0, 9999);
        m_Ctrl.txtNum.text = buyCount.ToString();
    }

    /// <summary>
    /// 五行属性
    /// </summary>
    private void ShowItemElement(int earth, int water,int fire, int wind)
    {

        // Labels with a value of 0 or less are hidden and their text is left untouched.
        m_Ctrl.txtEarth.SetActiveEx(earth > 0);
        m_Ctrl.txtWater.SetActiveEx(water > 0);
        m_Ctrl.txtFire.SetActiveEx(fire > 0);
        m_Ctrl.txtWind.SetActiveEx(wind > 0);

        if (earth > 0)
        {
            m_Ctrl.txtEarth.text = earth.ToString();

        }
        if (fire > 0)
        {
            m_Ctrl.txtFire.text = fire.ToString();
        }

        if (water > 0)
        {
            m_Ctrl.txtWater.text = water.ToString();
        }

        if (wind > 0)
        {
            m_Ctrl.txtWind.text = wind.ToString();
        }
    }

    private void OnClickBtnInput()
    {
        // Only opens the popup. The count changes only when OnInputNumber runs.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(true));
    }
}
