/*
 * Shows the selected pet's name, level and model, lists the costs from PetAttrRandRequire, and
 * handles three buttons. Updata must run first, since the buttons and the cost check use the pet,
 * role and definition it stores. The confirm button checks costs with IsHave and, if they are met,
 * sends the calculation request and sets awaitingRecord. OnpetRandAttrGetRecord, called from
 * outside, then keeps the record and its index, which the save button sends back. The model is
 * shown under the key "XiSuiPet" and hidden again on destroy.
 */
using UnityEngine;
using Data;
using SprotoType;
using UnityEngine.UI;

public class UIXiShuiRightScreen : SubScreenBase
{
    private UIXiShuiRightCtrl m_Ctrl;
    private PetAttrRandDefine petAttr;

    private PetInfo petInfo;
    private Role role;

    //每次请求生成的洗髓记录
    private petRandAttrGetRecordInfo info;
    /// <summary>
    /// The index passed in with the record; the save button sends it back unchanged.
    /// </summary>
    private int infoIndex;

    public UIXiShuiRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXiShuiRightCtrl;
        InitEvent();
        InitScreen();
    }

    public void InitScreen()
    {
        m_Ctrl.txtName.text = "";
        m_Ctrl.txtLevel.text = "";
        // The text and item controls hidden here act as templates; Updata clones them and
        // activates each clone.
        m_Ctrl.raw.SetActiveEx(false);
        m_Ctrl.itemCtrl.SetActiveEx(false);
        m_Ctrl.trans.DelChildren();
        m_Ctrl.txtHuoBi.SetActiveEx(false);
        m_Ctrl.trans2.DelChildren();
    }

    /// <summary>
    /// Only the confirm button sets this, and Updata or storing a record clears it, so records not
    /// requested from this panel are not kept.
    /// </summary>
    private bool awaitingRecord;

    private void InitEvent()
    {
        m_Ctrl.btnRZ.onClick.AddListener(delegate()
        {
            // Opens another screen with the pet, role and definition stored by Updata; before
            // Updata these are null.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIXiSuiRZScreen>(
                new UIXiSuiRZScreenParameter(petInfo, role, petAttr), true);
        });

        m_Ctrl.btnOk.onClick.AddListener(delegate()
        {
            if (petInfo != null)
            {
                int i = IsHave();
                if (i == 0)//判断消耗是否满足
                {
                    // The flag is set before sending so that the record answering this request is
                    // accepted.
                    awaitingRecord = true;
                    ClientSendProtocolMsg.SendpetRandAttrCale(petInfo.petIndex, role.roleAttr.rid);
                }
                else if (i == 1)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true); //货币不足
                }
                else if (i == 2)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(14008), true); //材料不够
                }
            }
        });

        m_Ctrl.btnBaoCun.onClick.AddListener(delegate()
        {
            // Saving works only after a record has been stored since the last Updata.
            if (info != null)
            {
                ClientSendProtocolMsg.SendpetRandAttrSet(petInfo.petIndex, infoIndex,role.roleAttr.rid);
            }

        });
    }

    public void Updata(PetInfo _petInfo, PetAttrRandDefine _petAttr, Role _role)
    {
        role = _role;
        petInfo = _petInfo;
        petAttr = _petAttr;
        // Clearing the record and the flag means a result for the previous pet is not kept and
        // cannot be saved for this one.
        info = null;
        awaitingRecord = false;
        m_Ctrl.txtName.text = _petInfo.name;
        m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(70448, _petInfo.trans, _petInfo.level) ;
        // Hiding first removes any model left under the same key before the new pet is shown.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("XiSuiPet");
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("XiSuiPet", m_Ctrl.raw, _petInfo.imageId, 0, 1, 3,                                                              0, 0, _petInfo.lightEffectId);
        m_Ctrl.raw.SetActiveEx(true);
        
        //表里是datalist  限制条件是有条件才显示  全被筛选掉了 旁边不会有 东西往左回忘右
        bool isShowHuobi = false;
        bool isShowItem = false;

        foreach (var item in petAttr.PetAttrRandRequire)
        {
            if(item.currencyType > 0 && item.currencyValue > 0)
                isShowHuobi = true;
            
            if(item.currencyType > 0 && item.payValue > 0)
                isShowHuobi = true;

            if(item.itemId > 0)
                isShowItem = true;
        }
        
        m_Ctrl.imgline.SetActiveEx(isShowHuobi&&isShowItem);
        
        // All four parents are emptied, since the other layout may have been used for the previous
        // pet.
        m_Ctrl.trans.DelChildren();
        m_Ctrl.trans1.DelChildren();
        
        m_Ctrl.trans2.DelChildren();
        m_Ctrl.trans3.DelChildren();
        
        // Currency goes under trans2 when items also exist and under trans3 when it is alone;
        // items go under trans alongside currency and under trans1 when alone.
        var targetTrans = m_Ctrl.trans2;
        if (isShowHuobi)
        {
            if (isShowItem)
            {
                targetTrans = m_Ctrl.trans2;
            }
            else
            {
                targetTrans = m_Ctrl.trans3;
            }
        }

        var targetTrans1 = m_Ctrl.trans;
        if (isShowItem)
        {
            if (isShowHuobi)
            {
                targetTrans1 = m_Ctrl.trans;
            }
            else
            {
                targetTrans1 = m_Ctrl.trans1;
            }
        }
        foreach (var item in petAttr.PetAttrRandRequire)
        {
            // One entry can add a fixed currency cost, a score-based cost and an item, each only
            // if its fields are positive.
            if (item.currencyType > 0 && item.currencyValue > 0)
            {
                var txt = GameObject.Instantiate(m_Ctrl.txtHuoBi, targetTrans);
                txt.text = StringUtil.CurrecyToString((ECurrecyType) item.currencyType, item.currencyValue, 24);
                txt.SetActiveEx(true);
            }

            // This cost scales with the pet's score and is rounded up, so a product of 4.5 is
            // shown as 5; IsHave uses the same formula.
            if (item.currencyType > 0 && item.payValue > 0)
            {
                var txt = GameObject.Instantiate(m_Ctrl.txtHuoBi, targetTrans);
                int moneyValue = (int)Mathf.Ceil(item.payValue * _petInfo.score);
                txt.text = StringUtil.CurrecyToString((ECurrecyType) item.currencyType, moneyValue, 24);
                txt.SetActiveEx(true);
            }

            if (item.itemId > 0)
            {
                var ctrl = GameObject.Instantiate(m_Ctrl.itemCtrl, targetTrans1);
                // Each clone gets its own item screen, initialised here because it is not created
                // through the parent screen.
                var screen = new UIXiShuiRightItemScreen(ctrl, null);
                screen.Init();
                screen.Updata(item.itemId,item.itemNum);
                ctrl.SetActiveEx(true);
            }
        }
    }

    /// <summary>
    /// 请求洗髓，返回洗髓记录后处理
    /// </summary>
    /// <param name="_info"></param>
    public void OnpetRandAttrGetRecord(petRandAttrGetRecordInfo _info, int index)
    {
        // Only the first record after a confirm is stored; later ones are ignored until the button
        // is pressed again.
        if (awaitingRecord)
        {
            info = _info;
            infoIndex = index;
            awaitingRecord = false;
        }
    }

    /// <summary>
    /// 判断消耗的道具和货币是否满足
    /// 0满足
    /// 1货币不满足
    /// 2道材料不满足
    /// </summary>
    /// <returns></returns>
    private int IsHave()
    {
        // Entries are checked in list order and the method returns at the first shortfall; within
        // one entry, currency comes before items, so an entry short on both returns 1.
        int i = 0;
        foreach (var item in petAttr.PetAttrRandRequire)
        {
            if (item.currencyType > 0 && item.currencyValue > 0)
            {
                var aa = SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType) item.currencyType,
                    item.currencyValue, role.roleAttr.rid);
                // A false result from GetCurrency counts as not enough currency.
                if (!aa)
                {
                    return 1;
                }
            }

            if (item.currencyType > 0 && item.payValue > 0)
            {
                int moneyValue = (int) Mathf.Ceil(item.payValue * petInfo.score);
                var aa = SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType) item.currencyType,
                    moneyValue, role.roleAttr.rid);
                if (!aa)
                {
                    return 1;
                }
            }

            if (item.itemId > 0)
            {
                if (Singleton<ItemLogic>.Instance.GetItemCount(item.itemId) < item.itemNum)
                {
                    return 2;
                }
            }
        }

        return i;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("XiSuiPet");
    }
}
