/*
 * Builds a role's appearance panel: a scrolling ReuseLayout lists configured entries of one of
 * four kinds (mode 1 skins, 2 arua, 3 tiles, 4 trails), and two toggle buttons ask the server to
 * use or stop using the selected entry's model (btnZX) or its bonus (btnJC). OnInit wires
 * listeners, caches the sliding panel's positions, draws the toggles and loads the starting mode.
 * SetMode filters config data into the per-mode lists that OnUpdate reads by index when the layout
 * fills a cell. Selecting a cell raises OnSelectRolePiFu, which stores it in fuItemScreen and
 * reads both toggle states from the role's attributes, while server responses refresh the visible
 * cells.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;
using SprotoType;

/// <summary>
/// Scene references for the panel: the reusable list, two toggle buttons each with a pair of on/off
/// images that SetOnOff shows one at a time, and a button with the transform it slides in and out.
/// </summary>
public class UIPiFuCtrl : UISubCtrlBase
{
    public ReuseLayout reuse;
    public Button btnZX;
    public Image imgZXOn;
    public Image imgZXOff;
    public Button btnJC;
    public Image imgJCOn;
    public Image imgJCOff;
    public Button btnShou;
    public Transform transShou;
}

/// <summary>
/// Opening arguments for UIPiFuScreen, read once in OnInit.
/// </summary>
public class UIPiFuScreenParameter : ScreenParameter
{
    /// <summary>
    /// Starting mode handed to SetMode; 1 to 4 pick a list, and any other value leaves the list
    /// empty on the first call.
    /// </summary>
    public int num;
    /// <summary>
    /// Role whose roleAttr decides toggle states and whose rid is sent with every switch request.
    /// </summary>
    public Role role;

    public UIPiFuScreenParameter(int num, Role _role)
    {
        this.num = num;
        role = _role;
    }
}

/// <summary>
/// Screen logic for the appearance panel; it relies on the layout raising OnSelectRolePiFu and on
/// the server answering the switch requests it sends.
/// </summary>
public class UIPiFuScreen : SubScreenBase
{
    private UIPiFuCtrl m_Ctrl;
    private UIPiFuScreenParameter m_Param;
    private UIRoleResult roleResult;
    /// <summary>
    /// Starts at 0 so the first SetMode call with a value from 1 to 4 is never skipped by the
    /// equality check there.
    /// </summary>
    private int mode = 0;
    /// <summary>
    /// Each list is refilled only when SetMode switches to its mode; OnUpdate indexes into the one
    /// that matches the current mode.
    /// </summary>
    private List<AruaDefine> aruaList = new List<AruaDefine>();
    private List<TrailDefine> trailList = new List<TrailDefine>();
    private List<SkinDefine> skinList = new List<SkinDefine>();
    private List<TileDefine> tileList = new List<TileDefine>();
    /// <summary>
    /// Stays null until a cell is selected, and both toggle handlers do nothing while it is null.
    /// </summary>
    private UIPiFuItemScreen fuItemScreen;
    /// <summary>
    /// Local toggle state, separate from the buttons in m_Ctrl that share these names; it is set
    /// from roleAttr on selection and flipped on click, and the server responses do not recompute
    /// it.
    /// </summary>
    private bool btnZX = false, btnJC = false;
    /// <summary>
    /// Panel rest position captured in InitScreen.
    /// </summary>
    Vector3 vector;
    /// <summary>
    /// Rest position moved right by the panel's own width, used when btnShou is true.
    /// </summary>
    Vector3 vectorShou;
    /// <summary>
    /// False at start, so the OnShou call in OnInit tweens the panel to its rest position.
    /// </summary>
    bool btnShou;

    public UIPiFuScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    /// <summary>
    /// Order matters: m_Ctrl must be cast before anything reads it, InitScreen must fill vector
    /// before OnShou uses it, and SetMode runs last so the layout already has OnUpdate as its cell
    /// callback when it rebuilds.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        // Both casts use "as", so a controller or parameter of another type turns into null here
        // and fails on first use below.
        m_Ctrl = ctrl as UIPiFuCtrl;
        m_Param = param as UIPiFuScreenParameter;
        InitEvent();
        InitScreen();
        // Both flags are still false, so this shows the two off images until a cell is selected.
        SetOnOff();
        OnShou();
        SetMode(m_Param.num);
    }

    private void InitEvent()
    {
        EventManager.OnSelectRolePiFu.AddEventListener(OnSelectRolePiFu);
        EventManager.RegSprotoEvent<Role_SwitchSkin.response>(OnSwitchSkin);
        EventManager.RegSprotoEvent<NewRole_NewSwitchArua.response>(NewSwitchArua);
        EventManager.RegSprotoEvent<NewRole_NewSwitchTile.response>(NewSwitchTile);
        EventManager.RegSprotoEvent<NewRole_NewSwitchTrail.response>(NewSwitchTrail);
        // Clicks before any selection are ignored; otherwise the flag flips first and UseItem
        // sends the request matching its new value.
        m_Ctrl.btnZX.onClick.AddListener(() =>
        {
            if (fuItemScreen != null)
            {
                btnZX = !btnZX;
                UseItem(btnZX);
            }
        });
        m_Ctrl.btnJC.onClick.AddListener(() =>
        {
            if (fuItemScreen != null)
            {
                btnJC = !btnJC;
                AddAttrItem(btnJC);
            }
        });
        // Each click reverses the slide direction; the tween always runs from wherever the panel
        // is now.
        m_Ctrl.btnShou.onClick.AddListener(() =>
        {
            btnShou = !btnShou;
            OnShou();
        });
    }

    private void InitScreen()
    {
        // The layout creates UIPiFuItemScreen cells and calls OnUpdate to fill each one; cellCount
        // starts at 0 so nothing is drawn before SetMode sets the real count.
        m_Ctrl.reuse.cellScreenBase = typeof(UIPiFuItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;
        m_Ctrl.reuse.cellCount = 0;
        vector = m_Ctrl.transShou.localPosition;
        // sizeDelta.x is the rect's width only when its anchors do not stretch horizontally; for
        // example a rest x of 100 and a width of 300 gives a shifted x of 400.
        vectorShou = new Vector3(vector.x + m_Ctrl.transShou.rectTransform().sizeDelta.x, vector.y, vector.z);
    }
    /// <summary>
    /// Fills one cell from the list of the current mode; skins pass the SkinDefine with id 0, while
    /// the other kinds pass only the entry's ID with a null definition. For example, in mode 3 with
    /// index 2 the cell gets tileList[2].ID.
    /// </summary>
    void OnUpdate(SubScreenBase subScreen, int index)
    {
        UIPiFuItemScreen item = subScreen as UIPiFuItemScreen;
        switch (mode)
        {
            case 1:
                item.UpdateItem(0, skinList[index], mode, m_Param.role);
                break;
            case 2:
                item.UpdateItem(aruaList[index].ID, null, mode, m_Param.role);
                break;
            case 4:
                item.UpdateItem(trailList[index].ID, null, mode, m_Param.role);
                break;
            case 3:
                item.UpdateItem(tileList[index].ID, null, mode, m_Param.role);
                break;
        }
    }
    #region 获取数据
    /// <summary>
    /// Repeating the current mode returns at once, so the list, the layout and the selection stay
    /// as they are.
    /// </summary>
    public void SetMode(int num)
    {
        if(mode == num)
        {
            return;
        }
        mode = num;
        switch (mode)
        {
            case 1:
                // Skins, arua and trails keep entries with useful set, while tiles keep entries
                // with isShow set; for example 5 skin rows with 3 useful give 3 cells.
                skinList = Common.m_Configs.Skin.FindAll((SkinDefine ele) =>
                {
                    if (ele.useful == true)
                    {
                        return true;
                    }
                    return false;
                });
                m_Ctrl.reuse.cellCount = skinList.Count;
                break;
            case 2:
                aruaList = Common.m_Configs.Arua.FindAll((AruaDefine ele) =>
                {
                    if (ele.useful == true)
                    {
                        return true;
                    }
                    return false;
                });
                m_Ctrl.reuse.cellCount = aruaList.Count;
                break;
            case 4:
                trailList = Common.m_Configs.Trail.FindAll((TrailDefine ele) =>
                {
                    if (ele.useful == true)
                    {
                        return true;
                    }
                    return false;
                });
                m_Ctrl.reuse.cellCount = trailList.Count;
                break;
            case 3:
                tileList = Common.m_Configs.Tile.FindAll((TileDefine ele) =>
                {
                    if (ele.isShow == true)
                    {
                        return true;
                    }
                    return false;
                });
                m_Ctrl.reuse.cellCount = tileList.Count;
                break;
        }
        // After the rebuild a coroutine asks the layout to select the first cell, and with zero
        // cells that index has no entry.
        m_Ctrl.reuse.Rebuild(true, false, false, false);
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuse.SelectCell(0, true));
    }
    #endregion
    #region 装扮按钮
    /// <summary>
    /// Sends a model use or stop request for the selected entry of the current kind. Turning on is
    /// sent only when the entry is not already in use and the role owns it; turning off is sent
    /// only when that entry is the one in use. In any other case nothing is sent, and the flag
    /// keeps its clicked value.
    /// </summary>
    void UseItem(bool isOn)
    {
        switch (mode)
        {
            case 1:
                if (isOn)
                {
                    if (m_Param.role.roleAttr.skinUse != fuItemScreen.id)
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasSkin(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchSkin(fuItemScreen.id,
                            ClientSendProtocolMsg.ERoleMakeupType.UseModel,
                            m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            // Ownership failed, so the flag goes back to off before SetOnOff runs
                            // and a localized tip is shown.
                            btnZX = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.skinUse == fuItemScreen.id)
                    {
                        Debug.Log("NotUseModel");
                        ClientSendProtocolMsg.SendRoleSwitchSkin(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseModel,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
            case 2:
                if (isOn)
                {
                    if (m_Param.role.roleAttr.useAruaId != fuItemScreen.id)
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasArua(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchArua(fuItemScreen.id,
                                           ClientSendProtocolMsg.ERoleMakeupType.UseModel,
                                           m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            btnZX = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.useAruaId == fuItemScreen.id)
                    {
                        ClientSendProtocolMsg.SendRoleSwitchArua(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseModel,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
            case 4:
                if (isOn)
                {
                    if (m_Param.role.roleAttr.useTrailId != fuItemScreen.id)
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasTrail(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTrail(fuItemScreen.id,
                                             ClientSendProtocolMsg.ERoleMakeupType.UseModel,
                                             m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            btnZX = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.useTrailId == fuItemScreen.id)
                    {
                        ClientSendProtocolMsg.SendRoleSwitchTrail(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseModel,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
            case 3:
                if (isOn)
                {
                    if (m_Param.role.roleAttr.useTileId != fuItemScreen.id)
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasTile(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTile(fuItemScreen.id,
                                            ClientSendProtocolMsg.ERoleMakeupType.UseModel,
                                            m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            btnZX = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.useTileId == fuItemScreen.id)
                    {
                        ClientSendProtocolMsg.SendRoleSwitchTile(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseModel,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
        }
        // Redraws the toggles from the local flag straight away, before any server response
        // arrives.
        SetOnOff();
    }

    /// <summary>
    /// Same shape as UseItem, but it tests membership in the role's per-kind bonus id lists and
    /// sends UseBonus or NotUseBonus; unlike the single in-use id, several ids can be in these
    /// lists at once.
    /// </summary>
    void AddAttrItem(bool isOn)
    {
        switch (mode)
        {
            case 1:
                if (isOn)
                {
                    if (!m_Param.role.roleAttr.skinAttrIdList.Contains(fuItemScreen.id))
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasSkin(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchSkin(fuItemScreen.id,
                            ClientSendProtocolMsg.ERoleMakeupType.UseBonus,
                            m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            // Ownership failed, so the bonus toggle goes back to off and the same
                            // tip as in UseItem is shown.
                            btnJC = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.skinAttrIdList.Contains(fuItemScreen.id))
                    {
                        ClientSendProtocolMsg.SendRoleSwitchSkin(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
            case 2:
                if (isOn)
                {
                    if (!m_Param.role.roleAttr.aruaAttrIdList.Contains(fuItemScreen.id))
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasArua(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchArua(fuItemScreen.id,
                            ClientSendProtocolMsg.ERoleMakeupType.UseBonus,
                            m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            btnJC = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.aruaAttrIdList.Contains(fuItemScreen.id))
                    {
                        ClientSendProtocolMsg.SendRoleSwitchArua(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
            case 4:
                if (isOn)
                {
                    if (!m_Param.role.roleAttr.trailAttrIdList.Contains(fuItemScreen.id))
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasTrail(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTrail(fuItemScreen.id,
                            ClientSendProtocolMsg.ERoleMakeupType.UseBonus,
                            m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            btnJC = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.trailAttrIdList.Contains(fuItemScreen.id))
                    {
                        ClientSendProtocolMsg.SendRoleSwitchTrail(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
            case 3:
                if (isOn)
                {
                    // Tiles are checked against titleAttrIdList, the list this code reads for mode
                    // 3 everywhere.
                    if (!m_Param.role.roleAttr.titleAttrIdList.Contains(fuItemScreen.id))
                    {
                        if (SingletonTemplate<NetDataManager>.Instance.IsHasTile(fuItemScreen.id, m_Param.role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendRoleSwitchTile(fuItemScreen.id,
                                            ClientSendProtocolMsg.ERoleMakeupType.UseBonus,
                                            m_Param.role.roleAttr.rid);
                        }
                        else
                        {
                            btnJC = false;
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70695), true);
                        }
                    }
                }
                else
                {
                    if (m_Param.role.roleAttr.titleAttrIdList.Contains(fuItemScreen.id))
                    {
                        ClientSendProtocolMsg.SendRoleSwitchTile(fuItemScreen.id,
                        ClientSendProtocolMsg.ERoleMakeupType.NotUseBonus,
                        m_Param.role.roleAttr.rid);
                    }
                }
                break;
        }
        SetOnOff();
    }
    #endregion
    #region 切换装扮
    /// <summary>
    /// Raised when a cell is chosen; it records that cell so both toggle handlers act on its id.
    /// </summary>
    void OnSelectRolePiFu(UIPiFuItemScreen itemScreen)
    {
        fuItemScreen = itemScreen;
        //不选中上一个
        foreach (SubScreenBase ele in m_Ctrl.reuse.subScreenList)
        {
            // Clears the highlight on every other created cell; the chosen cell's own state is
            // left to the cell itself.
            if (ele != fuItemScreen)
            {
                (ele as UIPiFuItemScreen).SetSelect(false);
            }
        }
        // Uses the mode stored on the cell, not this screen's mode, to decide which roleAttr
        // fields set the toggles; for example a cell of mode 2 whose id equals useAruaId turns
        // btnZX on.
        switch (fuItemScreen.mode)
        {
            case 1:
                btnZX = m_Param.role.roleAttr.skinUse == itemScreen.id;
                btnJC = m_Param.role.roleAttr.skinAttrIdList.Contains(itemScreen.id);
                break;
            case 2:
                btnZX = m_Param.role.roleAttr.useAruaId == itemScreen.id;
                btnJC = m_Param.role.roleAttr.aruaAttrIdList.Contains(itemScreen.id);
                break;
            case 4:
                btnZX = m_Param.role.roleAttr.useTrailId == itemScreen.id;
                btnJC = m_Param.role.roleAttr.trailAttrIdList.Contains(itemScreen.id);
                break;
            case 3:
                btnZX = m_Param.role.roleAttr.useTileId == itemScreen.id;
                btnJC = m_Param.role.roleAttr.titleAttrIdList.Contains(itemScreen.id);
                break;
        }
        SetOnOff();
    }
    #endregion
    #region 开关图片刷新
    /// <summary>
    /// Each toggle shows exactly one of its two images, on when the flag is true and off otherwise.
    /// </summary>
    void SetOnOff()
    {
        m_Ctrl.imgZXOn.SetActiveEx(btnZX);
        m_Ctrl.imgZXOff.SetActiveEx(!btnZX);
        m_Ctrl.imgJCOn.SetActiveEx(btnJC);
        m_Ctrl.imgJCOff.SetActiveEx(!btnJC);
    }
    #endregion
    #region 切换装扮接收
    /// <summary>
    /// The response content is not read; every created cell whose object is active is redrawn from
    /// the current list and the role's latest state.
    /// </summary>
    void OnSwitchSkin(Role_SwitchSkin.response response)
    {
        if (m_Ctrl.reuse.subScreenList.Count > 0)
        {
            // index counts every entry in subScreenList, including skipped inactive ones, so each
            // cell gets the list index of its position.
            int index = 0;
            foreach (SubScreenBase itemScreen in m_Ctrl.reuse.subScreenList)
            {
                if (itemScreen.ctrl != null && itemScreen.ctrl.gameObject.activeSelf)
                {
                    OnUpdate(itemScreen, index);
                }
                index++;
            }
        }
    }

    /// <summary>
    /// Same refresh as OnSwitchSkin, raised by the arua response.
    /// </summary>
    void NewSwitchArua(NewRole_NewSwitchArua.response response)
    {
        if (m_Ctrl.reuse.subScreenList.Count > 0)
        {
            int index = 0;
            foreach (SubScreenBase itemScreen in m_Ctrl.reuse.subScreenList)
            {
                if (itemScreen.ctrl != null && itemScreen.ctrl.gameObject.activeSelf)
                {
                    OnUpdate(itemScreen, index);
                }
                index++;
            }
        }
    }
    /// <summary>
    /// Same refresh as OnSwitchSkin, raised by the tile response.
    /// </summary>
    void NewSwitchTile(NewRole_NewSwitchTile.response response)
    {
        if (m_Ctrl.reuse.subScreenList.Count > 0)
        {
            int index = 0;
            foreach (SubScreenBase itemScreen in m_Ctrl.reuse.subScreenList)
            {
                if (itemScreen.ctrl != null && itemScreen.ctrl.gameObject.activeSelf)
                {
                    OnUpdate(itemScreen, index);
                }
                index++;
            }
        }
    }
    /// <summary>
    /// Same refresh as OnSwitchSkin, raised by the trail response.
    /// </summary>
    void NewSwitchTrail(NewRole_NewSwitchTrail.response response)
    {
        if (m_Ctrl.reuse.subScreenList.Count > 0)
        {
            int index = 0;
            foreach (SubScreenBase itemScreen in m_Ctrl.reuse.subScreenList)
            {
                if (itemScreen.ctrl != null && itemScreen.ctrl.gameObject.activeSelf)
                {
                    OnUpdate(itemScreen, index);
                }
                index++;
            }
        }
    }
    #endregion
    /// <summary>
    /// Tweens the panel over one second with DOTween toward the shifted position when btnShou is
    /// true, or back to the rest position otherwise.
    /// </summary>
    private void OnShou()
    {
        if (btnShou)
        {
            m_Ctrl.transShou.transform.DOLocalMove(vectorShou, 1);
        }
        else
        {
            m_Ctrl.transShou.transform.DOLocalMove(vector, 1);
        }
    }

    /// <summary>
    /// Removes the five listeners added in InitEvent, so a destroyed screen no longer receives
    /// selection events or server responses.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnSelectRolePiFu.RemoveListener(OnSelectRolePiFu);
        EventManager.UnRegSprotoEvent<Role_SwitchSkin.response>(OnSwitchSkin);
        EventManager.UnRegSprotoEvent<NewRole_NewSwitchArua.response>(NewSwitchArua);
        EventManager.UnRegSprotoEvent<NewRole_NewSwitchTile.response>(NewSwitchTile);
        EventManager.UnRegSprotoEvent<NewRole_NewSwitchTrail.response>(NewSwitchTrail);
    }

}

/// <summary>
/// Scene references for one list cell shown by UIPiFuItemScreen: its button, marker images, name,
/// progress image and text fields.
/// </summary>
public class UIPiFuItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl commonItemCtrl;
    public Button btn;
    public Image imgSelect;
    public Image imgUse;
    public Image imgAdd;
    public TextMeshProUGUI txtName;
    public Image imgPro;
    public Transform trans;
    public TextMeshProUGUI txtHas;
    public TextMeshProUGUI txtNot;
    public TextMeshProUGUI txtTime;
}
