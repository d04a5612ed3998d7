/*
 * Runs the new-mail screen. Once the view loads it applies skin sprites; on init it builds two sub
 * screens, subscribes to server responses and UI events, and asks for the player's own mail role
 * info. Two tabs switch between a friend list and a stranger list. Picking a tab sends a list
 * request, and the reply fills friendInfos or StrangerInfos, sets the matching reusable layout's
 * cell count and rebuilds it, with OnUpdate/OnUpdateStranger filling each cell by index. Clicking
 * an entry shows it in the right-hand panel, and delete replies re-request the affected list.
 */
using DG.Tweening;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UINewMailScreen : ScreenBase
{
    /// <summary>
    /// Set from the loaded ctrl in OnLoadSuccessed; every other method reads widgets through it, so
    /// none of them can run before that cast succeeds.
    /// </summary>
    private UINewMailCtrl m_Ctrl;

    /// <summary>
    /// Optional opening parameter. When present, its tab picks the starting toggle and its uid
    /// seeds SelectUid; when null the friend tab is used.
    /// </summary>
    private UINewMailScreenParameter m_Param;

    /// <summary>
    /// Friend rows shown by reuseLayout. OnUpdate indexes this list directly, so
    /// reuseLayout.cellCount must equal its Count whenever the layout rebuilds.
    /// </summary>
    List<NewEmail_GetNewEmailFriendList.response.friendInfo> friendInfos = new List<NewEmail_GetNewEmailFriendList.response.friendInfo>();
    /// <summary>
    /// Stranger rows shown by reuseStranger, kept in step with reuseStranger.cellCount the same way
    /// friendInfos is with reuseLayout.
    /// </summary>
    List<StrangerEmail_GetStangerList.response.friendInfo> StrangerInfos = new List<StrangerEmail_GetStangerList.response.friendInfo>();

    /// <summary>
    /// Right-hand detail panel, created once in InitScreen and reused for friends, strangers and
    /// the fixed entry.
    /// </summary>
    UINewMailRightScreen mailRightScreen;
    /// <summary>
    /// Fixed item bound to mailItemXTCtrl, outside the reusable list. It receives the unread count
    /// of the uid-0 friend entry and is deselected together with the list cells.
    /// </summary>
    UINewMailItemScreen mailItemScreen;

    /// <summary>
    /// Cached from the role-info replies so InitScreen can hand them to the right panel if the
    /// reply arrived before the panel was created.
    /// </summary>
    int headId;
    string myName;
    /// <summary>
    /// Uid of a stranger to select automatically on the next non-empty stranger list reply. Values
    /// of 0 or below mean no pending selection, and OnGetStangerList sets it to -1 after one use.
    /// </summary>
    long SelectUid;

    public UINewMailScreen(ScreenParameter parameter) : base("UINewMail", parameter)
    {
    }

    /// <summary>
    /// Runs once the view is loaded: casts ctrl to UINewMailCtrl before OnHuanPi, which
    /// dereferences m_Ctrl on every line.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UINewMailCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites to the huanPi.images slots by fixed index, each loaded by name from the
    /// bundle that GetABName returns for an atlas key. The indices must match the order of the
    /// images array on the prefab; a slot beyond the array's length would throw at that line.
    /// </summary>
    void OnHuanPi()
    {
        // Each call resolves the bundle name for the atlas key first, then loads the named sprite
        // from that bundle, so a sprite must live in the atlas named in its own call.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_haoyou_dikuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mail"), "mail_head_00");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_haoyou_liaotianshezhi");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_jiaoyisuo");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_haoyou_heimingdan");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_63");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_62");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_63");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_62");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "renwutu");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "renwutu3");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mail"), "mail_head_100086");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        // Sprite names with spaces, such as this one, are looked up as written and must match the
        // asset name exactly, space included.
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "red_dio");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_lvse");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_hongse");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_132");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_lajitong");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "renwutu");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "renwutu3");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "red_dio");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_lvse");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_hongse");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_132");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_lajitong");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "renwutu");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "renwutu3");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mail"), "mail_head_00");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "red_dio");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_lvse");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_kuang_hongse");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_132");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_lajitong");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_132");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_zhaungtai-jiahao");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_zhuangshi_paihangbang3");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_haoyou_kuang");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_haoyou_aoxian");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_haoyou_jiantou");
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[47].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[48].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        m_Ctrl.huanPi.images[49].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[50].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[51].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[52].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_fuwuqi");
        m_Ctrl.huanPi.images[53].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[54].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_down2");
        m_Ctrl.huanPi.images[55].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[56].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_down2");
        m_Ctrl.huanPi.images[57].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_57");
        m_Ctrl.huanPi.images[58].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_fujian_zu 1");
        m_Ctrl.huanPi.images[59].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[60].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_zhaungtai-cilun");
        m_Ctrl.huanPi.images[62].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[63].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_liaotian_jiantou 1");
        m_Ctrl.huanPi.images[64].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_133");
        m_Ctrl.huanPi.images[65].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_zhuangshi_chakan 1");
        m_Ctrl.huanPi.images[66].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[67].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_liaotian_jiantou2");
        m_Ctrl.huanPi.images[68].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_133");
        m_Ctrl.huanPi.images[69].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_zhuangshi_chakan2");
        m_Ctrl.huanPi.images[70].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_zhuangshi_paihangbang3");
        m_Ctrl.huanPi.images[71].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_57");
        m_Ctrl.huanPi.images[72].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_xiaolian");
        m_Ctrl.huanPi.images[73].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_57");
        m_Ctrl.huanPi.images[74].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_fujian2");
        m_Ctrl.huanPi.images[75].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[76].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_57");
        m_Ctrl.huanPi.images[77].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_jilu");
        m_Ctrl.huanPi.images[78].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_58");
        m_Ctrl.huanPi.images[79].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_ziduodeshihou");
        m_Ctrl.huanPi.images[80].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img-shuru_bai");
        m_Ctrl.huanPi.images[82].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[83].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[84].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_liaotian_jiantou 1");
        m_Ctrl.huanPi.images[85].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[86].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_liaotian_jiantou2");
        m_Ctrl.huanPi.images[87].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_57");
        m_Ctrl.huanPi.images[88].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_xiaolian");
        m_Ctrl.huanPi.images[89].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "btn_58");
        m_Ctrl.huanPi.images[90].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img_ziduodeshihou");
        m_Ctrl.huanPi.images[91].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"), "img-shuru_bai");
    }
    /// <summary>
    /// Order matters here. Sub screens and the layout callbacks are set up, and the response
    /// handlers registered, before any request goes out. Only then is the role-info request sent
    /// and a starting tab chosen.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UINewMailScreenParameter;

        InitScreen();
        InitEvent();
        // The reply reaches OnGetNewFriendRoleInfo, which fills the name and head icon at the top
        // and in the right panel.
        ClientSendProtocolMsg.SendGetNewFriendRoleInfo(Role.curLoginRid);

        // Turning a toggle on goes through the onValueChanged listeners added in InitEvent, which
        // call SetMode only for a true value.
        if (m_Param != null)
        {
            // A tab of 1 opens the friend list; any other value, 0 or 2 for example, opens the
            // stranger list.
            if (m_Param.tab == 1)
            {
                m_Ctrl.toggle1.NewIsOn = true;
            }
            else
            {
                m_Ctrl.toggle2.NewIsOn = true;
            }
            // Stored whichever tab is chosen. It is only used when a stranger list reply arrives,
            // so with tab 1 it waits until the stranger tab is first opened.
            SelectUid = m_Param.uid;
        }
        else
        {
            m_Ctrl.toggle1.NewIsOn = true;
        }

    }

    /// <summary>
    /// Both sub screens are created only when still null, so running this again keeps the existing
    /// instances. It also hides both red points and the right panel and wires the two reusable
    /// layouts to start empty.
    /// </summary>
    void InitScreen()
    {
        if (mailRightScreen == null)
        {
            mailRightScreen = this.CreateSubScreen<UINewMailRightScreen>(m_Ctrl.rightCtrl);
            // Covers a role-info reply that arrived before the right panel existed: the cached
            // head and name are applied now. When myName is still null or empty,
            // OnGetNewFriendRoleInfo applies them later instead.
            if (!string.IsNullOrEmpty(myName))
            {
                mailRightScreen.SetHeadName(headId, myName);
            }
        }
        if (mailItemScreen == null)
        {
            mailItemScreen = this.CreateSubScreen<UINewMailItemScreen>(m_Ctrl.mailItemXTCtrl);
        }
        SetFriendPoint(false);
        SetMoShengRPoint(false);
        GameObjectEx.SetActiveEx(m_Ctrl.rightCtrl, false);

        // The layout creates cells of this sub-screen type and calls OnUpdate to fill each one. A
        // cellCount of 0 keeps it empty until the first friend list reply.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewMailItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;

        m_Ctrl.reuseStranger.cellScreenBase = typeof(UINewMailStrangerItemScreen);
        m_Ctrl.reuseStranger.onUpdateCell = OnUpdateStranger;
        // Only the stranger layout gets a select callback. Selecting a cell, including through
        // SelectCell in OnGetStangerList, runs that item's OnClick.
        m_Ctrl.reuseStranger.onSelectCell = onSelect;
        m_Ctrl.reuseStranger.cellCount = 0;
    }

    /// <summary>
    /// Every EventManager subscription made here has a matching removal in OnClose, so a handler
    /// added here needs one there too. The toggle and button listeners are attached to the ctrl's
    /// widgets and are not removed in OnClose.
    /// </summary>
    void InitEvent()
    {

        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewEmail_GetNewEmailFriendList.response>(OnGetNewEmailFriendList);
        EventManager.OnClickNewMailItem.AddEventListener(OnClickNewMailItem);
        EventManager.OnStranger.AddEventListener(OnStranger);
        EventManager.RegSprotoEvent<NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);
        EventManager.RegSprotoEvent<NewEmail_ChangeNewFriendRoleInfo.response>(OnChangeNewFriendRoleInfo);
        EventManager.RegSprotoEvent<StrangerEmail_GetStangerList.response>(OnGetStangerList);
        EventManager.RegSprotoEvent<NewEmail_DelFriendByProtocal.response>(OnDelFriendByProtocal);
        EventManager.RegSprotoEvent<StrangerEmail_DelStanger.response>(OnDelStanger);
        // Only the toggle that turns on calls SetMode. The one turning off passes false and does
        // nothing, so each switch sends a single list request.
        m_Ctrl.toggle1.onValueChanged.AddListener( (v) => { 
            if (v) { 
                SetMode(1);

            } } );
        m_Ctrl.toggle2.onValueChanged.AddListener((v) => {
            if (v)
            {
                SetMode(2); 
            }
        });
        m_Ctrl.btnChatSet.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChatSetScreen>(null);
        });
        m_Ctrl.btnBlack.onClick.AddListener(() => { 
            SingletonMono<GameUIManager>.Instance.OpenUI<UIGoodFriendBlacklistScreen>(null);
        });
    }
    /// <summary>
    /// Mode 1 shows the friend panel and the fixed item; mode 2 shows the stranger panel and hides
    /// the fixed item. Each call re-requests the matching list from the server, so switching back
    /// to a tab always refreshes it. Any other mode hides both panels and sends nothing.
    /// </summary>
    void SetMode(int mode)
    {
        m_Ctrl.fObj.SetActive(mode == 1);
        m_Ctrl.sObj.SetActive(mode == 2);
        GameObjectEx.SetActiveEx(m_Ctrl.mailItemXTCtrl, mode == 1);
        switch (mode)
        {
            case 1:
                ClientSendProtocolMsg.SendGetNewEmailFriendList();
                break;
            case 2:
                ClientSendProtocolMsg.SendGetStangerList();
                break;
            default:
                break;
        }

    }
    /// <summary>
    /// Called by reuseLayout for each visible cell. Index is the row position and must be below
    /// friendInfos.Count, which holds because cellCount is set from that count before Rebuild.
    /// </summary>
    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewMailItemScreen).UpdateItem(friendInfos[index]);
    }

    /// <summary>
    /// Same pattern as OnUpdate, for the stranger layout and StrangerInfos.
    /// </summary>
    void OnUpdateStranger(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewMailStrangerItemScreen).Updata(StrangerInfos[index]);
    }

    void onSelect(SubScreenBase subScreen)
    {
        (subScreen as UINewMailStrangerItemScreen).OnClick();
    }

    /// <summary>
    /// Rebuilds the friend rows from the reply. Entries with uid 0 are not listed; their unread
    /// count goes to the fixed item's read point instead. The rest are sorted and the layout is
    /// resized and rebuilt.
    /// </summary>
    void OnGetNewEmailFriendList(NewEmail_GetNewEmailFriendList.response response)
    {
        friendInfos.Clear();
        // friendList is keyed, so only the entry values are used. The incoming order is whatever
        // the collection enumerates.
        foreach (var item in response.friendList)
        {
            if (item.Value.uid != 0)
            {
                friendInfos.Add(item.Value);
            }
            else
            {
                // The null-conditional skips this when the fixed item has not been created yet, so
                // that unread count is then not shown.
                mailItemScreen?.SetReadPoint((int)item.Value.unReadMsgNum);
            }
        }
        // Compares b to a, which gives descending order: a larger isOnline value comes first, and
        // for a bool, true comes before false. List.Sort is not stable, so entries with equal
        // isOnline may not keep their incoming order.
        friendInfos.Sort((a, b) =>
        {
            return b.isOnline.CompareTo(a.isOnline);
        });
        // cellCount must be set before Rebuild so the layout asks OnUpdate only for indices that
        // exist in friendInfos.
        m_Ctrl.reuseLayout.cellCount = friendInfos.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }


    /// <summary>
    /// Keeps a single selection. Every visible friend cell except the clicked one is deselected,
    /// and so is the fixed item unless it was the one clicked. The right panel then shows either
    /// the friend or the fixed entry.
    /// </summary>
    void OnClickNewMailItem(NewEmail_GetNewEmailFriendList.response.friendInfo friendInfo, UINewMailItemScreen _mailItemScreen)
    {
        // subScreenList holds the layout's current cell sub screens, so only those are reset here.
        foreach (var item in m_Ctrl.reuseLayout.subScreenList)
        {
            UINewMailItemScreen itemScreen = item as UINewMailItemScreen;
            if (itemScreen != _mailItemScreen)
            {
                itemScreen.SetSelect(false);
            }

        }
        if (mailItemScreen != _mailItemScreen)
        {
            mailItemScreen.SetSelect(false);
        }
        // A null friendInfo takes the UpdataXT branch for the fixed entry. A non-null one passes
        // that friend's data to the right panel. Both branches then show the panel.
        if (friendInfo != null)
        {
            mailRightScreen.Updata(friendInfo);
            GameObjectEx.SetActiveEx(m_Ctrl.rightCtrl, true);
        }
        else
        {
            mailRightScreen.UpdataXT();
            GameObjectEx.SetActiveEx(m_Ctrl.rightCtrl, true);
        }

    }

    /// <summary>
    /// Raised through EventManager.OnStranger with a stranger entry, which is shown in the right
    /// panel. The friend cells' selection state is left unchanged.
    /// </summary>
    void OnStranger(StrangerEmail_GetStangerList.response.friendInfo _friendInfo)
    {
        mailRightScreen.UpdataStanger(_friendInfo);
        GameObjectEx.SetActiveEx(m_Ctrl.rightCtrl, true);
    }

    /// <summary>
    /// Caches head and name first, so a right panel created later by InitScreen can still receive
    /// them. The top bar's name text and icon are updated whether or not the panel exists yet.
    /// </summary>
    void OnGetNewFriendRoleInfo(NewEmail_GetNewFriendRoleInfo.response response)
    {
        headId = (int)response.headId;
        myName = response.name;
        if (mailRightScreen != null)
        {
            mailRightScreen.SetHeadName(headId, myName);
        }

        m_Ctrl.txtName.text = myName;
        // UITool.GetMail maps the head id to a sprite for the player's own icon.
        m_Ctrl.imgIcon.sprite = UITool.GetMail(headId);
    }

    /// <summary>
    /// Same steps as OnGetNewFriendRoleInfo, run when the server reports a changed head or name, so
    /// the top bar and right panel stay current.
    /// </summary>
    void OnChangeNewFriendRoleInfo(NewEmail_ChangeNewFriendRoleInfo.response response)
    {
        headId = (int)response.headId;
        myName = response.name;
        if (mailRightScreen != null)
        {
            mailRightScreen.SetHeadName(headId, myName);
        }
        m_Ctrl.txtName.text = myName;
        m_Ctrl.imgIcon.sprite = UITool.GetMail(headId);
    }

    /// <summary>
    /// Replaces the stranger rows with the reply's values and rebuilds the layout. If a uid is
    /// pending in SelectUid, the matching row is selected afterwards.
    /// </summary>
    void OnGetStangerList(StrangerEmail_GetStangerList.response response)
    {
        StrangerInfos.Clear();
        StrangerInfos.AddRange(response.friendList.Values);
        m_Ctrl.reuseStranger.cellCount = StrangerInfos.Count;
        // Rebuild comes before the selection search so that the cell at the found index exists
        // when SelectCell runs.
        m_Ctrl.reuseStranger.Rebuild();
        // Example: SelectUid is 5 and the list holds uids 3, 5 and 9. The loop stops at index 1
        // and starts SelectCell(1, true) as a coroutine on CoroutineMgr. An empty list leaves
        // SelectUid as it was for a later reply.
        if (SelectUid > 0 && StrangerInfos.Count > 0)
        {
            for (int i = 0; i < StrangerInfos.Count; i++)
            {
                if (StrangerInfos[i].uid == SelectUid)
                {
                    SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseStranger.SelectCell(i, true));
                    break;
                }
            }
            // Cleared whether or not a match was found, so later stranger replies (after a delete
            // or a tab switch) do not select that row again.
            SelectUid = -1;
        }

    }



    /// <summary>
    /// A delete reply is handled by requesting the whole friend list again. OnGetNewEmailFriendList
    /// then rebuilds the rows, so no local removal is needed.
    /// </summary>
    void OnDelFriendByProtocal(NewEmail_DelFriendByProtocal.response response)
    {
        ClientSendProtocolMsg.SendGetNewEmailFriendList();
    }

    /// <summary>
    /// Same approach for strangers: the refreshed list arrives through OnGetStangerList.
    /// </summary>
    void OnDelStanger(StrangerEmail_DelStanger.response response)
    {
        ClientSendProtocolMsg.SendGetStangerList();
    }

    /// <summary>
    /// Shows or hides the friend tab's red point. In the code here it is only called with false,
    /// from InitScreen.
    /// </summary>
    void SetFriendPoint(bool show)
    {
        GameObjectEx.SetActiveEx(m_Ctrl.HaoYouPoint, show);
    }

    /// <summary>
    /// Shows or hides the stranger tab's red point. In the code here it is only called with false,
    /// from InitScreen.
    /// </summary>
    void SetMoShengRPoint(bool show)
    {
        GameObjectEx.SetActiveEx(m_Ctrl.MoShengRPoint, show);
    }



    /// <summary>
    /// Removes each EventManager subscription made in InitEvent so that later responses do not
    /// reach this closed screen. Only the uispr_friend bundle is handed back to UIAtlasManager
    /// here.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();

        EventManager.UnRegSprotoEvent<NewEmail_GetNewEmailFriendList.response>(OnGetNewEmailFriendList);
        EventManager.OnClickNewMailItem.RemoveListener(OnClickNewMailItem);
        EventManager.OnStranger.RemoveListener(OnStranger);
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);
        EventManager.UnRegSprotoEvent<NewEmail_ChangeNewFriendRoleInfo.response>(OnChangeNewFriendRoleInfo);
        EventManager.UnRegSprotoEvent<StrangerEmail_GetStangerList.response>(OnGetStangerList);
        EventManager.UnRegSprotoEvent<NewEmail_DelFriendByProtocal.response>(OnDelFriendByProtocal);
        EventManager.UnRegSprotoEvent<StrangerEmail_DelStanger.response>(OnDelStanger);

        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_friend"));
    }

}
