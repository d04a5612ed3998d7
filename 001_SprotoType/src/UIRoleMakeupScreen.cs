/*
 * Lets the player browse four kinds of cosmetic items for one role (the ChangeRide, Aura, Trail
 * and Appellation modes), preview the selected one on a separate role view, and turn its "use" and
 * "add" (bonus) states on or off on the server. OnLoadSuccessed binds the controller and assigns
 * sprites, then OnInit reads the parameter, wires tab, toggle, list and protocol handlers, and
 * builds the preview role. A tab turning on calls SetShowMode, which filters the config table for
 * that mode, resizes and rebuilds the reusable list and selects its first cell. The list fills
 * cells through OnUpdateItem, and a selection arrives as OnSelectRoleShowItem, which stores the
 * selected cell, syncs the time text, toggles and attribute panel, and updates the preview. The
 * use and add toggles call UseItem and AddAttrItem, which read the shared showMode and
 * showDressItemScreen to send switch requests, and each switch response rebuilds the list.
 */
using System;
using System.Collections.Generic;
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The base controller is expected to be a UIRoleMakeupCtrl and the parameter a
/// UIRoleMakeupScreenParam; both are cast with "as", so any other type yields null and the first
/// member access on them throws.
/// </summary>
public class UIRoleMakeupScreen : ScreenBase
{


    /// <summary>
    /// Passes the fixed screen name and the caller's parameter to ScreenBase; all real setup waits
    /// for OnLoadSuccessed and OnInit.
    /// </summary>
    public UIRoleMakeupScreen(ScreenParameter parameter)
        : base("UIRoleMakeup", parameter)
    {
    }
    /// <summary>
    /// Typed controller set in OnLoadSuccessed; OnInit and every handler read widgets through it,
    /// so it must be set before OnInit runs.
    /// </summary>
    private UIRoleMakeupCtrl m_Ctrl;
    /// <summary>
    /// Cast in OnInit; supplies the role to show, the starting tab in showMode, and an optional
    /// uiRoleResult that OnClose switches back on.
    /// </summary>
    private UIRoleMakeupScreenParam m_Param;

    /// <summary>
    /// 角色
    /// </summary>
    private Role role;
    /// <summary>
    /// Preview role returned by InitUIRole; ShowSelectItem writes the selected look into its
    /// m_Role.roleAttr, and RolePatrol moves and turns its m_UIRole.
    /// </summary>
    private UIRoleResult roleResult;

    /// <summary>
    /// 展示物品类型
    /// </summary>
    private EUIRoleShowDressMode showMode;

    /// <summary>
    /// 鲸歌列表
    /// </summary>
    private List<AruaDefine> aruaList;
    /// <summary>
    /// 形迹列表
    /// </summary>
    private List<TrailDefine> trailList;
    /// <summary>
    /// 坐骑列表
    /// </summary>
    private List<SkinDefine> skinList;
    /// <summary>
    /// 称号列表
    /// </summary>
    private List<TileDefine> tileList;


    /// <summary>
    /// 属性界面
    /// </summary>
    private UIRoleMakeupAttrScreen attrScreen;

    /// <summary>
    /// 当前选中的Item
    /// </summary>
    private UIRoleShowDressItemScreen showDressItemScreen;

    /// <summary>
    /// Latest patrol sequence built by RolePatrol; each new patrol replaces this reference with a
    /// fresh sequence.
    /// </summary>
    Sequence sequence;

    /// <summary>
    /// Gate for RolePatrol: cleared when a patrol starts and set again only in the last leg's
    /// completion callback, so a selection made during the 8 s walk does not start a second,
    /// overlapping patrol.
    /// </summary>
    private bool isCanAnima = true;

    /// <summary>
    /// Runs once the screen's assets are loaded; m_Ctrl is cast before OnHuanPi because that method
    /// reads the images through it.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRoleMakeupCtrl;

        OnHuanPi();
    }
    /// <summary>
    /// Assigns each listed slot of m_Ctrl.huanPi.images a sprite loaded by name from an atlas
    /// bundle, resolving the bundle name through GetABName on each call. Most sprites come from
    /// uispr_uirolemakeup and a few from uispr_uitrading and uispr_public; every index written must
    /// exist in the images array, or the access throws.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_bg-zhuangban3");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangshi-gouhuo1");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangshi-huopeng");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangshi-gouhuo2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangshi-gouhuo1");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangshi-huopeng");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangshi-gouhuo2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_xinkuang");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_xinkuang2");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_xinkuang");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_touxiang_dikuang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_touxiang_dikuang");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96_3");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96_3");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96_3");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "btn_96_3");

        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_xinkuang3");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_touming");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitrading"),"img_beibao-wuping");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_lock");

        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_16");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_caidai-green");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"img_jiacheng");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"img_aoxian-red1");

        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"btn_85");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"img_aoxian-green");

        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"btn_85");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"img_aoxian-red1");

        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"btn_85");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"img_aoxian-green");

        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"btn_85");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"),"img_juesezhuangban");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_12");
    }
    /// <summary>
    /// Order matters: role comes from m_Param first because every handler reads it; InitEvent
    /// attaches the toggle listeners before InitScreen sets the tab toggles; InitUIRole then
    /// creates roleResult, which the selection handlers draw into.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIRoleMakeupScreenParam;
        role = m_Param.role;
        RegisterScreenClose(m_Ctrl.btnClose);
        InitEvent();
        InitScreen();

        InitUIRole();
    }

    /// <summary>
    /// Undoes OnInit. It hides the preview under the same key (m_Ctrl.name) that InitUIRole used,
    /// removes the four protocol handlers that InitEvent added, and recycles the uispr_uirolemakeup
    /// bundle.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();

        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);


        // These must name the same response types and method groups passed to RegSprotoEvent in
        // InitEvent, or the handlers stay registered after the screen closes.
        EventManager.UnRegSprotoEvent<SprotoType.Role_SwitchSkin.response>(OnSwitchSkin);
        EventManager.UnRegSprotoEvent<SprotoType.NewRole_NewSwitchArua.response>(NewSwitchArua);
        EventManager.UnRegSprotoEvent<SprotoType.NewRole_NewSwitchTile.response>(NewSwitchTile);
        EventManager.UnRegSprotoEvent<SprotoType.NewRole_NewSwitchTrail.response>(NewSwitchTrail);

        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"));


        // uiRoleResult is optional; when the opener passed one, its role view is switched back on
        // as this screen closes.
        if (m_Param.uiRoleResult != null)
        {
            m_Param.uiRoleResult.m_UIRole.SetActiveEx(true);
        }        
    }


    /// <summary>
    /// 初始化事件
    /// </summary>
    void InitEvent()
    {
        //切换类型
        m_Ctrl.togChangeRide.onValueChanged.AddListener((v) =>
        {
            // Tabs react only to turning on; the off event from the tab being left is ignored, so
            // a tab switch reaches SetShowMode once, from the tab that turned on.
            if (v)
            {
                SetShowMode(EUIRoleShowDressMode.ChangeRide);
            }
        });
        m_Ctrl.togAura.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetShowMode(EUIRoleShowDressMode.Aura);

            }
        });

        m_Ctrl.togTria.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetShowMode(EUIRoleShowDressMode.Trail);
            }
        });

        m_Ctrl.togTile.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetShowMode(EUIRoleShowDressMode.Appellation);
            }
        });

        // Unlike the tabs, the use toggle reacts to both states: the use and cancel labels swap,
        // and UseItem equips or unequips the selected item.
        m_Ctrl.togUse.onValueChanged.AddListener((v) =>
        {
            m_Ctrl.txtUse.SetActiveEx(v);
            m_Ctrl.txtCancel.SetActiveEx(!v);
            UseItem(v);
        });

        // Same pattern for the bonus toggle: its own label pair swaps, and AddAttrItem adds or
        // removes the selected item's attribute bonus.
        m_Ctrl.togAdd.onValueChanged.AddListener((v) =>
        {
            m_Ctrl.txtUseAttr.SetActiveEx(v);
            m_Ctrl.txtCancelAttr.SetActiveEx(!v);
            AddAttrItem(v);
        });


        // Item selection reaches OnSelectRoleShowItem through this global event, registered
        // through RegisterFEvent; OnSelectItem below only forwards the layout's selection to the
        // cell's OnClick.
        RegisterFEvent(EventManager.OnSelectRoleShowItem.Register(OnSelectRoleShowItem));
        // Each switch response only rebuilds the list; OnClose removes these four by hand with the
        // same method groups.
        EventManager.RegSprotoEvent<SprotoType.Role_SwitchSkin.response>(OnSwitchSkin);
        EventManager.RegSprotoEvent<SprotoType.NewRole_NewSwitchArua.response>(NewSwitchArua);
        EventManager.RegSprotoEvent<SprotoType.NewRole_NewSwitchTile.response>(NewSwitchTile);
        EventManager.RegSprotoEvent<SprotoType.NewRole_NewSwitchTrail.response>(NewSwitchTrail);
    }

    /// <summary>
    /// 物品是否已获得
    /// </summary>
    bool isHas()
    {
        // Ownership check for the selected item: dispatches on showMode to the matching
        // NetDataManager lookup for this role's rid, and any other mode counts as not owned. It
        // reads showDressItemScreen, and its only caller runs after that field is set.
        if (showMode == EUIRoleShowDressMode.Aura)
        {
            return SingletonTemplate<NetDataManager>.Instance.IsHasArua(showDressItemScreen.id, role.roleAttr.rid);
        }
        else if (showMode == EUIRoleShowDressMode.ChangeRide)
        {
            return SingletonTemplate<NetDataManager>.Instance.IsHasSkin(showDressItemScreen.id, role.roleAttr.rid);
        }
        else if (showMode == EUIRoleShowDressMode.Trail)
        {
            return SingletonTemplate<NetDataManager>.Instance.IsHasTrail(showDressItemScreen.id, role.roleAttr.rid);
        }
        else if (showMode == EUIRoleShowDressMode.Appellation)
        {
            return SingletonTemplate<NetDataManager>.Instance.IsHasTile(showDressItemScreen.id, role.roleAttr.rid);
        }
        return false;
    }

    /// <summary>
    /// Handles the bonus toggle for the current mode. Turning it on sends UseBonus only when the
    /// selected id is not yet in the role's attr-id list for that kind and the role owns the item;
    /// turning it off sends NotUseBonus only when the id is in that list. So setting the toggle to
    /// match the role's current state sends nothing.
    /// </summary>
    void AddAttrItem(bool isOn)
    {
        switch (showMode)
        {
            case EUIRoleShowDressMode.ChangeRide:
                {
                    if (isOn)
                    {
                        if (!role.roleAttr.skinAttrIdList.Contains(showDressItemScreen.id))
                        {
                            // Ownership is checked before sending; when the role does not own the
                            // item, no request goes out and a roll tip built from a language
                            // message ID is shown instead.
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasSkin(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchSkin(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseBonus, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695),true);
                            }

                        }
                    }
                    else
                    {
                        // Sends NotUseBonus only when the id is currently in skinAttrIdList, so
                        // clearing the toggle for an item without the bonus does nothing.
                        if(role.roleAttr.skinAttrIdList.Contains(showDressItemScreen.id))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchSkin(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus, role.roleAttr.rid);
                        }
                    }
                }
                break;
            // Same pattern as ChangeRide, against aruaAttrIdList, IsHasArua and
            // SendRoleSwitchArua.
            case EUIRoleShowDressMode.Aura:
                {
                    if (isOn)
                    {
                        if (!role.roleAttr.aruaAttrIdList.Contains(showDressItemScreen.id))
                        {
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasArua(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchArua(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseBonus, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                            }
                        }

                    }
                    else
                    {
                        if (role.roleAttr.aruaAttrIdList.Contains(showDressItemScreen.id))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchArua(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus, role.roleAttr.rid);
                        }
                    }
                }
                break;
            // Same pattern, against trailAttrIdList, IsHasTrail and SendRoleSwitchTrail.
            case EUIRoleShowDressMode.Trail:
                {
                    if (isOn)
                    {
                        if (!role.roleAttr.trailAttrIdList.Contains(showDressItemScreen.id))
                        {
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasTrail(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchTrail(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseBonus, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                            }
                        }
                    }
                    else
                    {
                        if (role.roleAttr.trailAttrIdList.Contains(showDressItemScreen.id))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTrail(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus, role.roleAttr.rid);
                        }
                    }
                }
                break;
            // Same pattern, against titleAttrIdList, IsHasTile and SendRoleSwitchTile.
            case EUIRoleShowDressMode.Appellation:
                {
                    if (isOn)
                    {
                        if (!role.roleAttr.titleAttrIdList.Contains(showDressItemScreen.id))
                        {
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasTile(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchTile(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseBonus, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                            }
                        }

                    }
                    else
                    {

                        if (role.roleAttr.titleAttrIdList.Contains(showDressItemScreen.id))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTile(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus, role.roleAttr.rid);
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Handles the use toggle. It has the same shape as AddAttrItem, but compares against the
    /// single equipped id for each kind (skinUse, useAruaId, useTrailId, useTileId) and sends
    /// UseModel or NotUseModel. Example: with useAruaId 7 and selected id 9, turning the toggle on
    /// for an owned item sends SendRoleSwitchArua(9, UseModel, rid); turning it off sends nothing,
    /// because 9 is not the equipped id.
    /// </summary>
    void UseItem(bool isOn)
    {
        switch (showMode)
        {
            case EUIRoleShowDressMode.ChangeRide:
                {
                    if (isOn)
                    {
                        // Nothing is sent when the selected skin is already in use, which is the
                        // state OnSelectRoleShowItem sets the toggle to for that skin.
                        if(role.roleAttr.skinUse!= showDressItemScreen.id)
                        {
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasSkin(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchSkin(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseModel, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                            }

                        }

                    }
                    else
                    {
                        // Unequipping sends a request only when the selected skin is the one in
                        // use.
                        if (role.roleAttr.skinUse == showDressItemScreen.id)
                        {
                            Debug.Log("NotUseModel");
                            ClientSendProtocolMsg.SendRoleSwitchSkin(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseModel, role.roleAttr.rid);
                        }
                    }

                }
                break;
            // Same pattern as ChangeRide, compared against useAruaId and sent through
            // SendRoleSwitchArua.
            case EUIRoleShowDressMode.Aura:
                {
                    if (isOn)
                    {
                        if (role.roleAttr.useAruaId != showDressItemScreen.id)
                        {
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasArua(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchArua(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseModel, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                            }
                        }

                    }
                    else
                    {
                        if (role.roleAttr.useAruaId == showDressItemScreen.id)
                        {
                            ClientSendProtocolMsg.SendRoleSwitchArua(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseModel, role.roleAttr.rid);
                        }
                    }
                }
                break;
            // Same pattern, compared against useTrailId and sent through SendRoleSwitchTrail.
            case EUIRoleShowDressMode.Trail:
                {
                    if (isOn)
                    {
                        if (role.roleAttr.useTrailId != showDressItemScreen.id)
                        {
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasTrail(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchTrail(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseModel, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                            }
                        }

                    }
                    else
                    {
                        if (role.roleAttr.useTrailId == showDressItemScreen.id)
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTrail(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseModel, role.roleAttr.rid);
                        }
                    }
                }
                break;
            // Same pattern, compared against useTileId and sent through SendRoleSwitchTile.
            case EUIRoleShowDressMode.Appellation:
                {
                    if (isOn)
                    {
                        if (role.roleAttr.useTileId != showDressItemScreen.id)
                        {
                            if (SingletonTemplate<NetDataManager>.Instance.IsHasTile(showDressItemScreen.id, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendRoleSwitchTile(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.UseModel, role.roleAttr.rid);
                            }
                            else
                            {
                                m_Ctrl.togUse.IsOn = false;
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                            }
                        }

                    }
                    else
                    {
                        if (role.roleAttr.useTileId == showDressItemScreen.id)
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTile(showDressItemScreen.id, ClientSendProtocolMsg.ERoleMakeupType.NotUseModel, role.roleAttr.rid);
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Switches the list to another kind of item. A repeat of the current mode returns early, so
    /// the list and selection are not rebuilt. Otherwise it refilters the config table for the new
    /// mode, sets cellCount from the filtered list, rebuilds the layout, and starts the coroutine
    /// that selects cell 0.
    /// </summary>
    void SetShowMode(EUIRoleShowDressMode showDressMode)
    {
        if(showMode==showDressMode)
        {
            return;
        }
        this.showMode = showDressMode;

        switch (showMode)
        {
            case EUIRoleShowDressMode.ChangeRide:
                // Rides, auras and trails keep entries whose useful flag is set, and titles use
                // isShow instead. Each filtered list is kept in its own field because OnUpdateItem
                // indexes it by cell index. Example: 10 skin configs with 7 useful give cellCount
                // 7 and valid indexes 0 to 6.
                skinList = Common.m_Configs.Skin.FindAll(ele => { if (ele.useful) { return true; } return false; });
                m_Ctrl.reuseLayout.cellCount = skinList.Count;
                break;
            case EUIRoleShowDressMode.Aura:
                aruaList = Common.m_Configs.Arua.FindAll(ele => { if (ele.useful) { return true; } return false; });
                m_Ctrl.reuseLayout.cellCount = aruaList.Count;
                break;
            case EUIRoleShowDressMode.Trail:
                trailList = Common.m_Configs.Trail.FindAll(ele => { if (ele.useful) { return true; } return false; });
                m_Ctrl.reuseLayout.cellCount = trailList.Count;
                break;
            case EUIRoleShowDressMode.Appellation:
                tileList = Common.m_Configs.Tile.FindAll(ele => { if (ele.isShow) { return true; } return false; });
                m_Ctrl.reuseLayout.cellCount = tileList.Count;
                break;
        }
        // Rebuild comes after cellCount is set, so the layout is rebuilt for the new mode's count.
        m_Ctrl.reuseLayout.Rebuild();
        // SelectCell is an iterator run through the controller's StartCoroutine, so the selection
        // can finish over later frames rather than inside this call.
        m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0));
    }

    /// <summary>
    /// Prepares the reusable layout to create UIRoleShowDressItemScreen cells and to call back into
    /// this screen. It starts with no cells and with both action toggles off and hidden until an
    /// item is selected, then sets the tab toggles from m_Param.showMode and creates the hidden
    /// attribute sub-screen.
    /// </summary>
    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIRoleShowDressItemScreen);

        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.onSelectCell += OnSelectItem;
        // No cells until a tab sets a mode, since no filtered list exists for OnUpdateItem to
        // index before then.
        m_Ctrl.reuseLayout.cellCount = 0;
        m_Ctrl.togUse.IsOn = false;
        m_Ctrl.togAdd.IsOn = false;

        m_Ctrl.togUse.SetActiveEx(false);
        m_Ctrl.togAdd.SetActiveEx(false);
        m_Ctrl.txtTime.SetActiveEx(false);


        // Only the tab whose mode equals m_Param.showMode is set on; the other three are set off.
        m_Ctrl.togChangeRide.NewIsOn = m_Param.showMode == EUIRoleShowDressMode.ChangeRide;
        m_Ctrl.togAura.NewIsOn = m_Param.showMode == EUIRoleShowDressMode.Aura;
        m_Ctrl.togTria.NewIsOn = m_Param.showMode == EUIRoleShowDressMode.Trail;
        m_Ctrl.togTile.NewIsOn = m_Param.showMode == EUIRoleShowDressMode.Appellation;

        m_Ctrl.attrCtrl.SetActiveEx(false);
        // attrScreen lives on attrCtrl, which stays hidden until a selected item has a non-zero
        // attrId.
        attrScreen = this.CreateSubScreen<UIRoleMakeupAttrScreen>(m_Ctrl.attrCtrl, null);
    }

    /// <summary>
    /// Switch responses carry nothing this screen reads; each one rebuilds the list so the cells
    /// are redrawn against the role data.
    /// </summary>
    void OnSwitchSkin(SprotoType.Role_SwitchSkin.response response)
    {
        Debug.Log("OnSwitchSkin");
        m_Ctrl.reuseLayout.Rebuild();
    }

    void NewSwitchArua(SprotoType.NewRole_NewSwitchArua.response response)
    {
        m_Ctrl.reuseLayout.Rebuild();
    }
    void NewSwitchTile(SprotoType.NewRole_NewSwitchTile.response response)
    {
        m_Ctrl.reuseLayout.Rebuild();
    }
    void NewSwitchTrail(SprotoType.NewRole_NewSwitchTrail.response response)
    {
        m_Ctrl.reuseLayout.Rebuild();
    }


    /// <summary>
    /// Layout selection callback: casts the cell to the item screen and runs its OnClick.
    /// </summary>
    void OnSelectItem(SubScreenBase subScreenBase)
    {
        var screen = subScreenBase as UIRoleShowDressItemScreen;
        screen.OnClick();
    }
    /// <summary>
    /// Fills the cell at index from the current mode's filtered list. Rides pass 0 as the id
    /// together with the SkinDefine itself; the other modes pass the config ID and no definition.
    /// index must stay below that list's Count, which holds while cellCount comes from the same
    /// list in SetShowMode.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var screen = subScreenBase as UIRoleShowDressItemScreen;
        switch (showMode)
        {
            case EUIRoleShowDressMode.ChangeRide:
                {
                    screen.UpdateItem(0, skinList[index], showMode,role);
                }
                break;
            case EUIRoleShowDressMode.Aura:
                {
                    screen.UpdateItem(aruaList[index].ID, null, showMode, role);
                }
                break;
            case EUIRoleShowDressMode.Trail:
                {
                    screen.UpdateItem(trailList[index].ID, null, showMode, role);
                }
                break;
            case EUIRoleShowDressMode.Appellation:
                {
                    screen.UpdateItem(tileList[index].ID, null, showMode, role);
                }
                break;
        }
    }


    /// <summary>
    /// 选中回调
    /// </summary>
    void OnSelectRoleShowItem(UIRoleShowDressItemScreen _showDressItemScreen)
    {
        // A selection reveals the action toggles and the time text that InitScreen hid; the
        // toggles are then narrowed to owned items at the end.
        m_Ctrl.togAdd.SetActiveEx(true);
        m_Ctrl.togUse.SetActiveEx(true);

        m_Ctrl.txtTime.SetActiveEx(true);

        // Stored for UseItem, AddAttrItem and isHas, which all read the selected id from this
        // field.
        showDressItemScreen = _showDressItemScreen;

        // Clears the highlight on every other live cell; the clicked cell's own selected state is
        // left to that cell.
        foreach (var item in m_Ctrl.reuseLayout.subScreenList)
        {
            if (item != showDressItemScreen)
            {
                var cs = item as UIRoleShowDressItemScreen;
                cs.SetSelect(false);
            }
        }


        // Default time text, used when the role has no entry for the selected id; the loops below
        // overwrite it on a match.
        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(31143);

        switch (showDressItemScreen.mode)
        {
            case EUIRoleShowDressMode.ChangeRide:
                {
                    // Finds the role's entry for this skin. A time of -1 gets a fixed message; any
                    // other value is formatted as a Unix time into a message template. The loop
                    // has no break, so if the id occurred twice the last entry would set the text.
                    for (int i = 0; i < role.roleAttr.skinList.Count; i++)
                    {
                        if (role.roleAttr.skinList[i].skinId == showDressItemScreen.id)
                        {
                            if (role.roleAttr.skinList[i].skinTime == -1)
                            {
                                m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(20000000070);
                            }
                            else
                            {

                                m_Ctrl.txtTime.text = string.Format(LanguageUtil.GetLanguageMsgByID(31171), Timer.ConvertUnixTimeToString(role.roleAttr.skinList[i].skinTime));
                            }

                        }
                    }
                    // The toggle is written only when it differs from the role's state. If the
                    // write raises the listener, UseItem finds the state already equal and sends
                    // nothing.
                    if (m_Ctrl.togUse.IsOn != (role.roleAttr.skinUse == showDressItemScreen.id))
                    {
                        m_Ctrl.togUse.IsOn = (role.roleAttr.skinUse == showDressItemScreen.id);
                    }
                    // Same sync for the bonus toggle against skinAttrIdList; AddAttrItem likewise
                    // sends nothing when the state already matches.
                    if (m_Ctrl.togAdd.IsOn != role.roleAttr.skinAttrIdList.Contains(showDressItemScreen.id))
                    {
                        m_Ctrl.togAdd.IsOn = role.roleAttr.skinAttrIdList.Contains(showDressItemScreen.id);
                    }

                    // Ride attributes come from the cell's rideDef rather than a config lookup;
                    // attrId 0 hides the attribute panel.
                    attrScreen.UpdateScreen(showDressItemScreen.rideDef.attrId,null);

                    m_Ctrl.attrCtrl.SetActiveEx(showDressItemScreen.rideDef.attrId!=0);
                }
                break;
            case EUIRoleShowDressMode.Aura:
                {
                    // Same time lookup against aruaIds, with -1 again getting the fixed message.
                    for (int i = 0; i < role.roleAttr.aruaIds.Count; i++)
                    {
                        if (role.roleAttr.aruaIds[i].aruaId == showDressItemScreen.id)
                        {
                            if (role.roleAttr.aruaIds[i].aruaTime == -1)
                            {
                                m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(20000000070);
                            }
                            else
                            {

                                m_Ctrl.txtTime.text = string.Format(LanguageUtil.GetLanguageMsgByID(31171), Timer.ConvertUnixTimeToString(role.roleAttr.aruaIds[i].aruaTime));
                            }

                        }
                    }
                    if (m_Ctrl.togUse.IsOn != (role.roleAttr.useAruaId == showDressItemScreen.id))
                    {
                        m_Ctrl.togUse.IsOn = (role.roleAttr.useAruaId == showDressItemScreen.id);
                    }
                    if (m_Ctrl.togAdd.IsOn != role.roleAttr.aruaAttrIdList.Contains(showDressItemScreen.id))
                    {
                        m_Ctrl.togAdd.IsOn = role.roleAttr.aruaAttrIdList.Contains(showDressItemScreen.id);
                    }

                    // Aura attributes come from the config looked up by the selected id; the panel
                    // shows only for a non-zero attrId.
                    var item = Common.m_Configs.GetAruaByID(showDressItemScreen.id, null);
                    attrScreen.UpdateScreen(item.attrId, null);
                    m_Ctrl.attrCtrl.SetActiveEx(item.attrId != 0);
                }
                break;
            case EUIRoleShowDressMode.Trail:
                {
                    // Same time lookup against trailIds.
                    for (int i = 0; i < role.roleAttr.trailIds.Count; i++)
                    {
                        if (role.roleAttr.trailIds[i].id == showDressItemScreen.id)
                        {
                            if (role.roleAttr.trailIds[i].time == -1)
                            {
                                m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(20000000070);
                            }
                            else
                            {

                                m_Ctrl.txtTime.text = string.Format(LanguageUtil.GetLanguageMsgByID(31171), Timer.ConvertUnixTimeToString(role.roleAttr.trailIds[i].time));
                            }

                        }
                    }
                    if (m_Ctrl.togUse.IsOn != (role.roleAttr.useTrailId == showDressItemScreen.id))
                    {
                        m_Ctrl.togUse.IsOn = (role.roleAttr.useTrailId == showDressItemScreen.id);
                    }
                    if (m_Ctrl.togAdd.IsOn != role.roleAttr.trailAttrIdList.Contains(showDressItemScreen.id))
                    {
                        m_Ctrl.togAdd.IsOn = role.roleAttr.trailAttrIdList.Contains(showDressItemScreen.id);
                    }

                    var item = Common.m_Configs.GetTrailByID(showDressItemScreen.id,null);
                    attrScreen.UpdateScreen(item.attrId, null);
                    m_Ctrl.attrCtrl.SetActiveEx(item.attrId != 0);
                }
                break;
            case EUIRoleShowDressMode.Appellation:
                {
                    // Same time lookup against tileIds.
                    for (int i = 0; i < role.roleAttr.tileIds.Count; i++)
                    {
                        if (role.roleAttr.tileIds[i].tileId == showDressItemScreen.id)
                        {
                            if (role.roleAttr.tileIds[i].tileTime == -1)
                            {
                                m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(20000000070);
                            }
                            else
                            {

                                m_Ctrl.txtTime.text = string.Format(LanguageUtil.GetLanguageMsgByID(31171), Timer.ConvertUnixTimeToString(role.roleAttr.tileIds[i].tileTime));
                            }

                        }
                    }
                    if (m_Ctrl.togUse.IsOn != (role.roleAttr.useTileId == showDressItemScreen.id))
                    {
                        m_Ctrl.togUse.IsOn = (role.roleAttr.useTileId == showDressItemScreen.id);
                    }
                    if (m_Ctrl.togAdd.IsOn != role.roleAttr.titleAttrIdList.Contains(showDressItemScreen.id))
                    {
                        m_Ctrl.togAdd.IsOn = role.roleAttr.titleAttrIdList.Contains(showDressItemScreen.id);
                    }

                    var item = Common.m_Configs.GetTileByID(showDressItemScreen.id,null);

                    // Titles also pass their skills: each tileSkill entry becomes a ShowSkillInfo
                    // with the same skill id and level, and the list goes to attrScreen together
                    // with the attrId.
                    var lsit = new List<ShowSkillInfo>();

                    for (int i = 0; i < item.tileSkill.Count; i++)
                    {

                        var showSkillInfo = new ShowSkillInfo();
                        showSkillInfo.skillId =item.tileSkill[i].skillId;
                        showSkillInfo.skillLevel = item.tileSkill[i].skillLevel;
                        lsit.Add(showSkillInfo);

                    }
                    attrScreen.UpdateScreen(item.attrId, lsit);
                    m_Ctrl.attrCtrl.SetActiveEx(item.attrId != 0);
                }
                break;
        }
        // RolePatrol runs before ShowSelectItem; it returns at once while an earlier patrol is
        // still running, so quick clicks change only the look.
        RolePatrol();
        ShowSelectItem(showDressItemScreen.mode,showDressItemScreen.id);
        

        // The action toggles stay visible only for owned items; their values were synced above
        // even when they end up hidden.
        m_Ctrl.togUse.SetActiveEx(isHas());
        m_Ctrl.togAdd.SetActiveEx(isHas());
    }

    /// <summary>
    /// Previews the selected item on roleResult. It first copies the role's own image, ride image
    /// and equipped aura, title and trail ids into the preview, undoing what an earlier selection
    /// put there, then overrides just the slot for showMode. Example: the role wears trail 3 and
    /// aura 5; selecting aura 8 shows aura 8 with trail 3, and selecting trail 4 next shows trail 4
    /// with aura 5 again.
    /// </summary>
    void ShowSelectItem(EUIRoleShowDressMode showMode ,long id)
    {
        roleResult.m_Role.roleAttr.imageId = role.roleAttr.imageId;
        roleResult.m_Role.roleAttr.ridePetImage = role.roleAttr.ridePetImage;

        roleResult.m_Role.roleAttr.useAruaId = role.roleAttr.useAruaId;
        roleResult.m_Role.roleAttr.useTileId = role.roleAttr.useTileId;
        roleResult.m_Role.roleAttr.useTrailId = role.roleAttr.useTrailId;

        switch (showMode)
        {
            case EUIRoleShowDressMode.ChangeRide:
                // A skin either replaces the ride image and keeps the role's imageId, or replaces
                // the body image and clears the ride image to 0. An id with no skin config leaves
                // the role's own look in place.
                var skin = Common.m_Configs.GetSkinByID(id,null);
                if (skin != null)
                {
                    if (skin.isRideImage)
                    {
                        roleResult.m_Role.roleAttr.ridePetImage = id;
                    }
                    else
                    {
                        roleResult.m_Role.roleAttr.ridePetImage = 0;
                        roleResult.m_Role.roleAttr.imageId = id;
                    }
                }
                break;
            case EUIRoleShowDressMode.Aura:
                roleResult.m_Role.roleAttr.useAruaId = id;
                break;
            case EUIRoleShowDressMode.Trail:
                roleResult.m_Role.roleAttr.useTrailId = id;
                break;
            case EUIRoleShowDressMode.Appellation:
                roleResult.m_Role.roleAttr.useTileId = id;
                break;
        }

        // All four parts are refreshed whichever mode changed, so the view matches every field
        // copied or overridden above.
        roleResult.m_UIRole.ChangeImage();
        roleResult.m_UIRole.ChangeArua("Role", false,EUnityLayer.NewUiRole);
        roleResult.m_UIRole.ChangeTrail(false, EUnityLayer.NewUiRole);
        roleResult.m_UIRole.ChangeTile(false);

    }
    /// <summary>
    /// 人物动画
    /// </summary>
    void RolePatrol()
    {
        // Walks the preview along local X: +2 over 2 s, then to -2 over 4 s, then back over 2 s,
        // so 1 unit per second on every leg and 8 s in total. Example: a start at x = 1 goes to 3,
        // then to -1, then back to 1.
        if (!isCanAnima)
        {
            return;
        }


        // The start position is read now; since isCanAnima blocks new patrols until the last leg
        // ends, this is the resting position and the walk ends where it began.
        Vector3 pos = roleResult.m_UIRole.transform.localPosition;
        sequence = DOTween.Sequence();
        // With auto-kill off, DOTween keeps the sequence after it completes instead of disposing
        // of it.
        sequence.SetAutoKill(false);
        // Each leg's OnComplete sets the facing and action for the following leg, then calls
        // ChangeDir and ChangeAction to apply them to the view.
        Tweener tweener1 = roleResult.m_UIRole.transform.DOLocalMoveX(pos.x + 2, 2f).SetEase(Ease.Linear).OnComplete(() =>
        {
            roleResult.m_Role.roleAttr.dir = (long)DirEnum.RIGHT;
            roleResult.m_Role.roleAttr.action = (long)ActionEnum.WALK;
            roleResult.m_UIRole.ChangeDir();
            roleResult.m_UIRole.ChangeAction();
        });
        Tweener tweener2 = roleResult.m_UIRole.transform.DOLocalMoveX(pos.x - 2, 4).SetEase(Ease.Linear).OnComplete(() =>
        {
            roleResult.m_Role.roleAttr.dir = (long)DirEnum.LEFT;
            roleResult.m_Role.roleAttr.action = (long)ActionEnum.WALK;
            roleResult.m_UIRole.ChangeDir();
            roleResult.m_UIRole.ChangeAction();
        });
        // The last leg stands the role facing down and reopens the gate for the next patrol.
        Tweener tweener3 = roleResult.m_UIRole.transform.DOLocalMoveX(pos.x, 2).SetEase(Ease.Linear).OnComplete(() =>
        {
            roleResult.m_Role.roleAttr.action = (long)ActionEnum.STAND;
            roleResult.m_Role.roleAttr.dir = (long)DirEnum.DOWN;
            roleResult.m_UIRole.ChangeAction();
            roleResult.m_UIRole.ChangeDir();
            isCanAnima = true;
        });
        sequence.Append(tweener1).Append(tweener2).Append(tweener3);
        // OnPlay sets the facing and walking action for the first leg before any movement.
        sequence.OnPlay(() =>
        {
            roleResult.m_Role.roleAttr.dir = (long)DirEnum.LEFT;
            roleResult.m_Role.roleAttr.action = (long)ActionEnum.WALK;
            roleResult.m_UIRole.ChangeDir();
            roleResult.m_UIRole.ChangeAction();
        });
        sequence.Play();
        // Cleared after Play; only the third leg's completion sets it back to true.
        isCanAnima = false;
    }

    /// <summary>
    /// Builds the preview role in m_Ctrl.rawImage under the key m_Ctrl.name, starting from the
    /// role's own imageId and ridePetImage, after first hiding any preview already under that key.
    /// The returned roleResult is what ShowSelectItem and RolePatrol drive, and OnClose hides it
    /// with the same key.
    /// </summary>
    void InitUIRole()
    {
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
        roleResult=SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.rawImage,
          role.roleAttr.imageId, role.roleAttr.ridePetImage, 1,
          3, 0, 0, 0, true,2.2f, EUnityLayer.NewUiRole);
        m_Ctrl.rawImage.SetActiveEx(true);

    }
}
