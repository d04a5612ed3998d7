/*
 * Builds the appearance-change panel: a reusable grid of 12 UIZhengRongIconScreen cells and a row
 * of currency entries cloned from a template, one for each positive cost in the configured
 * metamoHbNum list. Picking a cell through the OnZhengRong event stores its id, and
 * RoleDefine.m_RoleMetamoList indexed by that id and roleEditData.color gives the image shown on
 * the role preview; the colour button cycles the colour and redraws. Picking a currency through
 * OnZhengRongHuoBi records it. The OK button passes that currency, its cost and the role id to
 * DataManager.GetCurrency, then either sends SendRoleChangeImage or shows message 70678. Listeners
 * added in OnInit are removed in OnDestroy.
 */
using SprotoType;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 整容页面
/// </summary>
public class UIZhengRongScreen : SubScreenBase
{
    private UIZhengRongCtrl m_Ctrl;
    private UIZhengRongScreenParameter m_Param;
    private UIZhengRongIconScreen zhengRongIconScreen;
    /// <summary>
    /// Accumulates the chosen colour index, image id and head id across cell and colour events.
    /// </summary>
    private RoleEditData roleEditData = new RoleEditData();
    private UIRoleResult uiRoleResult;
    /// <summary>
    /// One-based id of the selected cell; the RoleDefine tables are read at row id - 1.
    /// </summary>
    private long id;
    /// <summary>
    /// Chosen currency entry; it stays null if every configured cost is non-positive, and btnOk
    /// then does nothing.
    /// </summary>
    private UIZhengRonHuoBiScreen ronHuoBiScreen;
    //依次存放附魔币、钻石、勋章的花费数量
    private List<long> PayList = Common.m_Configs.GetConfig().metamoHbNum;
    //UIZhengRonHuoBiScreen的集合
    private List<UIZhengRonHuoBiScreen> ronHuoBiScreens = new List<UIZhengRonHuoBiScreen>();
    public UIZhengRongScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIZhengRongCtrl;
        m_Param = param as UIZhengRongScreenParameter;
        // The template stays hidden; only its clones made in InitScreen are shown.
        m_Ctrl.biCtrl.SetActiveEx(false);
        // Listeners must exist before InitScreen, because InitScreen auto-clicks the first
        // currency entry, which broadcasts OnZhengRongHuoBi.
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// 初始化监听
    /// </summary>
    private void InitEvent()
    {
        EventManager.OnZhengRong.AddEventListener(OnZhengRong);
        EventManager.OnZhengRongHuoBi.AddEventListener(OnZhengRongHuoBi);
        m_Ctrl.btnColor.onClick.AddListener(() => { OnClickRight(); });
        // Forwards ClickRole(false) to the preview only once a role has been shown.
        m_Ctrl.btnDir.onClick.AddListener(() => { if (uiRoleResult != null) { uiRoleResult.m_UIRole.ClickRole(false); } });
        m_Ctrl.btnOk.onClick.AddListener(() => 
        {
            if (ronHuoBiScreen != null)
            {
                // Only a true result from GetCurrency leads to the change request.
                if (SingletonTemplate<DataManager>.Instance.GetCurrency(ronHuoBiScreen.type, ronHuoBiScreen.pay, m_Param.role.roleAttr.rid))
                {
                    // The image id comes from the selected cell and the current colour, e.g. cell
                    // 3 with colour 2 reads m_RoleMetamoList[2, 2]; the ECurrecyType value is cast
                    // directly to RewardType.
                    ClientSendProtocolMsg.SendRoleChangeImage(RoleDefine.m_RoleMetamoList[zhengRongIconScreen.id - 1, roleEditData.color], (RewardType)ronHuoBiScreen.type, m_Param.role.roleAttr.rid);
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                }
            }
        });
    }

    /// <summary>
    /// 初始化界面 
    /// </summary>
    private void InitScreen()
    {
        // The reuse list builds UIZhengRongIconScreen cells for 12 entries, fills them through
        // OnUpdateCell and reports selection through OnSelectCell.
        m_Ctrl.reuse.cellScreenBase = typeof(UIZhengRongIconScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuse.cellCount = 12;
        m_Ctrl.reuse.onSelectCell = OnSelectCell;
        // The initial selection of cell 0 runs as a coroutine through CoroutineMgr rather than as
        // a direct call.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuse.SelectCell(0, true));

        // The list is emptied and the container's children are deleted before cloning, so the
        // entries are rebuilt from PayList.
        ronHuoBiScreens.Clear();
        m_Ctrl.trans.DelChildren();

        // Only the first entry with a positive cost is auto-clicked: costs [0, 50, 20] create the
        // diamond and medal entries and preselect the diamond one.
        bool oneInit = false;
        // Indexes past 2 match no branch and are ignored, and a non-positive cost skips its
        // currency.
        for (int i = 0; i < PayList.Count; i++)
        {
            //附魔币
            if (i == 0)
            {
                if (PayList[i] > 0)
                {
                    UIZhengRonHuoBiCtrl ctrl1 = UnityEngine.Object.Instantiate(m_Ctrl.biCtrl, m_Ctrl.trans);
                    UIZhengRonHuoBiScreen screen1 = ctrl.parentScreen.CreateSubScreen<UIZhengRonHuoBiScreen>(ctrl1, null);
                    // Index 0 maps to ECurrecyType.OnLine, which the entry shows with the gold
                    // sprite; the long cost is narrowed to int.
                    screen1.Updata(ECurrecyType.OnLine, (int)PayList[i]);
                    ctrl1.SetActiveEx(true);
                    ronHuoBiScreens.Add(screen1);
                    if (!oneInit)
                    {
                        oneInit = true;
                        // The click broadcasts on OnZhengRongHuoBi, which is what sets
                        // ronHuoBiScreen.
                        screen1.OnClick();
                    }
                }
                continue;
            }
            //钻石
            if (i == 1)
            {
                if (PayList[i] > 0)
                {
                    UIZhengRonHuoBiCtrl ctrl1 = UnityEngine.Object.Instantiate(m_Ctrl.biCtrl, m_Ctrl.trans);
                    UIZhengRonHuoBiScreen screen1 = ctrl.parentScreen.CreateSubScreen<UIZhengRonHuoBiScreen>(ctrl1, null);
                    screen1.Updata(ECurrecyType.Diamond, (int)PayList[i]);
                    ctrl1.SetActiveEx(true);
                    ronHuoBiScreens.Add(screen1);
                    if (!oneInit)
                    {
                        oneInit = true;
                        screen1.OnClick();
                    }
                }
                continue;
            }
            //勋章
            if (i == 2)
            {
                if (PayList[i] > 0)
                {
                    UIZhengRonHuoBiCtrl ctrl1 = UnityEngine.Object.Instantiate(m_Ctrl.biCtrl, m_Ctrl.trans);
                    UIZhengRonHuoBiScreen screen1 = ctrl.parentScreen.CreateSubScreen<UIZhengRonHuoBiScreen>(ctrl1, null);
                    screen1.Updata(ECurrecyType.Medal, (int)PayList[i]);
                    ctrl1.SetActiveEx(true);
                    ronHuoBiScreens.Add(screen1);
                    if (!oneInit)
                    {
                        oneInit = true;
                        screen1.OnClick();
                    }
                }
                continue;
            }
        }
    }

    private void OnSelectCell(SubScreenBase subScreenBase)
    {
        (subScreenBase as UIZhengRongIconScreen).OnClick();
    }

    private void OnUpdateCell(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIZhengRongIconScreen).UpdateItem(index + 1);
    }

    /// <summary>
    /// 变色
    /// </summary>
    private void OnClickRight()
    {
        // Increment, then wrap: colour 3 becomes 4, and Mathf.Repeat(4, 4) yields 0, so the colour
        // cycles 0, 1, 2, 3.
        roleEditData.color = (int)Mathf.Repeat(++roleEditData.color, 4);

        // With no preview shown yet, only the colour index changes, and the next cell pick uses
        // it.
        if (uiRoleResult != null)
        {
            // The new colour is written both to the preview's role attributes and to roleEditData.
            uiRoleResult.m_Role.roleAttr.imageId = roleEditData.imageId = RoleDefine.m_RoleMetamoList[id - 1, roleEditData.color];
            uiRoleResult.m_UIRole.ChangeImage();
        }
    }

    private void OnZhengRong(UIZhengRongIconScreen rongIconScreen)
    {
        zhengRongIconScreen = rongIconScreen;
        id = rongIconScreen.id;
        // Only the clicked cell keeps its highlight; every other cell in the reuse list is
        // cleared.
        foreach (UIZhengRongIconScreen item in m_Ctrl.reuse.subScreenList)
        {
            if (item != rongIconScreen)
            {
                item.OnSelect(false);
            }
        }
        int imageId = RoleDefine.m_RoleMetamoList[rongIconScreen.id - 1, roleEditData.color];
        roleEditData.imageId = imageId;
        string name = RoleDefine.m_RoleHeadList[rongIconScreen.id - 1, roleEditData.color];
        // headId is the part of the head name after its first five characters, parsed as an
        // integer; a non-numeric tail makes Convert.ToInt32 throw.
        roleEditData.headId = Convert.ToInt32(name.Substring(5));

        ShowRole(imageId);
    }

    /// <summary>
    /// 显示人物
    /// </summary>
    private void ShowRole(int imageId)
    {
        //获取头像图标
        m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_rolehead"), id + "");
        // The sprite is named by the cell id itself, e.g. id 3 loads sprite "3" from the
        // uispr_rolehead bundle.
        m_Ctrl.imgIcon.SetNativeSize();
        //显示人物
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
        // Any earlier preview under m_Ctrl.name was hidden just above, so a new preview is drawn
        // into m_Ctrl.raw on each cell pick.
        uiRoleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, imageId,
0, 1, 3, 0,0, 0, true, 1f, EUnityLayer.NewUiRole, 0);
        m_Ctrl.raw.SetActiveEx(true);
    }

    private void OnZhengRongHuoBi(UIZhengRonHuoBiScreen _ronHuoBiScreen)
    {
        ronHuoBiScreen = _ronHuoBiScreen;
        // This applies the same exclusive-selection rule as the cells, to the currency entries.
        foreach (UIZhengRonHuoBiScreen item in ronHuoBiScreens)
        {
            if (item != _ronHuoBiScreen)
            {
                item.OnSelect(false);
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing both handlers stops later broadcasts from reaching this destroyed screen.
        EventManager.OnZhengRong.RemoveListener(OnZhengRong);
        EventManager.OnZhengRongHuoBi.RemoveListener(OnZhengRongHuoBi);
    }
}
