/*
 * Lets the player spread a pool of 100 element points across earth, water, fire and wind in steps
 * of 10, and pay for the change with one of up to three currency options. OnLoadSuccessed caches
 * and skins the control. OnInit then builds the element bars and the currency items from config
 * and hooks the plus and minus events. OnAddEleAttr and OnSubBaseAttr move points between the pool
 * and the four fields, and OK becomes clickable only once the pool is empty. OnClickOk checks the
 * selected currency, asks for confirmation and sends the change request; the server's response
 * closes the screen.
 */
using DG.Tweening;
using System.Collections.Generic;
using SprotoType;

//洗点、换属性
public class UIResetElementScreen : ScreenBase
{
    private UIResetElementCtrl m_Ctrl;
    private UIResetElementScreenParameter m_Param;
    /// <summary>
    /// Per-element point values, each kept between 0 and 100 and changed only in steps of 10. earch
    /// holds the earth value, since OnAddEleAttr pairs it with EAttrProgressType.Earth.
    /// </summary>
    private int earch,water,fire,wind;
    private Role role;
    private int currencyNum;
    /// <summary>
    /// Unspent points. earch + water + fire + wind + remaining stays 100 through every add,
    /// rollback and removal. The label shows remaining / 10, so 100 shows 10 and 30 shows 3.
    /// </summary>
    private int remaining=100;
    public UIResetElementScreen(ScreenParameter parameter) : base("UIResetElement", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is set only here, and InitEvent and InitScreen dereference it from OnInit, so
        // they rely on this having run first.
        m_Ctrl = (UIResetElementCtrl)this.ctrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites to the huanPi image slots by fixed index from three atlas bundles. Slots 7,
    /// 12 and 17 are not assigned here and keep the prefab's sprite, so any change must follow the
    /// prefab's image order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiresetelement"), "img_shuxing_kuang2");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiresetelement"), "img_shuxing_kuang1");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiresetelement"), "img_shuxing_kuang2");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiresetelement"), "img_shuxing_kuang1");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiresetelement"), "img_shuxing_kuang2");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiresetelement"), "img_shuxing_kuang1");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "gold");
        //进度条
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        // Slots 18–24, 25–31, 32–38 and 39–45 repeat one seven-sprite layout per row: a row
        // background, btn_mutou bases with minus and plus icons, img_jiadian_kong, and a
        // row-specific img_jiadian_man variant.
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man");
        //水
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man2");
        //火
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man3");
        //风
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiadian_man4");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");

    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Param = (UIResetElementScreenParameter)this.param;
        role = m_Param.role;
        // role comes from the parameter and is used later for the role id in OnClickOk and in the
        // sent request.
        InitEvent();
        InitScreen();
    }

    private void InitScreen()
    {
        
       CreateSubScreen<UIRoleAttrScreen>(m_Ctrl.earthAttr);
       CreateSubScreen<UIRoleAttrScreen>(m_Ctrl.waterAttr);
       CreateSubScreen<UIRoleAttrScreen>(m_Ctrl.fireAttr);
       CreateSubScreen<UIRoleAttrScreen>(m_Ctrl.windAttr);

       // resetSxCost must hold at least three entries. Entry 0 is paired with currency code 1,
       // entry 1 with code 8 and entry 2 with code 2. A slot whose cost is 0 or less is hidden and
       // gets no item screen, and the first slot with a positive cost starts selected. Example:
       // [0, 50, 200] hides slot 0, selects slot 1 (code 8, cost 50) and leaves slot 2 (code 2,
       // cost 200) unselected.
       List<int> list = Common.m_Configs.GetConfig().resetSxCost;
       // If no cost is positive, no item screen exists, nothing is selected and OnClickOk does
       // nothing.
       bool selectFirst = false;
       if (list[0] > 0)
       {
           var itemScreen=CreateSubScreen<UIResetElementItemScreen>(m_Ctrl.elementItemCtrls[0]);
           itemScreen.UpdateScreen(1, list[0]);
           if (!selectFirst)
           {
               itemScreen.SetSelected(true);
               selectFirst = true;
           }
           else
           {
               itemScreen.SetSelected(false);
           }
           // Only shown slots get item screens, so these are the only ones GetSubScreens returns
           // in OnClickOk.
           m_Ctrl.elementItemCtrls[0].SetActiveEx(true);
       }
       else
       {
           m_Ctrl.elementItemCtrls[0].SetActiveEx(false);
       }

       if (list[1] > 0)
       {
           var itemScreen = CreateSubScreen<UIResetElementItemScreen>(m_Ctrl.elementItemCtrls[1]);
           itemScreen.UpdateScreen(8, list[1]);
           if (!selectFirst)
           {
               itemScreen.SetSelected(true);
               selectFirst = true;
           }
           else
           {
               itemScreen.SetSelected(false);
           }
           m_Ctrl.elementItemCtrls[1].SetActiveEx(true);
       }
       else
       {
           m_Ctrl.elementItemCtrls[1].SetActiveEx(false);
       }

       if (list[2] > 0)
       {
           var itemScreen = CreateSubScreen<UIResetElementItemScreen>(m_Ctrl.elementItemCtrls[2]);
           itemScreen.UpdateScreen(2, list[2]);
           if (!selectFirst)
           {
               itemScreen.SetSelected(true);
               selectFirst = true;
           }
           else
           {
               itemScreen.SetSelected(false);
           }
           m_Ctrl.elementItemCtrls[2].SetActiveEx(true);
       }
       else
       {
           m_Ctrl.elementItemCtrls[2].SetActiveEx(false);
       }
    }

    private void InitEvent()
    {
        
        //注册关闭
        m_Ctrl.txtNum.text = (remaining / 10).ToString();
        // With remaining at 100, the label reads 10 and OK starts disabled.
        m_Ctrl.btnOk.interactable = remaining <= 0;
        this.RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOk.onClick.AddListener(OnClickOk);
        // These three registrations are undone in OnClose, so any listener added here needs a
        // matching removal there.
        EventManager.OnAddEleAttr.AddEventListener(OnAddEleAttr);
        EventManager.OnSubEleAttr.AddEventListener(OnSubBaseAttr);
        EventManager.RegSprotoEvent<Role_changeRoleAttribute.response>(OnChangeRoleAttribute);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnAddEleAttr.RemoveListener(OnAddEleAttr);
        EventManager.OnSubEleAttr.RemoveListener(OnSubBaseAttr);
        EventManager.UnRegSprotoEvent<Role_changeRoleAttribute.response>(OnChangeRoleAttribute);
        // Only the uispr_uiresetelement bundle is handed back here; the public atlases used in
        // OnHuanPi are not recycled by this screen.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiresetelement"));
    }

    void OnChangeRoleAttribute(Role_changeRoleAttribute.response response)
    {
        // Any changeRoleAttribute response closes the screen, and its content is not read.
        CloseSelf();
    }

    /// <summary>
    /// Each branch first moves 10 points from the pool to one element, then asks RoleEleAttrConfig
    /// whether the new combination is allowed, passing earth, wind, water and fire in that order.
    /// If it is allowed, the bar is set to value / 100, so water 30 gives 0.3. If not, both changes
    /// are rolled back and message 70689 is shown. The click is ignored when the pool is empty or
    /// the element is already at 100.
    /// </summary>
    void OnAddEleAttr(UIRoleAttrScreen screen,EAttrProgressType type)
    {
        if (type == EAttrProgressType.Earth)
        {
            if (remaining > 0 && earch<100)
            {
                
                // Example: with remaining 10 and earch 40, earch becomes 50 and remaining 0. If
                // rejected, they return to 40 and 10 and the bar is left unchanged.
                earch += 10;
                remaining -= 10;
                if(SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(earch,wind,water,fire))
                    screen.UpdateScreen(earch/100f);
                else
                {
                    earch -= 10;
                    remaining += 10;
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70689), true);
                }
            }
        }
        else if (type == EAttrProgressType.Water)
        {
            if (remaining > 0 && water < 100)
            {
                water += 10;
                remaining -= 10;
                if (SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(earch, wind, water, fire))
                    screen.UpdateScreen(water/ 100f);
                else
                {
                    water -= 10;
                    remaining += 10;
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70689), true);
                }
            }
        }
        else if (type == EAttrProgressType.Fire)
        {
            if (remaining > 0 && fire < 100)
            {
                fire += 10;
                remaining -= 10;
                if (SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(earch, wind, water, fire))
                    screen.UpdateScreen(fire/ 100f); 
                else
                {
                    fire -= 10;
                    remaining += 10;
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70689), true);
                }
            }
        }
        else if (type == EAttrProgressType.Wind)
        {
            if (remaining > 0 && wind < 100)
            {
                wind += 10;
                remaining -= 10;
                if (SingletonTemplate<DataManager>.Instance.RoleEleAttrConfig(earch, wind, water, fire))
                    screen.UpdateScreen(wind / 100f);
                else
                {
                    wind -= 10;
                    remaining += 10;
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70689), true);
                }
            }
        }

        // Refreshed after every call, including ignored or rejected clicks, so the label and the
        // OK state always match remaining.
        m_Ctrl.txtNum.text = (remaining / 10).ToString();
        m_Ctrl.btnOk.interactable = remaining <= 0;
    }

    /// <summary>
    /// Removal needs no config check. It returns 10 points from one element to the pool and is
    /// ignored when that element is already 0. Example: water 20 and remaining 60 become water 10
    /// and remaining 70, giving bar 0.1 and label 7.
    /// </summary>
    void OnSubBaseAttr(UIRoleAttrScreen screen,EAttrProgressType type)
    {
        if (type == EAttrProgressType.Earth)
        {
            if (earch > 0)
            {
                earch -= 10;
                remaining += 10;
                screen.UpdateScreen(earch / 100f);
            }
        }
        else if (type == EAttrProgressType.Water)
        {
            if (water > 0)
            {
                water -= 10;
                remaining += 10;
                screen.UpdateScreen(water / 100f); 
            }
        }
        else if (type == EAttrProgressType.Fire)
        {
            if (fire > 0)
            {
                fire -= 10;
                remaining += 10;
                screen.UpdateScreen(fire / 100f);
            }
        }
        else if (type == EAttrProgressType.Wind)
        {
            if (wind > 0)
            {
                wind -= 10;
                remaining += 10;
                screen.UpdateScreen(wind / 100f); 
            }
        }

        m_Ctrl.txtNum.text = (remaining / 10).ToString();
        m_Ctrl.btnOk.interactable = remaining <= 0;
    }

    void OnClickOk()
    {
        // Acts only on the selected item, and InitScreen and the item click keep at most one
        // selected. GetCurrency is called with that item's currency, amount and role id. True
        // opens the confirmation; false shows message 70678 instead.
        foreach (var item in GetSubScreens<UIResetElementItemScreen>())
        {
            if (item.GetSelected())
            {
                if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)item.currency, item.currencyNum, role.roleAttr.rid))
                {
                    // The prompt combines the cost formatted by CurrecyToString with the four
                    // point values in earth, water, fire, wind order.
                    string content=LanguageUtil.GetLanguageMsgByID(40000000136, new object[]{StringUtil.CurrecyToString((ECurrecyType)item.currency,item.currencyNum,24), StringUtil.SetProperty((long)earch,(long)water,(long)fire,(long)wind) });
            
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(content,
                        result =>
                        {
                            if (result == EResult.Yes)
                            {
                                // The point fields are read when the player answers Yes, not when
                                // the dialog opens. The request carries the currency code, the
                                // four values and the role id, and its reply is handled by
                                // OnChangeRoleAttribute.
                                ClientSendProtocolMsg.SendChangeRoleAttribute(item.currency, earch, water, fire, wind,role.roleAttr.rid);
                            }
                        }, null, EBoxStyle.YesNo));
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                }
            }
        }
    }
}
