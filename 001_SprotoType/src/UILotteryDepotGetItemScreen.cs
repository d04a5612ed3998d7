/*
 * Shows one item from the lottery depot and lets the player choose how many to take before sending
 * the take request. OnInit reads the parameter, fills the item view and sets the MaxNum cap in
 * InitScreen, wires the buttons in InitEvent, then calls OnInputNumber(MaxNum) to start at the
 * highest allowed count. buyCount is the shared state: the add, subtract and typed-number paths
 * all change it and write it to txtNum, and the get button sends it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UILotteryDepotGetItemScreen : SubScreenBase
{
    private UILotteryDepotGetItemCtrl m_Ctrl;

    private UILotteryDepotGetScreenParameter m_Param;
    private Data.ItemDefine itemDefine;
    /// <summary>
    /// Count to take. Every path that raises it caps it by MaxNum and m_Param.itemNum, and the
    /// subtract button keeps it at 0 or above.
    /// </summary>
    private int buyCount = 0;
    /// <summary>
    /// Upper limit on the count. 999999 also means "no item-specific limit": the over-limit tip is
    /// shown only when the cap is some other value.
    /// </summary>
    private int MaxNum = 999999;

    public UILotteryDepotGetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryDepotGetItemCtrl;
        m_Param = param as UILotteryDepotGetScreenParameter;

        // When showBtn is false, both the get button and the game object are hidden, so the screen
        // only displays the item.
        m_Ctrl.btnGet.SetActiveEx(m_Param.showBtn);
        m_Ctrl.game.SetActive(m_Param.showBtn);

        InitScreen();
        InitEvent();
        // Must run after InitScreen so MaxNum is already set. Example: a stacking item with
        // itemNum 40 gives min(999999, 40) = 40; with overlay 0, GetBagNum(0) returning 3 and
        // itemNum 40, it gives 3 and shows the tip as soon as the screen opens.
        OnInputNumber(MaxNum);

    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Removes the global listener added in InitEvent, so a closed screen no longer receives
        // broadcast numbers.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }

    /// <summary>
    /// 主界面UI展示
    /// </summary>
    private void InitScreen()
    {
       
        itemDefine = Common.m_Configs.GetItemByID(m_Param.itemId);
        if (itemDefine != null)
        {
            Sprite itemSprite = UITool.GetItemSprite(itemDefine.imageId);
            SetBase(itemSprite,
                SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID),
                Singleton<ItemLogic>.Instance.GetItemTypeName((ItemType)itemDefine.type),
                SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(itemDefine.ID));
            m_Ctrl.imgBind.SetActiveEx(itemDefine.bind == 1);
        }
        // overlay 0 sets the cap from ItemLogic.GetBagNum(0). Any other value, or an item missing
        // from config, keeps the default cap.
        if (itemDefine != null && itemDefine.overlay == 0)
        {
            MaxNum = Singleton<ItemLogic>.Instance.GetBagNum(0);
        }
        else
        {
            MaxNum = 999999;
        }
    }

    /// <summary>
    /// 按键都写处理
    /// </summary>
    private void InitEvent()
    {
        m_Ctrl.btnGet.onClick.AddListener(() =>
        {
            if (buyCount > 0)
            {
                // Sends the current buyCount for this item, then closes the parent depot get
                // screen.
                ClientSendProtocolMsg.SendLotteryDepotGet(m_Param.itemId, buyCount);
                SingletonMono<GameUIManager>.Instance.CloseUI<UILotteryDepotGetScreen>();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000280));
            }
        });
        // Numbers broadcast on this event go through OnInputNumber, so they get the same caps as
        // the buttons.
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
        // Reads itemDefine, so SetBase depends on InitScreen having loaded a non-null item first.
        ShowItemElement(itemDefine.earth, itemDefine.water, itemDefine.fire, itemDefine.wind);
    }

    private void OnInputNumber(long count)
    {
        // Caps are applied in order: MaxNum, then the depot amount. Example: input 500 with MaxNum
        // 10 and itemNum 4 becomes 10 and shows the tip, then becomes 4.
        if (count > MaxNum)
        {
            count = MaxNum;
            if (MaxNum != 999999)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70892));
            }
        }

        if (count > m_Param.itemNum)
        {
            count = m_Param.itemNum;
        }
        // count is already at most MaxNum, an int, so the cast keeps the upper value.
        buyCount = (int)count;
        m_Ctrl.txtNum.text = buyCount.ToString();
    }

    private void OnClickBtnAdd()
    {
        // Limits the count to 999999 first, then applies the same MaxNum and itemNum caps as typed
        // input. Once at the cap, each further click leaves the value unchanged but can show the
        // tip again.
        buyCount = Mathf.Clamp(buyCount + 1, 0, 999999);
        if (buyCount > MaxNum)
        {
            buyCount = MaxNum;
            if (MaxNum != 999999)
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
        // Decreasing needs only the floor of 0, since it can't pass either cap.
        buyCount = Mathf.Clamp(buyCount - 1, 0, 999999);
        m_Ctrl.txtNum.text = buyCount.ToString();
    }

    /// <summary>
    /// 五行属性
    /// </summary>
    private void ShowItemElement(int earth,int water, int fire,int wind)
    {

        // Each element label is shown only for a positive value. Text is written only to shown
        // labels, so hidden ones keep their old text.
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
        // Only opens the popup. buyCount changes when OnInputNumber runs.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(true));
    }
}
