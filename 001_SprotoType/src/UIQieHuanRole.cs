/*
 * Shows the account's characters so the player can switch between them, create new ones or unlock
 * more slots. UIQieHuanRoleScreen asks the server for the role list on init. When the
 * Role_SwitchRoleGetInfo reply arrives, it sorts the entries by pos, keeps the creatable count and
 * rebuilds a reusable layout whose cells are UIQieHuanRoleItemScreen instances. OnUpdateItem fills
 * each cell by its index as a character card, an add slot or a locked slot. A click on a cell can
 * switch characters through the state machine, open character creation, or request a slot unlock,
 * which may cost currency. An unlock reply updates the count and rebuilds the cells.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIQieHuanRoleCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnKS;//快速组队
    public Button btnAll;//一键登录
    public Button btnSX;//刷新

    public ReuseLayout reuse;

    /// <summary>
    /// Its images array needs at least 20 entries, because OnHuanPi writes indices 0 through 19
    /// directly.
    /// </summary>
    public UIImgHuanPi huanPi;
}

public class UIQieHuanRoleScreen : ScreenBase
{
    /// <summary>
    /// Assigned in OnLoadSuccessed; every other method uses it without a null check.
    /// </summary>
    private UIQieHuanRoleCtrl m_Ctrl;

    //上限
    private int CanCreateNum;

    /// <summary>
    /// Role entries sorted by pos. List index i is shown in layout cell i, so the first
    /// cmdInfos.Count cells are character cards.
    /// </summary>
    private List<RoleSwitchInfo> cmdInfos = new List<RoleSwitchInfo>();

    public UIQieHuanRoleScreen(ScreenParameter parameter) : base("UIQieHuanRole", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIQieHuanRoleCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Each sprite is loaded from the asset bundle that GetABName resolves for an atlas key. The
    /// index-to-sprite pairing is positional and must match the order of the prefab's images array.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "img_qiehuan_dikuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "qiehuanjuese1");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "1");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "qiehuanjuese3lv");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "qiehuanjuese4hong");    
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "qiehuanjuese5lan");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_man");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_man2");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_man3");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_kong");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiadian_man4");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiswitchrole"), "qiehuanjuese2");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
         m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
    }
    /// <summary>
    /// Events and the empty list are set up before the request goes out, so the reply handler is
    /// already registered when the response arrives.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        InitEvent();
        InitScreen();

        ClientSendProtocolMsg.SendSwitchRoleGetInfo(true);

    }
    private void InitEvent()
    {
        m_Ctrl.btnKS.onClick.AddListener(() => { SingletonMono<GameUIManager>.Instance.OpenUI<UIFastTeamScreen>(null, true);});
        // Refresh re-enters the SwitchRole state for the role that is already logged in, passing
        // the current state along with curLoginRid.
        m_Ctrl.btnSX.onClick.AddListener(() => { SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState,Role.curLoginRid)); });
        m_Ctrl.btnAll.onClick.AddListener(OnClickOneKey);
        RegisterScreenClose(m_Ctrl.btnClose);

        // A character created anywhere triggers a fresh list request, so the new role shows up
        // here.
        EventManager.OnCreateRoleSuccess.AddEventListener(OnCreateRoleSuccess);

        EventManager.RegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.RegSprotoEvent<NewRole_UnlockCreateRoleNum.response>(OnUnlockCreateRoleNum); ;
    }
    private void InitScreen()
    {

        // The layout builds one UIQieHuanRoleItemScreen per cell and calls OnUpdateItem to fill
        // it. The count stays 0 until the server reply sets it to maxCreateNum.
        m_Ctrl.reuse.cellScreenBase = typeof(UIQieHuanRoleItemScreen);
        m_Ctrl.reuse.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuse.cellCount = 0;
    }

    //更新列表
    void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        UIQieHuanRoleItemScreen item = subScreen as UIQieHuanRoleItemScreen;
        // Example: 3 characters, CanCreateNum 5 and maxCreateNum 8 give character cards in cells
        // 0-2, add slots in cells 3-4 and locked slots in cells 5-7.
        if (index < cmdInfos.Count)
        {
            RoleSwitchInfo roleInfo = cmdInfos[index];
            item.UpdateScreen(roleInfo, index,false,false, CanCreateNum);
        }
        else
        {
            //当前列表结束index再判断需要显示的数据
            if (index < CanCreateNum)
            {
                // Past the existing characters but still inside the allowance, so a new character
                // may be created in this slot.
                item.UpdateScreen(null, index, isShowAdd:true,isShowLock:false,CanCreateNum);
            }
            else
            {
                // Beyond the allowance; a click here leads into the unlock branch of
                // OnClickSwitch.
                item.UpdateScreen(null, index, isShowAdd:false, isShowLock:true, CanCreateNum);
            }
        }
    }

    /// <summary>
    /// Gathers every listed role that is not yet in Role.hadLoginRid. If none remain, it shows a
    /// tip and stays open; otherwise it closes itself before opening the one-key login screen with
    /// those rids.
    /// </summary>
    void OnClickOneKey()
    {
        List<long> uidList = new List<long>();

        foreach (var cmdInfo in cmdInfos)
        {
            if (!Role.hadLoginRid.ContainsKey(cmdInfo.rid))
            {
                uidList.Add(cmdInfo.rid);
            }
        }
        if (uidList.Count == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70691), true);
            return;
        }
        CloseSelf();
        SingletonMono<GameUIManager>.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(uidList, false), true);
    }

    /// <summary>
    /// The success flag is not read; a new list request is sent either way.
    /// </summary>
    private void OnCreateRoleSuccess(bool success)
    {
        ClientSendProtocolMsg.SendSwitchRoleGetInfo(true);
    }

    /// <summary>
    /// Replaces the list wholesale from the reply's map of roles. Sorting by pos fixes the cell
    /// order, because it does not depend on the order the map yields its values.
    /// </summary>
    private void OnSwitchRoleGetInfo(Role_SwitchRoleGetInfo.response response)
    {
        cmdInfos.Clear();
        cmdInfos.AddRange(response.cmdInfo.Values);
        cmdInfos.Sort((a, b) => { return a.pos.CompareTo(b.pos); });
        CanCreateNum = (int)response.canCreateNum;
        // The cell count is the full slot total, including locked slots, not just the characters.
        m_Ctrl.reuse.cellCount = (int)response.maxCreateNum;
        // Runs only after CanCreateNum and the cell count are set, since OnUpdateItem reads both
        // while filling cells.
        m_Ctrl.reuse.Rebuild(true, false, false, false);

    }

    /// <summary>
    /// Only a successful unlock changes anything. The cell count stays the same; only the boundary
    /// between add slots and locked slots moves.
    /// </summary>
    private void OnUnlockCreateRoleNum(NewRole_UnlockCreateRoleNum.response response)
    {
        if (response.isOK)
        {
            CanCreateNum = (int)response.canCreateNum;
            m_Ctrl.reuse.Rebuild(false, false,false,false);
        }
    }
    /// <summary>
    /// Drops the response handlers and button listeners added in InitEvent, so a closed screen no
    /// longer reacts to server replies.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Role_SwitchRoleGetInfo.response>(OnSwitchRoleGetInfo);
        EventManager.UnRegSprotoEvent<NewRole_UnlockCreateRoleNum.response>(OnUnlockCreateRoleNum);

        m_Ctrl.btnKS?.onClick.RemoveAllListeners();
        m_Ctrl.btnSX?.onClick.RemoveAllListeners();
        m_Ctrl.btnAll?.onClick.RemoveAllListeners();
        EventManager.OnCreateRoleSuccess.RemoveListener(OnCreateRoleSuccess);

    }
}


public class UIQieHuanRoleItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public Image loginState;
    public Image offLineState;
    public Image onLineState;
    public TextMeshProUGUI txtTeam;
    public TextMeshProUGUI txtStage;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;

    /// <summary>
    /// The four element bars are filled as fractions in UpdateScreen.
    /// </summary>
    public Image imgDi;
    public Image imgShui;
    public Image imgHuo;
    public Image imgFeng;

    public Button btnSelect;

    public Button btnAdd;
}

/// <summary>
/// One slot in the role list. UpdateScreen stores its state and OnClickSwitch reads that state when
/// either button is clicked.
/// </summary>
public class UIQieHuanRoleItemScreen : SubScreenBase
{
    private UIQieHuanRoleItemCtrl m_Ctrl;

    private long rid;
    private RoleSwitchInfo roleSwitchInfo;

    /// <summary>
    /// Holds isShowAdd from the last UpdateScreen. On an empty slot, OnClickSwitch opens creation
    /// when this is true and the unlock flow when it is false.
    /// </summary>
    private bool AddLock;

    //上限
    private int CanCreateNum;

    /// <summary>
    /// Unlock price table read from config when the cell is constructed. OnClickSwitch matches each
    /// entry's itemNum against CanCreateNum + 1.
    /// </summary>
    List<familyBattleReward> RoleCost = Common.m_Configs.GetConfig().newUnlockRoleFeed;

    public UIQieHuanRoleItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    /// <summary>
    /// Listeners are cleared before being added, so a reused cell does not stack duplicate
    /// handlers. Both buttons route to OnClickSwitch, which branches on rid.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIQieHuanRoleItemCtrl;

        m_Ctrl.btnSelect.onClick.RemoveAllListeners();
        m_Ctrl.btnSelect.onClick.AddListener(OnClickSwitch);

        m_Ctrl.btnAdd.onClick.RemoveAllListeners();
        m_Ctrl.btnAdd.onClick.AddListener(OnClickSwitch);

        // Every cell registers its own handler; OnDestroy removes it.
        EventManager.RegSprotoEvent<Role_SwitchRoleMange.response>(OnSwitchRoleMange);
    }

    /// <summary>
    /// Called for each visible cell and again whenever cells are reused, so the stored fields are
    /// overwritten on every call.
    /// </summary>
    public void UpdateScreen(RoleSwitchInfo _roleSwitchInfo, int index,bool isShowAdd,bool isShowLock,int _CanCreateNum) 
    {
        AddLock = isShowAdd;
        CanCreateNum= _CanCreateNum;

        roleSwitchInfo = _roleSwitchInfo;

        // Filled slots show the select button and empty slots show the add button, so only one is
        // active at a time.
        GameObjectEx.SetActiveEx(m_Ctrl.btnSelect, roleSwitchInfo != null); 
        GameObjectEx.SetActiveEx(m_Ctrl.btnAdd, roleSwitchInfo == null);

        if (roleSwitchInfo != null)
        {
            // rid is the shown character's, else 0. OnClickSwitch treats rid 0 as an empty
            // slot.
            rid = roleSwitchInfo.rid;
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(roleSwitchInfo.headId);
            m_Ctrl.txtName.text = roleSwitchInfo.name;
            m_Ctrl.txtLevel.text = "Lv:" + roleSwitchInfo.level;

            //头像下显示状态
            GameObjectEx.SetActiveEx(m_Ctrl.loginState,rid == Role.curLoginRid);
            // The three status markers are mutually exclusive: the current role, a role logged in
            // earlier (present in hadLoginRid), or neither.
            GameObjectEx.SetActiveEx(m_Ctrl.onLineState,rid != Role.curLoginRid && Role.hadLoginRid.ContainsKey(rid));
            GameObjectEx.SetActiveEx(m_Ctrl.offLineState, rid != Role.curLoginRid && !Role.hadLoginRid.ContainsKey(rid));

            //队伍状态
            if (roleSwitchInfo.teamStatus == (int)TeamStatus.LEADER)
            {
                m_Ctrl.txtTeam.text = LanguageUtil.GetLanguageMsgByID(70297);
                Color xx;
                // Convert.ToString(value, 16) gives lowercase hex without leading zeros. This
                // value already has six digits, so "#" plus the string is a full HTML color.
                ColorUtility.TryParseHtmlString("#" + System.Convert.ToString(0xFF000B, 16), out xx);
                m_Ctrl.txtTeam.color = xx;
            }
            else if (roleSwitchInfo.teamStatus == (int)TeamStatus.MEMBER)
            {
                m_Ctrl.txtTeam.text = LanguageUtil.GetLanguageMsgByID(33221);
                Color xx;
                ColorUtility.TryParseHtmlString("#" + System.Convert.ToString(0xFFCA00, 16), out xx);
                m_Ctrl.txtTeam.color = xx;
            }
            else
            {
                m_Ctrl.txtTeam.text = LanguageUtil.GetLanguageMsgByID(33225);
                Color xx;
                ColorUtility.TryParseHtmlString("#" + System.Convert.ToString(0x6DDDD9, 16), out xx);
                m_Ctrl.txtTeam.color = xx;
            }

            // Status values 1 and 3 get their own text and color; every other value falls through
            // to the last branch.
            if (roleSwitchInfo.status == 1)
            {
                m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(31070);
                Color xx;
                ColorUtility.TryParseHtmlString("#" + System.Convert.ToString(0xFF8A00, 16), out xx);
                m_Ctrl.txtStage.color = xx;
            }
            else if (roleSwitchInfo.status == 3)
            {
                m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(33226);
                Color xx;
                // 0xC0FF prints as only four digits, "c0ff". PadLeft(6, '0') turns it into
                // "00c0ff"; otherwise "#c0ff" would be read as a short color form.
                ColorUtility.TryParseHtmlString("#" + System.Convert.ToString(0xC0FF, 16).PadLeft(6, '0'), out xx);
                m_Ctrl.txtStage.color = xx;
            }
            else
            {
                m_Ctrl.txtStage.text = LanguageUtil.GetLanguageMsgByID(33354);
                Color xx;
                ColorUtility.TryParseHtmlString("#" + System.Convert.ToString(0x2BFF00, 16), out xx);
                m_Ctrl.txtStage.color = xx;
            }

            m_Ctrl.txtHp.text = _roleSwitchInfo.hpMax.ToString();
            m_Ctrl.txtAtc.text = _roleSwitchInfo.physicalAttack.ToString();
            m_Ctrl.txtDef.text = _roleSwitchInfo.physicalDefense.ToString();
            m_Ctrl.txtAgi.text = _roleSwitchInfo.agile.ToString();

            // Element values are divided by 100, so a value of 40 fills its bar to 0.4.
            m_Ctrl.imgDi.fillAmount = _roleSwitchInfo.earth / 100.0f;
            m_Ctrl.imgShui.fillAmount = _roleSwitchInfo.water / 100.0f;
            m_Ctrl.imgHuo.fillAmount = _roleSwitchInfo.fire / 100.0f;
            m_Ctrl.imgFeng.fillAmount = _roleSwitchInfo.wind / 100.0f;
        }
        else
        {
            rid = 0;
        }
    }

    /// <summary>
    /// An empty slot leads to creation or unlock; another character's card switches to it; the
    /// current character's card does nothing.
    /// </summary>
    public void OnClickSwitch()
    {
        if (rid == 0)
        {
            if (AddLock)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70729), delegate (EResult result)
                {
                    if (result == EResult.OK)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINewCreateRoleScreen>(null,true);
                    }
                }, true), true);
            }
            else
            {
                ECurrecyType currecyType = ECurrecyType.Diamond;
                // -1 means no table entry matched the next slot number.
                int CurrecyValue = -1;
                int MAX = 0;
                // The scan finds the entry whose itemNum equals CanCreateNum + 1 for the next
                // slot's currency and price, and tracks the largest itemNum in MAX. Example:
                // CanCreateNum 4 with entries 5 and 6 takes entry 5's price and sets MAX to 6. If
                // CanCreateNum has already reached MAX, the click does nothing.
                for (int i=0;i< RoleCost.Count;i++)
                {
                    if(RoleCost[i].itemNum == (CanCreateNum+1))
                    {
                        currecyType = ((ECurrecyType)RoleCost[i].currencyType);
                        CurrecyValue = (int)RoleCost[i].currencyValue;
                    }
                    if(RoleCost[i].itemNum > MAX)
                    {
                        MAX = RoleCost[i].itemNum;
                    }
                }
                //未达上限
                if (MAX > CanCreateNum)
                {
                    //需要货币检查
                    if (CurrecyValue > 0)
                    {
                        //货币检查
                        var tis = LanguageUtil.GetLanguageMsgByID(71244, StringUtil.GetCurrecySymbol((int)currecyType), CurrecyValue);
                        Debug.Log(tis);
                        // A positive price asks for confirmation first. On OK, the unlock request
                        // is sent only when DataManager.GetCurrency returns true for that currency
                        // and amount; otherwise a tip is shown.
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(tis,
                            delegate (EResult result)
                            {
                                if (result == EResult.OK)
                                {
                                    if (SingletonTemplate<DataManager>.Instance.GetCurrency(currecyType, CurrecyValue))
                                    {
                                        ClientSendProtocolMsg.SendUnlockCreateRoleNum();
                                    }
                                    else
                                    {
                                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                                    }
                                }
                            }, true
                        ), true);
                    }
                    else
                    {
                        // A price of 0, or no matching entry (-1), sends the unlock request
                        // directly without confirmation.
                        ClientSendProtocolMsg.SendUnlockCreateRoleNum();
                    }
                }
            }
        }
        else if(Role.curLoginRid != rid)
        {
            // Switching is refused while Role's isNavigate is set. Otherwise the SwitchRole state
            // receives the current state and this cell's rid.
            if(Singleton<Role>.Instance.isNavigate)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70599), true);
                return;
            }
            SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState,rid));
        }
    }

    /// <summary>
    /// Every cell receives every response, so the rid match picks out the one cell for the changed
    /// role. Only the cached info is replaced; the shown texts stay as they are until the next
    /// UpdateScreen.
    /// </summary>
    private void OnSwitchRoleMange(Role_SwitchRoleMange.response response)
    {
        if (rid == response.changeRid)
        {
            if (response.cmdInfo.ContainsKey(rid))
            {
                roleSwitchInfo = response.cmdInfo[rid];
            }
        }
    }
     protected override void OnDestroy()
     {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<Role_SwitchRoleMange.response>(OnSwitchRoleMange);
     }
}
