/*
 * Drives role creation. The player picks one of 12 heads, cycles a colour variant from 0 to 3,
 * names the role and spends two point pools, and then confirms to send a create request. Element
 * points start at 100 and move in steps of 10. Base points start at 20 and move in steps of 1.
 * Creating is refused until the name check passes and both pools reach 0. OnLoadSuccessed sets
 * m_Ctrl and binds handlers, and OnInit relies on m_Ctrl, so it must run after that. OnClose
 * unregisters the response route and listeners and releases the createrole atlas bundle.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine.Events;

/// <summary>
/// 创建角色
/// </summary>
public class UINewCreateRoleScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed, and every handler below reads it.
    /// </summary>
    UINewCreateRoleCtrl m_Ctrl;

    /// <summary>
    /// Preview result from ShowRole. It stays null until a head is selected, so the colour and
    /// direction buttons do nothing to the preview before then.
    /// </summary>
    private UIRoleResult uiRoleResult;
    /// <summary>
    /// 创建角色头
    /// </summary>
    private UINewCreateRoleHeadScreen uICreateRoleHead;
    /// <summary>
    /// 当前选中头像ID
    /// </summary>
    private long id;
    /// <summary>
    /// Collects the name, colour, image id, head id and attribute points. This object is what gets
    /// sent once the player confirms.
    /// </summary>
    RoleEditData roleEditData = new RoleEditData();
    /// <summary>
    /// 元素属性剩余值
    /// </summary>
    int canEleValue;
    /// <summary>
    /// 基础属性剩余值
    /// </summary>
    int canBaseValue;

    public UINewCreateRoleScreen(ScreenParameter parameter) : base("UINewCreateRole", parameter)
    {
        // Both pools start full: 100 element points, which is 10 clicks of 10, and 20 base points.
        canEleValue = 100;
        canBaseValue = 20;
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewCreateRoleCtrl;

        // OnHuanPi fills huanPi.images at indexes 0 to 40, so the control needs at least 41
        // entries.
        OnHuanPi();

        // The preview stays hidden until ShowRole puts a role image into it.
        m_Ctrl.raw.SetActiveEx(false);

        RegisterScreenClose(m_Ctrl.btnClose);

        InitButtonEvent();
        // Head cells broadcast this event when clicked. The handler deselects the other cells and
        // rebuilds the preview.
        RegisterFEvent(EventManager.OnSelectNewCreateRoleHead.Register(OnSelectCreateRoleHead));

        // The attribute rows raise these four events. The handlers keep the pool counters,
        // roleEditData and the labels in step.
        RegisterFEvent(EventManager.OnAddEleAttr.Register(OnAddEleAttr));
        RegisterFEvent(EventManager.OnSubEleAttr.Register(OnSubEleAttr));
        RegisterFEvent(EventManager.OnAddBaseAttr.Register(OnAddBaseAttr));
        RegisterFEvent(EventManager.OnSubBaseAttr.Register(OnSubBaseAttr));
    }

    /// <summary>
    /// Gives each skin image slot a sprite by fixed index, from either the createrole or the public
    /// atlas bundle. The slot order must match the huanPi.images list on the control.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "bg_ditu");

        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_fanhui");

        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_xuanzherenwu");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_saizi_ditu");

        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_saizi");

        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_qiehuanrenwu_dikuang");

        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_renwuditu");

        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big3");

        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big3");

        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_qiehuanrenwu_di");

        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");

        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao1");

        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao5");

        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");

        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao1");

        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao2");

        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");

        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao1");

        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao3");

        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");

        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao1");

        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_shuzhitiao4");

        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "img_qiehuanrenwu_di");

        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jian");

        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"), "btn_jia");

        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
    }
    /// <summary>
    /// 初始化按钮事件
    /// </summary>
    void InitButtonEvent()
    {
        // A replace event closes this screen. OnClose removes this listener again.
        EventManager.OnREPLACE.AddEventListener(OnREPLACE);
        m_Ctrl.btnCreate.onClick.AddListener(OnClickCreate);
        m_Ctrl.inputName.onEndEdit.AddListener(OnEndEdit);
        // The random name is also written into roleEditData, because roleEditData and not the
        // input field is what gets sent.
        m_Ctrl.btnRoll.onClick.AddListener(() =>
        {
            m_Ctrl.inputName.text = StringUtil.RandomName();
            roleEditData.name = m_Ctrl.inputName.text;
        });
        m_Ctrl.btnColor.onClick.AddListener(() =>
        {
            OnClickRight();
        });
        // Does nothing until a head has been chosen and a preview exists.
        m_Ctrl.btnDir.onClick.AddListener(() =>
        {
            if (uiRoleResult != null)
            {
                uiRoleResult.m_UIRole.ClickRole(false);
            }
        });
    }

    /// <summary>
    /// Stores the filtered text in both the field and roleEditData, so the sent name matches the
    /// shown one.
    /// </summary>
    private void OnEndEdit(string str)
    {
        m_Ctrl.inputName.text = StringUtil.FilterContent(str);
        roleEditData.name = m_Ctrl.inputName.text;
    }

    void OnClickRight()
    {
        // Pre-increments and wraps the colour into 0 to 3. For example, 3 becomes 4 and
        // Mathf.Repeat(4, 4) gives 0. The colour is kept even without a preview, so the next head
        // selection uses it.
        roleEditData.color = (int)Mathf.Repeat(++roleEditData.color, 4);
        if (uiRoleResult != null)
        {
            // RoleDefine tables are indexed by head id minus 1, since heads run from 1 to 12, and
            // by colour. Changing the image id on the live role and calling ChangeImage redraws
            // the preview without rebuilding it.
            int rightImgID = RoleDefine.m_RoleMetamoList[id - 1, roleEditData.color];
            roleEditData.imageId = rightImgID;
            uiRoleResult.m_Role.roleAttr.imageId = rightImgID;
            uiRoleResult.m_UIRole.ChangeImage();
        }
    }

    /// <summary>
    /// 点击创建
    /// </summary>
    void OnClickCreate()
    {
        // The checks run in order: StringLenght with bounds 2 and 7, then the element pool, then
        // the base pool. Each failed check shows its own tip and stops.
        if (!StringUtil.StringLenght(2,7, m_Ctrl.inputName.text))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70585));
            return;
        }

        // Every element point must be spent before creating.
        if (canEleValue != 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70586));
            return;
        }

        if (canBaseValue != 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70587));
            return;
        }
        // Nothing is sent yet. The request goes out only from OnConfirmResult, after the
        // confirmation box answers.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70057), OnConfirmResult, true), true);
    }

    private void OnConfirmResult(EResult result)
    {
        if (result == EResult.OK)
        {
            // The locally stored last login type chooses which of two create requests
            // AccountNetManager sends, and 0 is used when nothing is stored. Any answer other than
            // OK sends nothing.
            if (LocalStore.GetIntValue(LocalName.LastLoginType, 0) == (int)LoginType.Veltavio)
            {
                SingletonTemplate<AccountNetManager>.Instance.NewSendCreateRole(roleEditData);
            }
            else
            {
                SingletonTemplate<AccountNetManager>.Instance.SendCreateRole(roleEditData);
            }
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The head list has 12 UINewCreateRoleHeadScreen cells. OnUpdateCell gives cell index i
        // the head id i+1, so the ids run 1 to 12.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewCreateRoleHeadScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 12;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;

        // Selecting cell 0 is started as a coroutine on the control, because the layout's
        // SelectCell is an enumerator.
        m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0));

        // Labels show remaining clicks. The element text is the pool divided by 10 (100/10 = 10),
        // and the base text is the raw pool of 20.
        m_Ctrl.txtAttr.text = 10.ToString();
        m_Ctrl.txtBase.text = 20.ToString();

        // A create response stores the returned rid and switches to the game. OnClose unregisters
        // this route.
        MessageRoute.Reg(typeof(Role_RoleCreate.response), RoleCreateResponse);

        EventManager.OnCreateRoleSuccess.AddEventListener(OnCreateRoleSuccess);

        InitSubScreen();
    }

    private void OnCreateRoleSuccess(bool success)
    {
        // Closes only when creation succeeded and at least one logged-in rid is recorded.
        if (success && Role.hadLoginRid.Count > 0)
        {
            CloseSelf();
        }
    }

    public void RoleCreateResponse(MessageRouteArg arg)
    {
        // Sets the current login rid before switching, so the game scene starts with the new role.
        Role.curLoginRid = arg.rid;
        SingletonTemplate<SceneSwitchMgr>.Instance.SwitchGame();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Hides the preview under this control's object name, the same key that ShowRole uses.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(ctrl.gameObject.name);
        MessageRoute.UnReg(typeof(Role_RoleCreate.response), RoleCreateResponse);
        // Releases the createrole bundle that OnHuanPi loaded from.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_createrole"));
        EventManager.OnREPLACE.RemoveListener(OnREPLACE);
        EventManager.OnCreateRoleSuccess.RemoveListener(OnCreateRoleSuccess);
    }

    /// <summary>
    /// 创建属性
    /// </summary>
    public void InitSubScreen()
    {
        // One element row for each control in the list, created without a parameter.
        foreach (var item in m_Ctrl.uIRoleAttrCtrls)
        {
            CreateSubScreen<UIRoleAttrScreen>(item);
        }

        // type counts up with list order, so the n-th base control gets EBaseAttrType value n.
        int type = 0;
        foreach (var item in m_Ctrl.uIRoleBaseAttrCtrls)
        {
            CreateSubScreen<UIRoleBaseAttrScreen>(item, new UIRoleBaseAttrScreenParam((EBaseAttrType)type));
            type++;
        }
    }

    /// <summary>
    /// Turns a zero-based cell index into a one-based head id, so cell 0 shows head 1.
    /// </summary>
    private void OnUpdateCell(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UINewCreateRoleHeadScreen).UpdateItem(index + 1);
    }

    /// <summary>
    /// Sends layout selection down the same path as a user click, which broadcasts the head and
    /// marks it selected.
    /// </summary>
    private void OnSelectCell(SubScreenBase subScreenBase)
    {
        (subScreenBase as UINewCreateRoleHeadScreen).OnClick();
    }

    private void OnAddEleAttr(UIRoleAttrScreen roleAttrScreen, EAttrProgressType progressType)
    {
        // Tries a +10 step. When the pool is already 0 the click is ignored with no tip.
        if (canEleValue > 0)
        {
            bool canAdd = true;
            switch (progressType)
            {
                case EAttrProgressType.Earth:
                    roleEditData.earth += 10;
                    // RoleEleAttrConfig judges all four values after the step. If it rejects them,
                    // the step is undone and no points are spent. For example, earth goes 30 to 40
                    // and, if rejected, back to 30.
                    bool eligibility1 = SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire);
                    if (eligibility1)
                    {
                        // The bar shows the value divided by 100, so earth 40 gives 0.4.
                        roleAttrScreen.UpdateScreen(roleEditData.earth / 100.0f);
                    }
                    else
                    {
                        roleEditData.earth -= 10;
                        canAdd = false;
                    }
                    break;
                case EAttrProgressType.Wind:
                    roleEditData.wind += 10;
                    bool eligibility2 = SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire);
                    if (eligibility2)
                    {
                        roleAttrScreen.UpdateScreen(roleEditData.wind / 100.0f);
                    }
                    else
                    {
                        roleEditData.wind -= 10;
                        canAdd = false;
                    }
                    break;
                case EAttrProgressType.Water:
                    roleEditData.water += 10;
                    bool eligibility3 = SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire);
                    if (eligibility3)
                    {
                        roleAttrScreen.UpdateScreen(roleEditData.water / 100.0f);
                    }
                    else
                    {
                        roleEditData.water -= 10;
                        canAdd = false;
                    }
                    break;
                case EAttrProgressType.Fire:
                    roleEditData.fire += 10;
                    bool eligibility4 = SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire);
                    if (eligibility4)
                    {
                        roleAttrScreen.UpdateScreen(roleEditData.fire / 100.0f);
                    }
                    else
                    {
                        roleEditData.fire -= 10;
                        canAdd = false;
                    }
                    break;
            }

            // The pool drops by 10 only when the step was accepted, for example from 100 to 90
            // with the label showing 9. A rejected step shows a tip instead.
            if (canAdd)
            {
                canEleValue -= 10;
                m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70689));//无法在加该属性
            }
        }
    }

    private void OnSubEleAttr(UIRoleAttrScreen roleAttrScreen, EAttrProgressType progressType)
    {
        // A pool below 100 means some points are spent. Each branch also needs its own value above
        // 0, so no value goes negative and the pool never passes 100.
        if (canEleValue < 100)
        {
            switch (progressType)
            {
                case EAttrProgressType.Earth:
                    if (roleEditData.earth > 0)
                    {
                        // Example: earth 20 becomes 10 and the bar shows 0.1, while the pool goes
                        // from 80 to 90 and the label shows 9.
                        roleEditData.earth -= 10;
                        roleAttrScreen.UpdateScreen(roleEditData.earth / 100.0f);
                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
                case EAttrProgressType.Wind:
                    if (roleEditData.wind > 0)
                    {
                        roleEditData.wind -= 10;
                        roleAttrScreen.UpdateScreen(roleEditData.wind / 100.0f);
                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
                case EAttrProgressType.Water:
                    if (roleEditData.water > 0)
                    {
                        roleEditData.water -= 10;
                        roleAttrScreen.UpdateScreen(roleEditData.water / 100.0f);
                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
                case EAttrProgressType.Fire:
                    if (roleEditData.fire > 0)
                    {
                        roleEditData.fire -= 10;
                        roleAttrScreen.UpdateScreen(roleEditData.fire / 100.0f);
                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
            }
        }

    }

    private void OnAddBaseAttr(UIRoleBaseAttrScreen roleBaseAttrScreen, EBaseAttrType baseAttrType)
    {
        // Base points cost 1 per click with no config check, and the label shows the raw remaining
        // count.
        if (canBaseValue > 0)
        {
            canBaseValue--;
            m_Ctrl.txtBase.text = canBaseValue.ToString();
            switch (baseAttrType)
            {
                case EBaseAttrType.Vitality:
                    roleEditData.vitality += 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.vitality);
                    break;
                case EBaseAttrType.Strength:
                    roleEditData.strength += 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.strength);
                    break;
                case EBaseAttrType.Stamina:
                    roleEditData.stamina += 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.stamina);
                    break;
                case EBaseAttrType.Speed:
                    roleEditData.speed += 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.speed);
                    break;
            }
        }
    }

    private void OnSubBaseAttr(UIRoleBaseAttrScreen roleBaseAttrScreen, EBaseAttrType baseAttrType)
    {
        // There is no pool guard here. A value above 0 is the only condition, and each step
        // returns one point to the pool.
        switch (baseAttrType)
        {
            case EBaseAttrType.Vitality:
                if (roleEditData.vitality > 0)
                {
                    roleEditData.vitality -= 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.vitality);
                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
            case EBaseAttrType.Strength:
                if (roleEditData.strength > 0)
                {
                    roleEditData.strength -= 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.strength);
                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
            case EBaseAttrType.Stamina:
                if (roleEditData.stamina > 0)
                {
                    roleEditData.stamina -= 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.stamina);
                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
            case EBaseAttrType.Speed:
                if (roleEditData.speed > 0)
                {
                    roleEditData.speed -= 1;
                    roleBaseAttrScreen.UpdateItem(roleEditData.speed);
                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
        }
    }

    /// <summary>
    /// 选中创建角色头
    /// </summary>
    /// <param name="_uICreateRoleHead"></param>
    private void OnSelectCreateRoleHead(UINewCreateRoleHeadScreen _uICreateRoleHead)
    {
        // The stored head id drives the portrait lookup in ShowRole and the colour lookup in
        // OnClickRight.
        uICreateRoleHead = _uICreateRoleHead;
        id = uICreateRoleHead.id;
        // Clears the marker on every other cell. The clicked cell sets its own marker after this
        // broadcast returns.
        foreach (var item in m_Ctrl.reuseLayout.subScreenList)
        {
            if (item != uICreateRoleHead)
            {
                (item as UINewCreateRoleHeadScreen).SetSelect(false);
            }
        }

        // With current colour c, the image id is m_RoleMetamoList[id-1, c], the same lookup
        // OnClickRight uses.
        int rightImgID = RoleDefine.m_RoleMetamoList[uICreateRoleHead.id - 1, roleEditData.color];
        roleEditData.imageId = rightImgID;
        // The head id is the integer after the first five characters of the head-table entry.
        // Convert.ToInt32 throws if that remainder is not a number.
        roleEditData.headId = Convert.ToInt32(RoleDefine.m_RoleHeadList[uICreateRoleHead.id - 1, roleEditData.color].Substring(5));
        ShowRole(rightImgID);
    }

    private void OnREPLACE()
    {
        // A replace event just closes the screen, and OnClose then does the cleanup.
        CloseSelf();
    }

    private void ShowRole(int imageId)
    {
        // The portrait sprite is looked up in the rolehead bundle, using the head id as its name.
        m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_rolehead"), id.ToString());
        m_Ctrl.imgIcon.SetNativeSize();
        // Any earlier preview under the same key is hidden before a new one is made, so switching
        // heads leaves a single model shown.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(ctrl.gameObject.name);

        // The arguments are passed as given. The result is kept so the colour and direction
        // buttons can act on this preview.
        uiRoleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(ctrl.gameObject.name, m_Ctrl.raw, imageId, 0, 1, 3, 0, 0, 0, true, 1f, EUnityLayer.NewUiRole, 0, 0, null, 0);
        m_Ctrl.raw.SetActiveEx(true);
        m_Ctrl.imgIcon.SetActiveEx(true);
    }
}
