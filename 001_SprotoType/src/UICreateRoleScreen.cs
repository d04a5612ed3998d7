/*
 * Runs the role creation screen: the player picks one of 12 heads from a reusable list, cycles
 * through four colour variants, enters a name, and spends two point pools before confirming.
 * OnLoadSuccessed binds m_Ctrl, reskins the sprites and hooks up events. OnInit also reads m_Ctrl,
 * so it depends on OnLoadSuccessed having run first. OnInit starts a coroutine that selects cell
 * 0, which reaches OnSelectCreateRoleHead and shows the preview model. Attribute events from the
 * sub screens change the shared roleEditData and the two pools, canEleValue (moved in steps of 10)
 * and canBaseValue (moved in steps of 1). Creation is sent only when both pools are exactly zero
 * and the user confirms.
 */
using SprotoType;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UICreateRoleScreen : ScreenBase
{
    /// <summary>
    /// Set by the cast in OnLoadSuccessed and read by every handler below, so none of them may run
    /// before that cast.
    /// </summary>
    UICreateRoleCtrl m_Ctrl;

    /// <summary>
    /// Preview model handle returned by ShowRole. It stays null until a head has been selected,
    /// which is why the colour buttons test it before swapping the image.
    /// </summary>
    private UIRoleResult uiRoleResult;

    /// <summary>
    /// 角色数据
    /// </summary>
    private RoleEditData roleEditData = new RoleEditData();
    /// <summary>
    /// Most recently selected head cell. It is compared by reference against the other cells so
    /// they can be deselected.
    /// </summary>
    private UICreateRoleHeadScreen uICreateRoleHead;
    /// <summary>
    /// Id of the selected head. It is used as id - 1 to pick the row of the RoleDefine tables when
    /// the colour changes.
    /// </summary>
    private long id;

    /// <summary>
    /// Unspent element points in raw units. The pool starts at 100, every add or remove moves it by
    /// 10, and the label shows it divided by 10, so 100 reads as 10. OnClickCreate requires it to
    /// be 0.
    /// </summary>
    private int canEleValue;
    //基础生成点
    private int canBaseValue;

    /// <summary>
    /// Both pools are filled here, before any handler can change them. The base pool of 20 matches
    /// the initial txtBase label set in OnInit.
    /// </summary>
    public UICreateRoleScreen(ScreenParameter parameter) : base("UICreateRole", parameter)
    {
        canEleValue = 100;
        canBaseValue = 20;
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // If ctrl is not a UICreateRoleCtrl, the cast yields null and the very next call fails.
        m_Ctrl = ctrl as UICreateRoleCtrl;
        OnHuanPi();

        // The raw image stays hidden until ShowRole has rendered a model into it.
        m_Ctrl.raw.SetActiveEx(false);

        RegisterScreenClose(m_Ctrl.btnClose);

        // The style label uses message 70883 with variant colour + 1, so variant 1 here is the one
        // shown for colour index 0.
        m_Ctrl.txtStyle.text = LanguageUtil.GetLanguageMsgByID(70883, 1);

        InitButtonEvent();

        // These five sub-screen events go through RegisterFEvent. OnREPLACE and
        // OnCreateRoleSuccess are added in other places and removed by hand in OnClose.
        RegisterFEvent(EventManager.OnSelectCreateRoleHead.Register(OnSelectCreateRoleHead));
        RegisterFEvent(EventManager.OnAddEleAttr.Register(OnAddEleAttr));
        RegisterFEvent(EventManager.OnSubEleAttr.Register(OnSubEleAttr));
        RegisterFEvent(EventManager.OnAddBaseAttr.Register(OnAddBaseAttr));
        RegisterFEvent(EventManager.OnSubBaseAttr.Register(OnSubBaseAttr));
    }
    /// <summary>
    /// Assigns sprites to slots 0 to 53 of huanPi.images by fixed index, so the order must match
    /// how the prefab's image list is laid out. Sprites come from two bundles, and OnClose recycles
    /// only the uispr_createrole one.
    /// </summary>
    private void OnHuanPi()
    {

        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"), "img_bg2");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"), "img_zhankuang_kuang");        
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_12");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"), "img_xinkuang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"), "img_mingzi");


        // Slots 6 to 8 take sprites from the role-creation bundle; slots 7 and 8 share one sprite.
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"), "btn_17");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"), "btn_89");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"), "btn_89");


        // From slot 9 to slot 36 the sprites repeat in runs of seven per element: an element
        // sprite, then button/minus/button/plus sprites, then an empty and a full pip sprite.
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man2");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man3");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man4");
        // Slots 37 to 52 are four more button/minus/button/plus groups with no element sprite or
        // pips.
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        // Slot 53 is the last slot filled, so huanPi.images needs at least 54 entries.
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    private void InitButtonEvent()
    {
        // Added here rather than through RegisterFEvent, so OnClose has to remove it explicitly.
        EventManager.OnREPLACE.AddEventListener(OnREPLACE);


        m_Ctrl.btnLeft.onClick.AddListener(OnClickLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnClickRight);
        m_Ctrl.btnCreate.onClick.AddListener(OnClickCreate);
        m_Ctrl.inputField.onEndEdit.AddListener(OnEndEdit);

        // Setting the input field's text from code does not raise onEndEdit. The random name
        // therefore has to be copied into roleEditData by hand.
        m_Ctrl.btnRoll.onClick.AddListener(() =>
        {
            m_Ctrl.inputField.text = StringUtil.RandomName();
            roleEditData.name = m_Ctrl.inputField.text;
        });

    }
    /// <summary>
    /// Writes the filtered string back to the field, so the field and roleEditData.name hold the
    /// same text.
    /// </summary>
    private void OnEndEdit(string str)
    {
        m_Ctrl.inputField.text = StringUtil.FilterContent(str);
        roleEditData.name = m_Ctrl.inputField.text;
    }
    /// <summary>
    /// Steps the colour back through the range 0 to 3 with wrap-around. For example, colour 0
    /// becomes -1, and Mathf.Repeat(-1, 4) gives 3. The prefix decrement also writes the field, but
    /// the assignment then overwrites it with the wrapped value.
    /// </summary>
    private void OnClickLeft()
    {
        roleEditData.color = (int)Mathf.Repeat(--roleEditData.color, 4);
        m_Ctrl.txtStyle.text = LanguageUtil.GetLanguageMsgByID(70883, roleEditData.color + 1);

        // Before any head is shown there is no model to recolour, so only the label and the colour
        // index change.
        if (uiRoleResult != null)
        {
            // The image id comes from the table row for the selected head (id - 1) and the column
            // for the new colour. It is stored both in roleEditData and on the live preview model.
            var imageId = RoleDefine.m_RoleMetamoList[id - 1, roleEditData.color];
            roleEditData.imageId = imageId;
            uiRoleResult.m_Role.roleAttr.imageId = imageId;
            uiRoleResult.m_UIRole.ChangeImage();
        }
    }
    /// <summary>
    /// Mirror of OnClickLeft going forward. For example, colour 3 becomes 4, and Mathf.Repeat(4, 4)
    /// gives 0.
    /// </summary>
    private void OnClickRight()
    {
        roleEditData.color = (int)Mathf.Repeat(++roleEditData.color, 4);
        m_Ctrl.txtStyle.text = LanguageUtil.GetLanguageMsgByID(70883, roleEditData.color + 1);

        if (uiRoleResult != null)
        {
            var imageId = RoleDefine.m_RoleMetamoList[id - 1, roleEditData.color];
            roleEditData.imageId = imageId;
            uiRoleResult.m_Role.roleAttr.imageId = imageId;
            uiRoleResult.m_UIRole.ChangeImage();
        }
    }
    /// <summary>
    /// Checks run in this order: name length (bounds 2 and 7, taken from the field text rather than
    /// roleEditData.name), then the element pool, then the base pool. The first failing check shows
    /// its tip and stops.
    /// </summary>
    private void OnClickCreate()
    {
        if (!StringUtil.StringLenght(2, 7, m_Ctrl.inputField.text))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70585));
            return;
        }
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

        // Nothing is sent from here. Sending happens only in OnConfirmResult, once the dialog
        // returns.
        GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>
            (new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70057)
            , OnConfirmResult, true), true);
    }
    /// <summary>
    /// Any result other than Yes does nothing. On Yes, a stored last-login type of 5 selects
    /// NewSendCreateRole, and every other value selects SendCreateRole; both receive the same
    /// roleEditData.
    /// </summary>
    private void OnConfirmResult(EResult result)
    {
        if (result == EResult.Yes)
        {
            if (LocalStore.GetIntValue(LocalName.LastLoginType, 0) == 5)
            {
                SingletonTemplate<AccountNetManager>.Instance.NewSendCreateRole(roleEditData);
            }
            else
            {
                SingletonTemplate<AccountNetManager>.Instance.SendCreateRole(roleEditData);
            }
        }
    }
    /// <summary>
    /// Sets up the 12-cell head list, then selects cell 0 through a coroutine. That selection goes
    /// OnSelectCell, then the OnSelectCreateRoleHead broadcast, then ShowRole, so a model is
    /// visible without any user input.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UICreateRoleHeadScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 12;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0, true));

        // The initial labels match the pools: canEleValue 100 / 10 gives 10, and canBaseValue
        // gives 20.
        m_Ctrl.txtAttr.text = 10.ToString();
        m_Ctrl.txtBase.text = 20.ToString();

        // Registered here and removed in OnClose, so the response is handled only while this
        // screen is alive.
        MessageRoute.Reg(typeof(Role_RoleCreate.response), RoleCreateResponse);
        EventManager.OnCreateRoleSuccess.AddEventListener(OnCreateRoleSuccess);

        InitSubScreen();

    }
    /// <summary>
    /// Records the rid from the create response as the current login role and switches to the game
    /// scene.
    /// </summary>
    public void RoleCreateResponse(MessageRouteArg arg)
    {
        Role.curLoginRid = arg.rid;
        SingletonTemplate<SceneSwitchMgr>.Instance.SwitchGame();
    }

    /// <summary>
    /// The screen closes only when success is true and at least one logged-in rid is recorded;
    /// otherwise it stays open.
    /// </summary>
    private void OnCreateRoleSuccess(bool success)
    {
        if (success && Role.hadLoginRid.Count > 0)
        {
            CloseSelf();
        }
    }
    /// <summary>
    /// Undoes what setup added: it hides the preview model keyed by the controller name,
    /// unregisters the create response, recycles the role-creation sprite bundle and removes the
    /// two listeners that were added by hand.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();

        UIRoleAgenter.Instance.HideUIRole(m_Ctrl.name);

        MessageRoute.UnReg(typeof(Role_RoleCreate.response), RoleCreateResponse);

        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_createrole"));

        EventManager.OnREPLACE.RemoveListener(OnREPLACE);
        EventManager.OnCreateRoleSuccess.RemoveListener(OnCreateRoleSuccess);
    }
    /// <summary>
    /// Element attribute sub screens get no parameter. Base attribute sub screens get an
    /// EBaseAttrType cast from their position (0, 1, 2 …), so the order of uIRoleBaseAttrCtrls must
    /// follow the enum's order.
    /// </summary>
    public void InitSubScreen()
    {
        foreach (var item in m_Ctrl.uIRoleAttrCtrls)
        {
            CreateSubScreen<UIRoleAttrScreen>(item, null);
        }

        int baseAttrType = 0;
        foreach (var item in m_Ctrl.uIRoleBaseAttrCtrls)
        {
            CreateSubScreen<UIRoleBaseAttrScreen>(item, new UIRoleBaseAttrScreenParam((EBaseAttrType)baseAttrType));
            baseAttrType++;
        }
    }

    /// <summary>
    /// Cell indices start at 0 but UpdateItem receives index + 1, so cell 0 updates with 1.
    /// </summary>
    private void OnUpdateCell(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UICreateRoleHeadScreen).UpdateItem(index + 1);
    }
    /// <summary>
    /// Marks the chosen cell as selected and broadcasts it. Clearing the other cells is left to
    /// OnSelectCreateRoleHead.
    /// </summary>
    private void OnSelectCell(SubScreenBase subScreenBase)
    {
        var head = subScreenBase as UICreateRoleHeadScreen;
        head.SetSelect(true);
        EventManager.OnSelectCreateRoleHead.BroadcastMessage(head);
    }

    /// <summary>
    /// Works only while the pool has points. It adds 10 to the chosen element first, then asks
    /// RoleEleAttrConfig to accept all four values together. If rejected, the 10 is taken back, tip
    /// 70689 is shown and the pool is unchanged. The bar shows value / 100. For example, earth
    /// going from 0 to 10 and being accepted shows 0.1, and the pool goes from 100 to 90, shown as
    /// 9.
    /// </summary>
    private void OnAddEleAttr(UIRoleAttrScreen roleAttrScreen, EAttrProgressType progressType)
    {
        if (canEleValue > 0)
        {
            bool isSuccessed = true;
            switch (progressType)
            {
                case EAttrProgressType.Earth:
                    roleEditData.earth = roleEditData.earth + 10;
                    if (DataManager.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire))
                    {
                        roleAttrScreen.UpdateScreen(roleEditData.earth / 100.0f);
                    }
                    else
                    {
                        roleEditData.earth = roleEditData.earth - 10;
                        isSuccessed = false;
                    }
                    break;
                case EAttrProgressType.Wind:
                    roleEditData.wind = roleEditData.wind + 10;
                    if (DataManager.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire))
                    {
                        roleAttrScreen.UpdateScreen(roleEditData.wind / 100.0f);
                    }
                    else
                    {
                        roleEditData.wind = roleEditData.wind - 10;
                        isSuccessed = false;
                    }
                    break;
                case EAttrProgressType.Water:
                    roleEditData.water = roleEditData.water + 10;
                    if (DataManager.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire))
                    {
                        roleAttrScreen.UpdateScreen(roleEditData.water / 100.0f);
                    }
                    else
                    {
                        roleEditData.water = roleEditData.water - 10;
                        isSuccessed = false;
                    }
                    break;
                case EAttrProgressType.Fire:
                    roleEditData.fire = roleEditData.fire + 10;
                    if (DataManager.Instance.RoleEleAttrConfig(roleEditData.earth, roleEditData.wind, roleEditData.water, roleEditData.fire))
                    {
                        roleAttrScreen.UpdateScreen(roleEditData.fire / 100.0f);
                    }
                    else
                    {
                        roleEditData.fire = roleEditData.fire - 10;
                        isSuccessed = false;
                    }
                    break;
            }
            // The pool is charged only after the config check passed, so a rejected add costs
            // nothing.
            if (isSuccessed)
            {
                canEleValue -= 10;
                m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70689));
            }
        }
    }
    /// <summary>
    /// Removing points needs the pool below 100 and the element above 0. The element drops by 10
    /// with no config check and the 10 go back to the pool. For example, fire 20 becomes 10, the
    /// bar shows 0.1, and the pool goes from 40 to 50, shown as 5.
    /// </summary>
    private void OnSubEleAttr(UIRoleAttrScreen roleAttrScreen, EAttrProgressType progressType)
    {
        if (canEleValue < 100)
        {
            switch (progressType)
            {
                case EAttrProgressType.Earth:
                    if (roleEditData.earth > 0)
                    {
                        roleEditData.earth = roleEditData.earth - 10;
                        roleAttrScreen.UpdateScreen(roleEditData.earth / 100.0f);

                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
                case EAttrProgressType.Wind:
                    if (roleEditData.wind > 0)
                    {
                        roleEditData.wind = roleEditData.wind - 10;
                        roleAttrScreen.UpdateScreen(roleEditData.wind / 100.0f);

                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
                case EAttrProgressType.Water:
                    if (roleEditData.water > 0)
                    {
                        roleEditData.water = roleEditData.water - 10;
                        roleAttrScreen.UpdateScreen(roleEditData.water / 100.0f);

                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
                case EAttrProgressType.Fire:
                    if (roleEditData.fire > 0)
                    {
                        roleEditData.fire = roleEditData.fire - 10;
                        roleAttrScreen.UpdateScreen(roleEditData.fire / 100.0f);

                        canEleValue += 10;
                        m_Ctrl.txtAttr.text = (canEleValue / 10).ToString();
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Spends one base point. The pool is decremented before the switch, and the chosen stat rises
    /// by one. For example, with 20 left, a Strength click makes the pool 19 and strength 1.
    /// </summary>
    private void OnAddBaseAttr(UIRoleBaseAttrScreen roleBaseAttrScreen, EBaseAttrType baseAttrType)
    {
        if (canBaseValue > 0)
        {
            canBaseValue--;
            m_Ctrl.txtBase.text = canBaseValue.ToString();
            switch (baseAttrType)
            {
                case EBaseAttrType.Vitality:
                    roleEditData.vitality++;
                    roleBaseAttrScreen.UpdateItem(roleEditData.vitality);
                    break;
                case EBaseAttrType.Strength:
                    roleEditData.strength++;
                    roleBaseAttrScreen.UpdateItem(roleEditData.strength);
                    break;
                case EBaseAttrType.Stamina:
                    roleEditData.stamina++;
                    roleBaseAttrScreen.UpdateItem(roleEditData.stamina);
                    break;
                case EBaseAttrType.Speed:
                    roleEditData.speed++;
                    roleBaseAttrScreen.UpdateItem(roleEditData.speed);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Unlike the element version, there is no check on the pool's upper bound here. The only guard
    /// is that the chosen stat is above 0. For example, vitality 3 with a pool of 17 becomes
    /// vitality 2 with a pool of 18.
    /// </summary>
    private void OnSubBaseAttr(UIRoleBaseAttrScreen roleBaseAttrScreen, EBaseAttrType baseAttrType)
    {
        switch (baseAttrType)
        {
            case EBaseAttrType.Vitality:
                if (roleEditData.vitality > 0)
                {
                    roleEditData.vitality--;
                    roleBaseAttrScreen.UpdateItem(roleEditData.vitality);

                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
            case EBaseAttrType.Strength:
                if (roleEditData.strength > 0)
                {
                    roleEditData.strength--;
                    roleBaseAttrScreen.UpdateItem(roleEditData.strength);

                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
            case EBaseAttrType.Stamina:
                if (roleEditData.stamina > 0)
                {

                    roleEditData.stamina--;
                    roleBaseAttrScreen.UpdateItem(roleEditData.stamina);

                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
            case EBaseAttrType.Speed:
                if (roleEditData.speed > 0)
                {
                    roleEditData.speed--;
                    roleBaseAttrScreen.UpdateItem(roleEditData.speed);

                    canBaseValue++;
                    m_Ctrl.txtBase.text = canBaseValue.ToString();
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Runs on every head selection, including the automatic one from OnInit. It stores the head
    /// and its id, then deselects every other cell by reference comparison.
    /// </summary>
    private void OnSelectCreateRoleHead(UICreateRoleHeadScreen _uICreateRoleHead)
    {
        this.uICreateRoleHead = _uICreateRoleHead;
        this.id = uICreateRoleHead.id;
        foreach (SubScreenBase item in this.m_Ctrl.reuseLayout.subScreenList)
        {
            if (item != this.uICreateRoleHead)
            {
                (item as UICreateRoleHeadScreen).SetSelect(false);
            }
        }

        // The image id and the head id both come from row id - 1 and column color of the
        // RoleDefine tables. The head id is the head table entry from character 5 onward,
        // converted to an int; Convert.ToInt32 throws if that remainder is not a number.
        int imageId = RoleDefine.m_RoleMetamoList[uICreateRoleHead.id - 1, roleEditData.color];
        roleEditData.imageId = imageId;
        roleEditData.headId = Convert.ToInt32(RoleDefine.m_RoleHeadList[uICreateRoleHead.id - 1, roleEditData.color].Substring(5));

        ShowRole(imageId);
    }
    /// <summary>
    /// A replace event closes this screen.
    /// </summary>
    private void OnREPLACE()
    {
        CloseSelf();
    }

    /// <summary>
    /// Hides any earlier preview registered under the controller's name before showing a new one,
    /// so only one model is kept for this screen. The returned handle is stored for later colour
    /// changes, and the raw image is shown only after rendering.
    /// </summary>
    private void ShowRole(int imageId)
    {
        UIRoleAgenter.Instance.HideUIRole(m_Ctrl.name);

        uiRoleResult = UIRoleAgenter.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, imageId, 0, 1, 3, 0, 0, 0, true);

        m_Ctrl.raw.SetActiveEx(true);
    }
}
