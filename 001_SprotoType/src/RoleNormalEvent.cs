/*
 * Drives one map character's on-screen presence. It builds the layered sprite entries (body,
 * mount, wing, auras), tile, name and status UI from the Role record, walks the character along A*
 * paths with DOTween, and follows team leaders or task waypoints. Init, which calls UnLoad first,
 * fills m_AllShowImageInfos and attaches effects; each Update then animates those entries and
 * re-anchors the UI to the body sprite. Movement is a pipeline: MoveTo fills m_TargetMovePos,
 * RoleMoveInit turns it into world waypoints in m_MovePath, and RoleMoveDo starts the tween whose
 * callbacks advance m_curPos and nowPos. The Change* methods compare cached ids with roleAttr, so
 * repeated calls rebuild only what changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using DG.Tweening;
using SprotoType;
using UnityEngine.Timeline;
using Data;

public class RoleNormalEvent : MonoBehaviour
{
    /// <summary>
    /// Set at the end of Init and cleared by UnLoad. Update does nothing while it is false, so no
    /// frame animation or UI layout runs on a half-built character.
    /// </summary>
    bool m_IsInit = false;
    /// <summary>
    /// World position the sprite layouts measure from. InitRolePos sets it, and RoleMoveUpdate
    /// copies the tween position into it on every tween step.
    /// </summary>
    public Vector3 m_PrivotRolePos = Vector3.zero;
    /// <summary>
    /// World anchor for the wing. ShowRoleTextNew rebuilds it each frame from the cached
    /// m_WingX/m_WingY offsets, and ShowImageImpl passes it to every animated image entry.
    /// </summary>
    Vector3 m_WingPos;
    /// <summary>
    /// Every live sprite entry for this character: body, mount, wing, auras and one-shot effects.
    /// Lookups take the first entry of a RoleImageType, so each Change* method removes the old
    /// entry of its type before adding a new one.
    /// </summary>
    List<RoleShowImageInfo> m_AllShowImageInfos = new List<RoleShowImageInfo>();
    public GameObject m_RoleUIGo;
    public GameObject m_RideFrontImageGo;//骑乘前景图
    public GameObject m_RideRoleImageGo;//骑乘本体图
    public GameObject m_RideBackImageGo;//骑乘背景图
    public GameObject m_BackEffectGo;
    public GameObject m_FrontEffectGo;
    public GameObject m_AruaEffectGo;
    public GameObject m_AruaEffectGo1;
    public SpriteRenderer m_RideFrontSpriteRender;
    public SpriteRenderer m_RideRoleSpriteRender;
    public SpriteRenderer m_RideBackSpriteRender;
    public SpriteRenderer m_offLineSpriteRender;
    public SpriteRenderer m_BackEffectSpriteRender;
    public SpriteRenderer m_AruaEffectSpriteRender;
    public SpriteRenderer m_AruaEffectSpriteRender1;
    public SpriteRenderer m_WingSpriteRender;
    public SpriteRenderer m_BornAruaEffectSpriteRender;
    public SpriteRenderer m_BornAruaEffectSpriteRender1;
    public GameObject m_AllSpriteList;
    /// <summary>
    /// Tile position and facing of each step, built by RoleMoveInit. The tween's waypoint index
    /// selects from this list.
    /// </summary>
    List<RoleMovePoint> m_RoleMovePoints = new List<RoleMovePoint>();
    /// <summary>
    /// World-space waypoints waiting for RoleMoveDo. A non-null value means a new path is pending;
    /// RoleMoveDo sets it back to null once the tween has started.
    /// </summary>
    Vector3[] m_MovePath;
    /// <summary>
    /// Path nodes produced by MoveTo and drained by RoleMoveInit on the next fixed step.
    /// </summary>
    LinkedList<AStarPathNode> m_TargetMovePos = new LinkedList<AStarPathNode>();
    /// <summary>
    /// Current tile in map coordinates. Path searches, follow distances and warp checks all start
    /// from it, and the tween's waypoint callback advances it one node at a time.
    /// </summary>
    public Vector2 m_curPos = Vector2.zero;
    /// <summary>
    /// Side length of the square A* window, twice the map's search size. m_SearchBorder is half of
    /// it, so the character sits at the window's centre cell.
    /// </summary>
    int m_SearchSize = MapLogic.m_SearchSize * 2;
    /// <summary>
    /// Window of map nodes that MakeSearchGrid copies around m_curPos. Cells it does not fill stay
    /// null.
    /// </summary>
    AStarPathNode[,] m_SearchGrid;
    int m_SearchBorder;
    bool m_NpcWallFlag = false;//是否创建过寻路
    public Role m_Role;//角色在地图中的基本信息
    BoxCollider2D m_BoxCollider2D;
    /// <summary>
    /// Teammate this character walks behind, chosen by CheckFollowRole. While it is set, FollowRole
    /// steers movement, and MoveTo neither builds nor sends a walk message for the main role.
    /// </summary>
    RoleNormalEvent m_FollowRole;
    /// <summary>
    /// TeamPos the current follow target was picked for. CheckFollowRole only looks again when
    /// TeamPos differs; ClearLastTeamPos, ChangeTeam and InitRolePos reset it to 0 to force a fresh
    /// pick.
    /// </summary>
    long m_LastTeamPos;
    public GameObject m_Tile;//灵光图片
    public GameObject m_StatusGo;//负面buff

    SpriteGlow.SpriteGlowEffect m_SpriteGlow;
    bool m_isMoveing = false;
    TeamLogic m_TeamLogic = Singleton<TeamLogic>.Instance;
    /// <summary>
    /// Tile occupied before the latest step. Followers chase this value rather than m_curPos, so
    /// they trail one tile behind the character they follow.
    /// </summary>
    public Vector2 m_LastPos = Vector2.zero;
    bool m_IsSee = true;
    /// <summary>
    /// True when the followed character is a ROLE or an NPC. It lets pathfinding fall back to a
    /// direct one-node path when A* fails or an endpoint has no walkable node.
    /// </summary>
    bool m_isFollowNpc = false;
    /// <summary>
    /// Set for NPCs of extra type 4 so that GetRoleName passes false as the NPC-icon flag to
    /// RoleUIMgr.InitName. UnLoad clears it.
    /// </summary>
    private bool m_notUseNpcNameSHow = false;
	public IEnumerator PlaySliceChat(int sliceChatId)
	{      
        yield return null;
	}
    public string getNpcName(){
        return m_npcName;
    }
    /// <summary>
    /// Remaining task or dig waypoints. The head is removed each time a leg is started, and an
    /// empty list means the route is done.
    /// </summary>
    private List<taskNavigate> m_Navigate;
    /// <summary>
    /// NPC that is clicked automatically once the waypoint list runs out; zero means none.
    /// </summary>
    private long m_NavigateNpcId;
    private long m_MoveToNpc;
    private Image m_SliceChatImage;

    /// <summary>
    /// setSliceChatImagePos to user
    /// </summary>
    /// <param name="_Vector3"></param>
    private void setSliceChatImagePos(Vector3 _Vector3)
    {
        // The chat image only exists between NewPlaySliceChat and its timed recycle, so outside
        // that window this does nothing.
        if (m_SliceChatImage != null)
        {
            m_SliceChatImage.gameObject.transform.position = _Vector3;
        }
    }

    /// <summary>
    /// NewPlaySliceChat
    /// </summary>
    /// <param name="sliceChatId"></param>
    /// <returns></returns>
    public void NewPlaySliceChat(int sliceChatId)
    {
        // A second chat before the first expires stops the old timer, so the old timer cannot
        // recycle the new image early.
        if (sliceChatScheduler != null)
        {
            sliceChatScheduler.StopScheduler();
        }
        // The first chat since the last recycle borrows a pooled image for this character;
        // otherwise the image already held is shown again.
        if (m_SliceChatImage == null)
        {
            m_SliceChatImage = SingletonMono<RoleUIMgr>.Instance.getSliceChatImage(gameObject);
        }
        else
        {
            m_SliceChatImage.gameObject.SetActive(true);
        }
        //刷新对应资源
        m_SliceChatImage.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadChatIconAsset("chat_" + sliceChatId);
        // Icons differ in size, so the image is resized to match the chosen sprite.
        m_SliceChatImage.SetNativeSize();
        // After two seconds the image returns to the pool and the reference is dropped, so the
        // next chat fetches a fresh one. Until then ShowRoleTextNew keeps it at the tile anchor.
        sliceChatScheduler = Scheduler.DaleyScheduler(2.0f, () =>
        {
            SingletonMono<RoleUIMgr>.Instance.recycleSliceChatImage(gameObject, m_SliceChatImage);
            m_SliceChatImage = null;
        });
    }

    /// <summary>
    /// Task id sent with navigate requests. It keeps the value from the last BeginNavigate call
    /// with a positive id.
    /// </summary>
    long m_NavigateTaskId;
    private int m_DigId;
    /// <summary>
    /// Ids last applied by the matching Change* methods. Each method compares its id with roleAttr
    /// to skip rebuilding, and UnLoad zeroes them all so the next Init rebuilds.
    /// </summary>
    private long m_UseAruaId;
    private long m_UseItemAruaId;
    private long m_UseItemAruaIdA;
    private long m_UseWingId;
    private long m_UseBornAruaId;
    public int m_UseBornSelfEffectId;
    Tweener m_MoveTweener;
    /// <summary>
    /// Set when MoveTo cut a walk at a warp point. InitRolePos, CheckIsWarpMap and
    /// DeleteNavigateTitle clear it.
    /// </summary>
    public bool m_WarpMoveFlag;
    /// <summary>
    /// Makes CheckNextNavigate send dig-treasure requests instead of task navigate requests.
    /// BeginDigNavigate sets it and BeginNavigate clears it.
    /// </summary>
    bool m_IsDig = false;

    void OnEnable()
    {
        // Marks the object visible for updateByMgr and asks the next frame to lay out static
        // pictures again through LoadCharMap.
        m_isActive = true;
        m_refreshPos = true;
        // OnDisable destroys these effects and nulls the fields, so after a disable these checks
        // find nothing. Only ChangeLightEffect and ChangeTile create them again.
        if (m_BattleEffectObjectRole != null && m_BattleEffectObjectRole.gameObject != null)
        {
            m_BattleEffectObjectRole.gameObject.SetActive(true);
        }
        if (m_BattleEffectObjectRide != null && m_BattleEffectObjectRide.gameObject != null)
        {
            m_BattleEffectObjectRide.gameObject.SetActive(true);
        }
        if (m_roleTile != null && m_roleTile.gameObject != null)
        {
            m_roleTile.gameObject.SetActive(true);
        }
        openRoleUI();
    }

    /// <summary>
    /// Counterpart of openRoleUI, run from OnDisable. It hides the pooled name, leader, status and
    /// tile objects and returns the chat image to the pool. Leader, status and tile are also parked
    /// at (9999, 9999), so when shown again they stay there until the next layout pass places them.
    /// </summary>
    private void hideRoleUI()
    {
        if (m_roleUILeaderGo != null)
        {
            m_roleUILeaderGo.SetActive(false);
            m_roleUILeaderGo.transform.position = new Vector2(9999, 9999);
        }
        if (m_roleUIRoleStatusGo != null)
        {
            m_roleUIRoleStatusGo.SetActive(false);
            m_roleUIRoleStatusGo.transform.position = new Vector2(9999, 9999);
        }
        if (m_newNameGo != null)
        {
            m_newNameGo.SetActive(false);
        }
        if (m_SliceChatImage != null)
        {
            SingletonMono<RoleUIMgr>.Instance.recycleSliceChatImage(gameObject, m_SliceChatImage);
            m_SliceChatImage = null;
        }
        if (sliceChatScheduler != null)
        {
            sliceChatScheduler.StopScheduler();
        }
        if (m_roleNewTile != null)
        {
            m_roleNewTile.transform.position = new Vector2(9999, 9999);
            m_roleNewTile.SetActive(false);
        }
        if (m_chatGo != null)
        {
            m_chatGo.SetActive(false);
        }
    }
    private void openRoleUI()
    {
        if (m_newNameGo != null)
        {
            // Names always show for NPCs, and for other characters only when the local ShowName
            // setting is above zero.
            if (LocalStore.GetIntValue(LocalName.ShowName) > 0 || m_Role.roleAttr.roleType == (int)RoleType.NPC)
            {
                m_newNameGo.SetActive(true);
            }
        }
        if (m_roleUILeaderGo != null)
        {
            m_roleUILeaderGo.SetActive(true);
        }
        if (m_roleUIRoleStatusGo != null)
        {
            m_roleUIRoleStatusGo.SetActive(true);
        }
        if (m_roleNewTile != null)
        {
            m_roleNewTile.SetActive(true);
        }
        m_refreshPos = true;
    }
    /// <summary>
    /// Returns every pooled UI object to RoleUIMgr and RoleTileMgr and releases the aura objects.
    /// The RoleUIMgr part is skipped when that manager has no instance. Each field is nulled right
    /// after release, so a later call finds nothing to release twice.
    /// </summary>
    private void recycleRoleUI()
    {
        if (SingletonMono<RoleUIMgr>.InstanceExsit())
        {
            SingletonMono<RoleUIMgr>.Instance.recycleLeaderTip(gameObject, m_roleUILeaderGo);
            m_roleUILeaderGo = null;
            SingletonMono<RoleUIMgr>.Instance.recycleRoleStatus(gameObject, m_roleUIRoleStatusGo);
            m_roleUIRoleStatusGo = null;
            SingletonMono<RoleUIMgr>.Instance.recycleRoleName(gameObject, m_newNameGo);
            m_newNameGo = null;
            SingletonMono<RoleUIMgr>.Instance.recycleSliceChatImage(gameObject, m_SliceChatImage);
            m_SliceChatImage = null;
            SingletonMono<RoleUIMgr>.Instance.clearGameChat(gameObject, m_chatGo);
            m_chatGo = null;
        }
        SingletonTemplate<RoleTileMgr>.Instance.ClearNewTile(gameObject, m_roleNewTile);
        m_roleNewTile = null;
        ClearNewArua();
        ClearItemArua();
        ClearItemAruaA();
    }
    /// <summary>
    /// Final teardown: pooled UI and aura objects go back to their managers, and a pending chat
    /// timer is stopped so its callback cannot touch this object.
    /// </summary>
    void OnDestroy()
    {
        recycleRoleUI();
        if (sliceChatScheduler != null)
        {
            sliceChatScheduler.StopScheduler();
        }
    }
    private BattleEffectObject m_BattleEffectObjectRole;
    private BattleEffectObject m_BattleEffectObjectRide;
    /// <summary>
    /// Counterpart of OnEnable. It destroys the outline and tile effects, hides the UI, and clears
    /// m_isInitPos.
    /// </summary>
    void OnDisable()
    {
        m_isActive = false;
        if (m_BattleEffectObjectRole != null && m_BattleEffectObjectRole.gameObject != null)
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRole);
            m_BattleEffectObjectRole = null;
        }
        if (m_BattleEffectObjectRide != null && m_BattleEffectObjectRide.gameObject != null)
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRide);
            m_BattleEffectObjectRide = null;
        }
        if (m_roleTile != null && m_roleTile.gameObject != null)
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_roleTile);
            m_roleTile = null;
        }
        hideRoleUI();
        m_isInitPos = false;
    }

    /// <summary>
    /// True only when the list is non-empty and every entry reports m_loadingOk. An empty list
    /// counts as not ready, so a character with nothing loaded stays hidden.
    /// </summary>
    public bool isAllSpriteLoaddingOk()
    {
        if (m_AllShowImageInfos.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            if (m_AllShowImageInfos[i].m_loadingOk == false)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Parks the leader, tile and status UI at (9999, 9999) so stale positions are not seen before
    /// the next layout, then stores the caller's flag.
    /// </summary>
    public void resetInitPosFlg(bool ret)
    {
        if (m_roleUILeaderGo != null)
        {
            m_roleUILeaderGo.transform.position = new Vector2(9999, 9999);
        }
        if (m_roleNewTile != null)
        {
            m_roleNewTile.transform.position = new Vector2(9999, 9999);
        }
        if (m_roleUIRoleStatusGo != null)
        {
            m_roleUIRoleStatusGo.transform.position = new Vector2(9999, 9999);
        }
        m_isInitPos = ret;
    }

    /// <summary>
    /// EnableMaskSpriteGlowEffect
    /// </summary>
    /// <param name="isNo"></param>
    /// <returns></returns>
    public void EnableMaskSpriteGlowEffect(bool isNo)
    {
        // Only the front ride renderer is affected; if it has no SpriteGlowEffect, the call does
        // nothing. Enabling sets a red outline of width 2. Disabling leaves the last colour and
        // width in place.
        var thisSpriteGlow = m_RideFrontSpriteRender.GetComponent<SpriteGlow.SpriteGlowEffect>();
        if (thisSpriteGlow == null)
        {
            return;
        }

        thisSpriteGlow.enabled = isNo;
        if (thisSpriteGlow.enabled)
        {
            thisSpriteGlow.GlowColor = Color.red;
            thisSpriteGlow.OutlineWidth = 2;
        }
    }

    /// <summary>
    /// EnableRoleSpriteGlowEffect
    /// </summary>
    /// <param name="isNo"></param>
    /// <returns></returns>
    public void EnableRoleSpriteGlowEffect(bool isNo)
    {
        // Same as the front-layer version, but applied to the body renderer.
        var thisSpriteGlow = m_RideRoleSpriteRender.GetComponent<SpriteGlow.SpriteGlowEffect>();
        if (thisSpriteGlow == null)
        {
            return;
        }

        thisSpriteGlow.enabled = isNo;
        if (thisSpriteGlow.enabled)
        {
            thisSpriteGlow.GlowColor = Color.red;
            thisSpriteGlow.OutlineWidth = 2;
        }
    }

    /// <summary>
    /// Cuts rect out of the front ride texture and returns it encoded as PNG. rect counts from the
    /// top-left corner, while GetPixels counts rows from the bottom, so y is flipped. For example,
    /// with a 256-pixel-high texture, rect.y 10 and height 50, sy = 256 - 50 - 10 = 196. Unity
    /// requires the texture to be readable for GetPixels.
    /// </summary>
    public byte[] ScreenshotsMask(RectInt rect, bool isShow = false)
    {
        int sy = m_RideFrontSpriteRender.sprite.texture.height - rect.height - rect.y;
        Color[] colors = m_RideFrontSpriteRender.sprite.texture.GetPixels(rect.x, sy, rect.width, rect.height);
        Texture2D t = new Texture2D(rect.width, rect.height);
        t.SetPixels(colors);
        //转换为2进制
        byte[] pngData = t.EncodeToPNG();

        // With isShow, the cut is uploaded with Apply and replaces the front sprite, pivoted at
        // its top-left corner (0, 1).
        if (isShow)
        {
            t.Apply();
            m_RideFrontSpriteRender.sprite = Sprite.Create(
                t, new Rect(0, 0, rect.width, rect.height), new Vector2(0, 1)
            );
        }
        return pngData;
    }
    /// <summary>
    /// Fires the AOI creation event only for the character that waitRid names. It then resets
    /// waitRid to -1 so the event fires once.
    /// </summary>
    void OtherRoleCreateByAOI(long rid)
    {
        if (rid == Singleton<Role>.Instance.waitRid)
        {
            EventManager.OtherRoleCreateByAOI.BroadcastMessage(this);
            Singleton<Role>.Instance.waitRid = -1;
        }

    }
    /// <summary>
    /// Rebuilds this component for a new Role. UnLoad first clears every image entry, effect and UI
    /// object left from the previous character, and the change-detection fields are reset so the
    /// name and status comparisons see a change. The part builders below run with refresh set to
    /// true. m_IsInit is set only after all of them, and the sprite list stays hidden until
    /// ShowImageInfo or LoadCharMap finds the images loaded.
    /// </summary>
    public void Init(Role _roleInfo)
    {
        m_allSprActive = false;
        m_AllSpriteList.SetActive(m_allSprActive);

        m_isShowAll = false; m_refreshPos = true;
        m_RideRoleImageGo.SetActive(true);
        m_RideBackImageGo.SetActive(true);
        m_RideFrontImageGo.transform.localPosition = Vector3.zero;
        UnLoad();
        RoleShowImageInfo roleShowImage = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShowImage = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShowImage != null)
        {
            roleShowImage.Clear();
            m_AllShowImageInfos.Remove(roleShowImage);
        }
        if (rideShowImage != null)
        {
            rideShowImage.Clear();
            m_AllShowImageInfos.Remove(roleShowImage);
        }
        m_NpcWallFlag = false;

        // Image ids above 99999 use the animated path (ShowImageImpl uses the same cut), so they
        // start looping.
        if (_roleInfo.roleAttr.imageId > 99999)
        {
            _roleInfo.isRepeat = true;
        }

        m_Role = _roleInfo;
        // Half the window width, which is the character's own cell inside the A* window.
        m_SearchBorder = m_SearchSize / 2;
        // Only non-pet NPCs get a display name here. Player and pet-NPC names are built later in
        // GetRoleName.
        if (m_Role.roleAttr.roleType == (int)RoleType.NPC && !m_Role.roleAttr.isPetNpc)
        {
            if(m_Role.roleAttr.npcExtraType == (long)NPCExtraType.NONE)//伽玛星舰
            {	
                // Plain NPCs take their name from the NPC config, looked up by rid.
                NpcDefine npcDefine = Common.m_Configs.GetNpcByID(m_Role.roleAttr.rid);
                if(npcDefine!=null){
                    m_npcName = SingletonTemplate<DataManager>.Instance.GetNpcNameById(npcDefine.ID);
                }
            }
            else {//伽玛碎片站点
                // The other NPC kinds carry their name in roleAttr.name. Type 3 may use a prefix
                // and a language id joined by '_': "A_12" becomes "[A]" followed by the text for
                // id 12. Type 4 uses the text as-is and switches off the NPC name icon.
                // Convert.ToInt64 throws if the id part is not numeric.
                var nodeType = m_Role.roleAttr.npcExtraType;
                switch(nodeType){
                    case (long)NPCExtraType.NEW_ATTACK_CITY:{
                            m_npcName = SingletonTemplate<DataManager>.Instance.GetAttackCityNpcNameById(m_Role.roleAttr.npcExtraId);
                        }
                        break;
                    case (long)NPCExtraType.DIG_TREASURE:
                        {
                            m_npcName = LanguageUtil.GetLanguageMsgByID(Convert.ToInt64(m_Role.roleAttr.name));
                        }
                        break;
                    case 3:
                        {
                            if(m_Role.roleAttr.name.Contains("_")){
                                string[] strArray = m_Role.roleAttr.name.Split('_');
                                m_npcName = "[" + strArray[0] + "]" + LanguageUtil.GetLanguageMsgByID(Convert.ToInt64(strArray[1]));
                            }else{
                                m_npcName = LanguageUtil.GetLanguageMsgByID(Convert.ToInt64(m_Role.roleAttr.name));
                            }
                        }
                        break;
                    case 4:{
                            m_npcName = m_Role.roleAttr.name;
                            m_notUseNpcNameSHow = true;
                        }
                        break;
                }
            }
        }
        // Seeds the image cache, so ChangeImage sees no change until roleAttr moves away from
        // these ids.
        m_RoleImageId = m_Role.roleAttr.imageId;
        m_RoleRideImageId = m_Role.roleAttr.ridePetImage;
        m_trans = (int)m_Role.roleAttr.trans;
        m_level = (int)m_Role.roleAttr.level;
        m_name = "";
        m_Action = -1;
        m_guildId = 0;
        m_roleType = -1;
        m_npcExtraType = 0;
        m_isPetNpc = false;
        m_teamStatus = -1;
        m_status = -1;
        m_isAfk = false;
        m_isNavigate = false;
        // InitRolePos runs before any image entry exists, so its ChangeAction call returns early.
        // InitRoleImageArgs then creates the entries with the current dir and action directly. The
        // effect builders are called with refresh set to true, so they rebuild even when their ids
        // match the zeroed caches.
        ChangeAfk(true);
        ChangeShowName();
        ChangeShowStatus();
        InitRolePos();
        InitRoleImageArgs();
        ChangeArua("Role", true);
        ChangeItemArua(true);
        ChangeItemAruaA(true);
        ChangeWing(true);
        changeBornArua("Role", true);
        ChangeTile(true);
        ChangeTrail(true);
        ChangeLightEffect(true);
        ChangeDir();
        // SetCollider2D reads m_roleType, which GetRoleName only sets when it rebuilds the name.
        // It is -1 otherwise.
        SetCollider2D();
        OtherRoleCreateByAOI(m_Role.roleAttr.rid);
        m_IsInit = true;
        UpdateOrderLayer();
    }

    public void SetCollider2D()
    {
        // With the openBuildingTransparent config on, the trigger helper is enabled and every
        // non-NPC body is simulated, so OnTriggerEnter2D and OnTriggerExit2D can fade buildings.
        // With it off, both are disabled.
        var enableNewMechanism = Common.m_Configs.GetConfig().openBuildingTransparent;
        var rb = GetComponent<Rigidbody2D>();
        var collider = GetComponent<Collider2DHelper>();
        if (enableNewMechanism)
        {
            rb.simulated = m_roleType != (int)RoleType.NPC;
            collider.enabled = true;
        }
        else
        {
            rb.simulated = false;
            collider.enabled = false;
        }
    }

    public void InitRolePos()
    {
        // Tweens are killed without completing, so RoleMoveComplete does not run for the
        // interrupted walk.
        m_MoveTweener.Kill(false);
        transform.DOKill(false);
        // UIROLE positions are stored in hundredths of a tile, so nowPos (250, 120) places the
        // character at map (2.5, 1.2).
        if (m_Role.roleAttr.roleType == (int)RoleType.UIROLE)
        {
            transform.position = Singleton<MapLogic>.Instance.MapToWorld(m_Role.roleAttr.nowPos.x / 100.0f, m_Role.roleAttr.nowPos.y / 100.0f);
        }
        else
        {
            transform.position = Singleton<MapLogic>.Instance.MapToWorld(m_Role.roleAttr.nowPos.x, m_Role.roleAttr.nowPos.y);
        }
        // Also resets action to STAND and clears the queued path, follow target, team position and
        // warp flag. m_curPos and m_LastPos are synced to the new tile, so followers see no step.
        m_PrivotRolePos = transform.position;
        m_Role.roleAttr.isWarp = false;
        m_isMoveing = false;
        m_Role.roleAttr.action = (int)ActionEnum.STAND;
        ChangeAction();
        m_TargetMovePos.Clear();
        m_LastTeamPos = 0;
        m_WarpMoveFlag = false;
        m_FollowRole = null;
        m_curPos.x = m_Role.roleAttr.nowPos.x;
        m_curPos.y = m_Role.roleAttr.nowPos.y;
        UpdateOrderLayer();
        m_LastPos = new Vector2(m_Role.roleAttr.nowPos.x, m_Role.roleAttr.nowPos.y);
        m_RoleUIGo.transform.localPosition = Vector3.zero;
        if (m_SpriteGlow == null)
        {
            m_SpriteGlow = this.m_RideFrontImageGo.GetComponent<SpriteGlow.SpriteGlowEffect>();
        }
        // The camera follows the main role's transform.
        if (m_Role.isMainRole)//主角移动相机跟随角色
        {
            Singleton<MainLogic>.Instance.MoveCamera(transform);
        }
    }

    private RoleShowImageInfo NewOneRoleShowImageInfo(SpriteRenderer spriteRender, long imageId, bool isRepeat, RoleImageType imageType, DirEnum dir, ActionEnum action, bool isOverDelete, GameObject spriteGo, bool isMainRole, SpriteRenderer spriteMaskGo, SpriteRenderer backSpriteRender, ActionEnum rideAction, BoxCollider2D boxCollider2D, bool isBaseRidePet, RoleShowImageInfo rideRoleShow, long ridePetImage = 0)
    {
        // Creates the entry through RoleShowImageInfo's factory, always passing false for its
        // extra flag, and registers it so Update animates it. Callers keep the returned entry to
        // link a rider to its mount.
        RoleShowImageInfo roleShowImageInfo = RoleShowImageInfo.GetRoleShowImageInfo(spriteRender, imageId, isRepeat, imageType, dir, action, isOverDelete, spriteGo, isMainRole, spriteMaskGo, backSpriteRender, rideAction, boxCollider2D, isBaseRidePet, rideRoleShow, false, ridePetImage);
        m_AllShowImageInfos.Add(roleShowImageInfo);
        return roleShowImageInfo;
    }
    RideDefine GetRidData(long ridePetImage)
    {
        // Zero or negative ids mean no mount and return null without a config lookup.
        if (ridePetImage <= 0) {
            return null;
        }
        return Common.m_Configs.GetRideByID((int)ridePetImage);
    }
    public bool isHideRoleImage(){
        // Local 'ClientHideRole' option. When it is 1, other characters' images are hidden, except
        // the main role, rids in Role.hadLoginRid, NPCs, and members of the main role's team (a
        // teamIndex above zero that matches).
        if(LocalStore.GetIntValue("ClientHideRole") != 1){
            return false;
        }
        if(m_Role.isMainRole || Role.hadLoginRid.ContainsKey(m_Role.roleAttr.rid) || m_Role.roleAttr.roleType == (int)RoleType.NPC){
            return false;
        }
        if(Singleton<Role>.Instance.roleAttr.teamIndex > 0 && m_Role.roleAttr.teamIndex == Singleton<Role>.Instance.roleAttr.teamIndex){
            return false;
        }
        return true;
    }
    public void HideAllImage(){
        SetAllSpriteActive(false);
    }
    bool m_allSprActive = false;
    void SetAllSpriteActive(bool active){
        // Turning the list on is refused while isHideRoleImage holds. Nothing is touched when the
        // cached state already matches, so callers can invoke this every frame.
        if(active){
            if(isHideRoleImage()){
                active = false;
            }
        }
        if(m_allSprActive == active){
            return;
        }
        m_allSprActive = active;
        m_AllSpriteList.SetActive(active);
    }
    void InitRoleImageArgs()
    {
        // Creates the body entry, plus a mount entry when riding. If there is no ride config for
        // ridePetImage, the plain body is shown and the front layer hidden. With a config, the
        // RIDE entry draws the rider's special ride image on the back renderer, and the ROLE entry
        // draws the mount image, linked to the RIDE entry so the tile and status can anchor on the
        // rider.
        if (isHideRoleImage()) {
            return;
        }
        if (m_Role.roleAttr.ridePetImage > 0)
        {
            var rideData = GetRidData(m_Role.roleAttr.ridePetImage);
            if (rideData == null)
            {
                NewOneRoleShowImageInfo(m_RideRoleSpriteRender, m_Role.roleAttr.imageId, m_Role.isRepeat, RoleImageType.ROLE, (DirEnum)m_Role.roleAttr.dir, (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo, m_Role.isMainRole, null, m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, false, null);
                m_RideFrontImageGo.SetActive(false);
            }
            else
            {
                var roleImage = m_Role.roleAttr.imageId;
                roleImage = RoleLogic.GetSpecilRideImage(roleImage, rideData);

                var rideShow = NewOneRoleShowImageInfo(m_RideBackSpriteRender, roleImage, true, RoleImageType.RIDE, (DirEnum)m_Role.roleAttr.dir, (ActionEnum)m_Role.roleAttr.action, false, m_RideRoleImageGo, false, m_RideFrontSpriteRender, m_RideBackSpriteRender, (ActionEnum)rideData.rideType.type, null, false, null, m_Role.roleAttr.ridePetImage);
                NewOneRoleShowImageInfo(m_RideRoleSpriteRender, m_Role.roleAttr.ridePetImage, m_Role.isRepeat, RoleImageType.ROLE, (DirEnum)m_Role.roleAttr.dir, (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo, m_Role.isMainRole, m_RideFrontSpriteRender, m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, true, rideShow);
                m_RideFrontImageGo.SetActive(true);
            }
        }
        else
        {
            NewOneRoleShowImageInfo(m_RideRoleSpriteRender, m_Role.roleAttr.imageId, m_Role.isRepeat, RoleImageType.ROLE, (DirEnum)m_Role.roleAttr.dir, (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo, m_Role.isMainRole, m_RideFrontSpriteRender, m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, false, null);
            m_RideFrontImageGo.SetActive(false);
        }
        m_refreshPos = true;
    }

    private void LoadCharMap(RoleShowImageInfo roleShowImageInfo)
    {
        // Static-picture path for image ids 1 to 99999, using the NPC atlas sprite. A
        // MapOffsetDefine offset is given in hundredths: xoffset 50 and yoffset 120 put the sprite
        // 0.5 right of and 1.2 below the pivot. Without an offset, the sprite is shifted left by
        // half its width and up by its full height. Name, tile and status UI are then anchored to
        // that placement.
        MapOffsetDefine mapOffsetDefine = Singleton<MapMgr>.Instance.GetMapImageInfo((int)roleShowImageInfo.m_ImageId);
        float xOffset = 0;
        float yOffset = 0;
        bool noOffset = false;
        Sprite sprite = SingletonTemplate<NpcAtlasManager>.Instance.GetNpcStaticSprite((int)roleShowImageInfo.m_ImageId);
        // No picture (not even the fallback) lays out with no size; its name is hidden below.
        Vector3 spriteSize = sprite != null ? sprite.bounds.size : Vector3.zero;
        roleShowImageInfo.m_SpriteRenderer.sprite = sprite;
        roleShowImageInfo.m_SpriteRenderer.maskInteraction = 0;
        roleShowImageInfo.m_SpriteRenderer.transform.localPosition = Vector3.zero;
        if (mapOffsetDefine != null)
        {
            xOffset = mapOffsetDefine.xoffset;
            yOffset = mapOffsetDefine.yoffset;
        }else{
            noOffset = true;
        }
        if (!noOffset)
        {
            roleShowImageInfo.m_SpriteRenderer.transform.position = new Vector2(m_PrivotRolePos.x + xOffset / 100.0f, m_PrivotRolePos.y - yOffset / 100.0f);
        }else{
            roleShowImageInfo.m_SpriteRenderer.transform.position = new Vector2(m_PrivotRolePos.x - spriteSize.x / 2, m_PrivotRolePos.y + spriteSize.y);
        }

        // m_isNewNpcName is filled by RoleUIMgr.InitName. The older style puts the name one sprite
        // height below the sprite's position; the newer one puts it 0.2 above, with the tile
        // raised from 20 to 40 local units.
        if(!m_isNewNpcName){
            m_Tile.transform.localPosition = new Vector2(0.0f, 20.0f);
            SingletonMono<RoleUIMgr>.Instance.setNamePosByNpc(m_newNameGo, new Vector2(roleShowImageInfo.m_SpriteRenderer.transform.position.x + spriteSize.x / 2, roleShowImageInfo.m_SpriteRenderer.transform.position.y - spriteSize.y ));
        }else{
            SingletonMono<RoleUIMgr>.Instance.setNamePosByNpc(m_newNameGo, new Vector2(roleShowImageInfo.m_SpriteRenderer.transform.position.x + spriteSize.x / 2, roleShowImageInfo.m_SpriteRenderer.transform.position.y + 0.2f ));
            m_Tile.transform.localPosition = new Vector2(0.0f, 40.0f);
        }
        // The root UI sits half a width to the right of and a quarter height above the sprite's
        // local position.
        m_RoleUIGo.transform.localPosition = roleShowImageInfo.m_SpriteRenderer.transform.localPosition + new Vector3(spriteSize.x / 2, spriteSize.y / 4.0f);
        if (sprite != null)
        {
            SingletonMono<RoleUIMgr>.Instance.setRoleStatusPos(m_roleUIRoleStatusGo, m_Tile);
        }
        else
        {
            SingletonMono<RoleUIMgr>.Instance.setRoleStatusPos(m_roleUIRoleStatusGo, gameObject);
        }

        // The name is hidden while no picture is assigned and shown again once one is.
        if (roleShowImageInfo.m_SpriteRenderer.sprite == null)
        {
            if (m_newNameGo != null && m_newNameGo.activeSelf)
            {
                m_newNameGo.SetActive(false);
            }
        }
        else
        {
            if (m_newNameGo != null && !m_newNameGo.activeSelf)
            {
                m_newNameGo.SetActive(true);
            }
        }
        // Clearing the flag stops ShowImageImpl from re-running this layout every frame once the
        // sprite is set.
        m_refreshPos = false;
        if (!m_isShowAll)
        {
            SetAllSpriteActive(true);
            m_isShowAll = true;
        }
        SetOrderLayer();
    }

    /// <summary>
    /// True when the character counts as off-screen. Animated characters (image id 100000 or more)
    /// test their transform against the object camera and count as on-screen when there is no
    /// camera. Static ones test the tile in nowPos, and a missing nowPos counts as off-screen. The
    /// bounds are strict, so a point exactly on the screen edge is off-screen.
    /// </summary>
    bool IsOverSceen()
    {
        if (m_Role.roleAttr.imageId >= 100000)
        {
            if (SingletonMono<CameraMgr>.Instance.ObjCamera == null)
            {
                return false;
            }
            Vector2 tt  = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(transform.position);
            if (tt.x > 0 && tt.x < Screen.width && tt.y > 0 && tt.y < Screen.height)
            {
                return false;
            }
        }else{
            if (m_Role.roleAttr.nowPos == null) {
                return true;
            }
            Vector2 worldPos = Singleton<MapLogic>.Instance.MapToWorld(m_Role.roleAttr.nowPos.x, m_Role.roleAttr.nowPos.y);
            worldPos = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(worldPos);
            if(worldPos.x > 0 && worldPos.x < Screen.width && worldPos.y > 0 && worldPos.y < Screen.height)
            {
                return false;
            }
        }
        return true;
    }

    private void setRoleNamePos(){
        // Only animated characters using the older name style have the name follow the object
        // every frame. The others are placed by LoadCharMap or ShowRoleTextNew.
        if(m_newNameGo!=null && m_Role.roleAttr.imageId >= 100000 && !m_isNewNpcName){
            SingletonMono<RoleUIMgr>.Instance.setNamePos(m_newNameGo, gameObject);
        }
    }

    void Update()
    {
        // Per-frame work: animate all entries, keep the name on the object, and refresh the NPC
        // task icon.
        if (!m_IsInit)
        {
            return;
        }
        ShowImageInfo();
        setRoleNamePos();
        RefreshTaskIcon();
    }
    public void updateByMgr(){
        // For non-main characters, called from outside. Characters are deactivated when
        // off-screen, which runs OnDisable and releases their effects and UI. They are reactivated
        // once back on screen while the state machine is in Gaming. Their sprites are also hidden
        // as soon as the hide option applies.
        if (!m_Role.isMainRole)
        {
            if (IsOverSceen())
            {
                if(m_isActive){
                    gameObject.SetActive(false);
                }
            }
            else if(!m_isActive && SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Gaming)
            {
                gameObject.SetActive(true);
            }
            if(m_allSprActive){
                if(isHideRoleImage()){
                    SetAllSpriteActive(false);
                }
            }
        }        
    }
    bool m_isActive = false;
    /// <summary>
    /// The main role moves on the physics tick from its own FixedUpdate; other characters move only
    /// through FixUpdateByMgr. Each method returns at once for the other kind, so no character runs
    /// the pipeline twice per tick. Order matters: follow logic may call MoveTo, RoleMoveInit
    /// converts its nodes, and RoleMoveDo starts the tween in the same tick.
    /// </summary>
    void FixedUpdate()
    {
        if(!m_Role.isMainRole)  return;
        CheckFollowRole();
        FollowRole();
        RoleMoveInit();
        RoleMoveDo();
    }
    public void FixUpdateByMgr(){
        if (m_Role.isMainRole) return;
        CheckFollowRole();
        FollowRole();
        RoleMoveInit();
        RoleMoveDo();
    }
    void checkBattleMove()
    {

        // Stops the main role's walk while its status is OUT_BATTLE, passing the battle flag so
        // CancleMove can sync the tile to the server.
        if (m_Role.isMainRole)
        {
            if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
            {
                if (m_Role.roleAttr.action == (int)ActionEnum.WALK)
                {
                    CancleMove(true);//打怪受击中 主角强制结束移动
                }
            }
        }
    }
    public List<long> FindTeamInfo()
    {
        // Uses the character's own team list when it has entries. When that list is null or empty
        // and the teamIndex equals the main role's, the main role's list is used instead.
        if (m_Role.roleAttr.teamRids == null || m_Role.roleAttr.teamRids.Count == 0)
        {
            if (Singleton<Role>.Instance.roleAttr.teamIndex == m_Role.roleAttr.teamIndex)
            {
                return Singleton<Role>.Instance.roleAttr.teamRids;
            }
        }
        return m_Role.roleAttr.teamRids;
    }

    public void ClearLastTeamPos()
    {
        m_LastTeamPos = 0;
    }
    public void CheckFollowRole()
    {
        // Picks the teammate to follow. Leaders and characters without a team follow nobody.
        if (m_Role.FTeamStatus == TeamStatus.LEADER || m_Role.FTeamStatus == TeamStatus.NONE)
        {
            m_isFollowNpc = false;
            m_FollowRole = null;
            return;
        }

        // A MEMBER whose TeamPos changed follows the rid at index TeamPos - 1 of the team list, so
        // TeamPos 2 follows teamInfo[1]. m_LastTeamPos is recorded only once a target is found, so
        // a target missing from the AOI map is retried on the next tick.
        if (m_Role.roleAttr.teamIndex > 0 && m_Role.FTeamStatus == TeamStatus.MEMBER && m_Role.TeamPos != m_LastTeamPos)
        {
            long followRid = 0;
            List<long> teamInfo = FindTeamInfo();
            if (teamInfo == null)
            {
                return;
            }
            // Positions outside the list, including TeamPos 0 or below, are skipped.
            if (teamInfo.Count > m_Role.TeamPos - 1 && m_Role.TeamPos - 1 >= 0)
            {
                followRid = teamInfo[m_Role.TeamPos - 1];
                // If the list puts this character in its own follow slot, it is ignored.
                if (followRid == m_Role.roleAttr.rid)
                {
                    return;
                }
                // The main role's script is used directly when the rid is the main role; any other
                // rid must already be loaded through AOI.
                if (followRid == Singleton<MainLogic>.Instance.m_MainRoleScript.m_Role.roleAttr.rid)
                {
                    m_FollowRole = Singleton<MainLogic>.Instance.m_MainRoleScript;
                }
                else
                {
                    if (SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps.ContainsKey(followRid))
                    {
                        m_FollowRole = SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps[followRid];
                        if (SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps[followRid].m_Role.roleAttr.roleType == (int)RoleType.ROLE || SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps[followRid].m_Role.roleAttr.roleType == (int)RoleType.NPC)
                        {
                            m_isFollowNpc = true;
                        }
                    }
                }
                if (m_FollowRole != null)
                {
                    m_LastTeamPos = m_Role.TeamPos;
                    return;
                }
            }
        }
        else if (m_Role.roleAttr.teamIndex <= 0 || m_Role.FTeamStatus != TeamStatus.MEMBER)
        {
            m_isFollowNpc = false;
            m_FollowRole = null;
        }
    }
    private bool FollowRole()
    {
        // Returns true when it moved, or started moving, the character. A follower more than 10
        // tiles from the target's previous tile is snapped there through InitRolePos: at (10, 10)
        // with the target's last tile at (25, 10), the distance is 15, so it snaps. A last tile of
        // (0, 0) is treated as unknown.
        if (m_FollowRole != null && m_Role!=null)
        {
            Vector2 curPos = new Vector2(m_curPos.x, m_curPos.y);
            if (m_FollowRole.m_LastPos != Vector2.zero && Vector2.Distance(curPos, m_FollowRole.m_LastPos) > 10)
            {
                m_Role.roleAttr.nowPos.x = (int)m_FollowRole.m_LastPos.x;
                m_Role.roleAttr.nowPos.y = (int)m_FollowRole.m_LastPos.y;
                InitRolePos();
                return true;
            }
        }

        if (m_FollowRole != null && !m_isMoveing && m_Role != null)
        {
            // Both characters must be on the currently loaded map; otherwise the follower does not
            // path.
            if (m_FollowRole.m_Role == null || m_FollowRole.m_Role.roleAttr == null || m_Role.roleAttr == null || m_FollowRole.m_Role.roleAttr.map != m_Role.roleAttr.map || m_Role.roleAttr.map != Singleton<MapLogic>.Instance.m_CurMapInfo.mapId)
            {
                return false;
            }
            Vector2 curPos = new Vector2(m_curPos.x, m_curPos.y);
            // If the target has just stepped (its m_LastPos differs from m_curPos), the follower
            // paths to the target's previous tile. If the target is standing, the follower only
            // turns to face it.
            if (m_FollowRole.m_LastPos != m_FollowRole.m_curPos
                 && m_FollowRole.m_LastPos != Vector2.zero
                 && Vector2.Distance(curPos, m_FollowRole.m_LastPos) > 0
                 )
            {
                m_Role.roleAttr.targetPos.x = (int)m_FollowRole.m_LastPos.x;
                m_Role.roleAttr.targetPos.y = (int)m_FollowRole.m_LastPos.y;
                MoveTo(ERoleMoveMode.Follow);
                return true;
            }
            else
            {
                DirEnum followDir = Singleton<BattleLogic>.Instance.GetDirWithPos(m_curPos, m_FollowRole.m_curPos);
                if (followDir != (DirEnum)m_Role.roleAttr.dir)
                {
                    m_Role.roleAttr.dir = (long)followDir;
                    ChangeDir();
                }
            }
        }
        return false;
    }
    int order = 0;
    public void UpdateOrderLayer()
    {
        // Base sorting order from MapLogic for this character, applied to the SortingGroup. The
        // child orders set in SetOrderLayer are relative inside that group.
        order = Singleton<MapLogic>.Instance.GetSortingOrder(this);
        SetOrderLayer();
    }

    public void FalleOrder()
    {

    }
    // 按方向设置翅膀层级
    private void SetOrderWing(){
        // Facings 0, 1 and 7 draw the wing one below the body sprite; all other facings draw it
        // three above.
        if(m_Role.roleAttr.dir == 0 || m_Role.roleAttr.dir == 1
        || m_Role.roleAttr.dir == 7){
            m_WingSpriteRender.sortingOrder = m_RideRoleSpriteRender.sortingOrder - 1;
        }else{
            m_WingSpriteRender.sortingOrder = m_RideRoleSpriteRender.sortingOrder + 3;
        }
    }

    public void SetOrderLayer()
    {
        // Back aura objects get fixed orders -2, -1 and 0. The front ones sit 7, 9 and 10 above
        // the body sprite's order, which keeps them over the wing at +3.
        m_SortingGroup.sortingOrder = order;
        if (m_AruaOrderMgr != null)
        {
            m_AruaOrderMgr.SetOrder(-2);
        }
        if (m_ItemArua != null) {
            m_ItemArua.SetOrder(-1);
        }
        if (m_ItemAruaA != null)
        {
            m_ItemAruaA.SetOrder(0);
        }
        
        if (m_FrontAruaOrderMgr != null)
        {
            m_FrontAruaOrderMgr.SetOrder(m_RideRoleSpriteRender.sortingOrder + 7);
        }
        if (m_FrontItemAruaMgr != null)
        {
            m_FrontItemAruaMgr.SetOrder(m_RideRoleSpriteRender.sortingOrder + 9);
        }
        if(m_FrontItemAruaMgrA != null)
        {
            m_FrontItemAruaMgrA.SetOrder(m_RideRoleSpriteRender.sortingOrder + 10);
        }
        SetOrderWing();
    }

    /// <summary>
    /// 999 marks a cached offset as not yet measured. ShowRoleTextNew measures each one once,
    /// relative to the object's position. resetHeadPos and resetWingPos set them back to 999, so
    /// the next frame measures again.
    /// </summary>
    float m_statusY = 999;
    float m_tileY = 999;
    float m_WingX = 999;
    float m_WingY = 999;
    public void ShowImageInfo(bool force = false, bool next = false, bool prev = false)
    {
        // Advances or redraws every entry. The first time all entries have loaded, the sprite list
        // is revealed.
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            ShowImageImpl(m_AllShowImageInfos[i], force, next, prev);
        }
        if (m_isShowAll == false && isAllSpriteLoaddingOk())
        {
            SetAllSpriteActive(true);
            m_isShowAll = true; 
        }
    }

    public void ShowNextFrame()
    {
        // Steps every entry one frame forward and redraws at once. Each entry's next automatic
        // frame is pushed one interval ahead, so its timer does not also advance it immediately.
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            NextImage(m_AllShowImageInfos[i]);
        }
    }

    public void ShowLastFrame()
    {
        // Same as ShowNextFrame, but one frame backward.
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            LastImage(m_AllShowImageInfos[i]);
        }
    }

    public void ShowCurFrame(int frameIndex)
    {
        // Jumps every entry to the same frame index.
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            SetImage(m_AllShowImageInfos[i], frameIndex);
        }
    }

    public int GetCurFrame(int index = 1)
    {
        // Frame index of the entry at the given list position. The default index 1 reads the
        // second entry, so the list needs at least index + 1 entries or the indexer throws.
        return m_AllShowImageInfos[index].m_RoleFrameIndex;
    }

    private void NextImage(RoleShowImageInfo showImageInfo)
    {
        showImageInfo.m_RoleFrameIndex = showImageInfo.m_RoleFrameIndex + 1;
        showImageInfo.m_RoleImageNextPlay = Time.realtimeSinceStartup + showImageInfo.m_RoleImagePlayInterval;
        ShowImageImpl(showImageInfo, true, false, false);
    }

    private void LastImage(RoleShowImageInfo showImageInfo)
    {
        showImageInfo.m_RoleFrameIndex = showImageInfo.m_RoleFrameIndex - 1;
        showImageInfo.m_RoleImageNextPlay = Time.realtimeSinceStartup + showImageInfo.m_RoleImagePlayInterval;
        ShowImageImpl(showImageInfo, true, false, false);
    }

    private void SetImage(RoleShowImageInfo showImageInfo, int frameIndex)
    {
        showImageInfo.m_RoleFrameIndex = frameIndex;
        showImageInfo.m_RoleImageNextPlay = Time.realtimeSinceStartup + showImageInfo.m_RoleImagePlayInterval;
        ShowImageImpl(showImageInfo, true, false, false);
    }

    private void ShowImageImpl(RoleShowImageInfo showImageInfo, bool force, bool next, bool prev)
    {
        // Picks the draw path by image id. Ids above 99999 animate themselves through NewShowImage
        // around the pivot and wing anchor; their callback removes entries created with
        // isOverDelete once those report done. For the ROLE entry, the UI is then re-anchored. Ids
        // 1 to 99999 are static pictures, redrawn only when the sprite is missing or m_refreshPos
        // asks. Ids of 0 or below draw nothing.
        if (showImageInfo.m_ImageId > 99999)
        {
            showImageInfo.NewShowImage(m_Role, m_PrivotRolePos, (RoleShowImageInfo imageInfo) =>
            {
                if (imageInfo.m_OverDelete)
                {
                    m_AllShowImageInfos.Remove(imageInfo);

                }
            }, false, m_WingPos);
            if (showImageInfo.m_ImageType == RoleImageType.ROLE)
                ShowRoleTextNew(showImageInfo);
        }
        else if (showImageInfo.m_ImageId <= 99999 && showImageInfo.m_ImageId > 0)
        {
            if (showImageInfo.m_SpriteRenderer.sprite == null || m_refreshPos == true)
            {
                LoadCharMap(showImageInfo);
            }
        }
    }

    RoleShowImageInfo GetWingSpriteInfo()
    {
       return GetRoleShowImageByType(RoleImageType.WING);
    }

    private void ShowRoleTextNew(RoleShowImageInfo showImageInfo)
    {
        // Anchors the UI over the body once its sprite has loaded. The first successful pass
        // caches the status, tile and wing heights as offsets from the object position. Later
        // frames reuse those offsets, so the UI follows sprite-size changes only after
        // resetHeadPos or resetWingPos.
        bool canSetText = false;

        if (showImageInfo.m_SpriteRenderer.sprite != null && showImageInfo.m_loadingOk)
        {
            m_RoleUIGo.transform.localPosition = new Vector2(0.0f, showImageInfo.m_SpriteRenderer.sprite.bounds.size.y);
            canSetText = true;
        }

        if (canSetText)
        {
            Vector2 wingOffset = Vector2.zero;
            // For a mounted ROLE entry, which shows the mount image, the tile and status follow
            // the linked rider entry instead. The tile goes 0.4 above the rider plus the tile
            // offsets, and the status 0.2 above it. If the rider has no sprite yet, this frame's
            // layout is skipped.
            if (showImageInfo.m_IsBaseRidePet)//如果是骑乘者 要index到坐乘物身上
            {
                canSetText = false;
                if (showImageInfo.m_RideRoleShow != null && showImageInfo.m_RideRoleShow.m_SpriteRenderer.sprite != null)
                {
                    m_Tile.transform.position = new Vector2(gameObject.transform.position.x + m_roleTileOffsetX, showImageInfo.m_RideRoleShow.m_SpriteRenderer.transform.position.y  + 0.4f + m_roleTileOffsetY);
                    m_StatusGo.transform.position = new Vector2(m_StatusGo.transform.position.x, showImageInfo.m_RideRoleShow.m_SpriteRenderer.transform.position.y + 0.2f);
                    canSetText = true;
                }
            }
            else
            {
                m_Tile.transform.position = new Vector2(gameObject.transform.position.x + m_roleTileOffsetX, showImageInfo.m_SpriteRenderer.transform.position.y  + 0.4f + m_roleTileOffsetY);
                m_StatusGo.transform.position = new Vector2(m_StatusGo.transform.position.x, showImageInfo.m_SpriteRenderer.transform.position.y + 0.2f);
            }
            // 若装备翅膀
            if (m_UseWingId > 0){
                // The base wing point depends on facing and is built from the sprite's position
                // and size. Facings not listed (0 and 4) centre it horizontally on the object.
                switch(m_Role.roleAttr.dir)
                {
                    case 1:
                        wingOffset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x + showImageInfo.m_SpriteRenderer.sprite.bounds.size.x, transform.position.y + showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f + 0.2f);
                        break;
                    case 2:
                        wingOffset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x + showImageInfo.m_SpriteRenderer.sprite.bounds.size.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f);
                        break;
                    case 3:
                        wingOffset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x + showImageInfo.m_SpriteRenderer.sprite.bounds.size.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f);
                        break;
                    case 5:
                        wingOffset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f);
                        break;
                    case 6:
                        wingOffset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f);
                        break;
                    case 7:
                        wingOffset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x, transform.position.y + showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f + 0.2f);
                        break;
                    default:
                        wingOffset = new Vector3(transform.position.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f + 0.1f);
                        break;
                }
                // Per-image tuning is keyed as imageId * 1000 + wing id, so image 100123 with wing
                // 5 looks up 100123005. If that is missing, a generic entry keyed by the wing id
                // alone is tried. The STAND offset for the facing is always added, and while
                // walking the matching WALK offset is added on top.
                FixWingDefine fixWingDefine = Common.m_Configs.GetFixWingByID(showImageInfo.m_ImageId * 1000 + m_UseWingId);

                if (fixWingDefine != null){
                    for (int i = 0; i < fixWingDefine.fixWingPos.Count; i++){
                        if (m_Role.roleAttr.dir == fixWingDefine.fixWingPos[i].dir && fixWingDefine.fixWingPos[i].action == (int)ActionEnum.STAND){
                            Vector2 fixPos = new Vector2(fixWingDefine.fixWingPos[i].x, fixWingDefine.fixWingPos[i].y);
                            wingOffset = wingOffset + fixPos;
                            break;
                        }
                    }
                    if(m_Role.roleAttr.action == (int)ActionEnum.WALK){
                        for(int i = 0; i < fixWingDefine.fixWingPos.Count; i++){
                            if(m_Role.roleAttr.dir == fixWingDefine.fixWingPos[i].dir && m_Role.roleAttr.action == fixWingDefine.fixWingPos[i].action){
                                Vector2 fixPos = new Vector2(fixWingDefine.fixWingPos[i].x, fixWingDefine.fixWingPos[i].y);
                                wingOffset = wingOffset + fixPos;
                                break;
                            }
                        }
                    }
                }else{
					fixWingDefine = Common.m_Configs.GetFixWingByID(m_UseWingId);
                    if (fixWingDefine != null)
                    {
                        for (int i = 0; i < fixWingDefine.fixWingPos.Count; i++)
                        {
                            if (m_Role.roleAttr.dir == fixWingDefine.fixWingPos[i].dir && fixWingDefine.fixWingPos[i].action == (int)ActionEnum.STAND)
                            {
                                Vector2 fixPos = new Vector2(fixWingDefine.fixWingPos[i].x, fixWingDefine.fixWingPos[i].y);
                                wingOffset = wingOffset + fixPos;
                                break;
                            }
                        }
                        if (m_Role.roleAttr.action == (int)ActionEnum.WALK)
                        {
                            for (int i = 0; i < fixWingDefine.fixWingPos.Count; i++)
                            {
                                if (m_Role.roleAttr.dir == fixWingDefine.fixWingPos[i].dir && m_Role.roleAttr.action == fixWingDefine.fixWingPos[i].action)
                                {
                                    Vector2 fixPos = new Vector2(fixWingDefine.fixWingPos[i].x, fixWingDefine.fixWingPos[i].y);
                                    wingOffset = wingOffset + fixPos;
                                    break;
                                }
                            }
                        }
                    }
                }          
            }
            if (canSetText)
            {
                if (m_statusY == 999)
                {
                    m_statusY = m_StatusGo.transform.position.y - gameObject.transform.position.y;
                }
                if (m_tileY == 999)
                {
                    m_tileY = m_Tile.transform.position.y - gameObject.transform.position.y;
                }
                if (m_WingX == 999)
                {
                    m_WingX = wingOffset.x - gameObject.transform.position.x;
                }
                if (m_WingY == 999)
                {
                    m_WingY = wingOffset.y - gameObject.transform.position.y;
                }

                // Anchors are rebuilt from the cached offsets every frame, so they move with the
                // object during tweens.
                m_WingPos = new Vector2(gameObject.transform.position.x + m_WingX, gameObject.transform.position.y + m_WingY);
                m_StatusGo.transform.position = new Vector2(m_StatusGo.transform.position.x, gameObject.transform.position.y + m_statusY);
                m_Tile.transform.position = new Vector2(m_Tile.transform.position.x, gameObject.transform.position.y + m_tileY);
                SingletonMono<RoleUIMgr>.Instance.setLeaderTipPos(m_roleUILeaderGo, m_StatusGo);
                SingletonMono<RoleUIMgr>.Instance.setRoleStatusPos(m_roleUIRoleStatusGo, m_StatusGo);

                if(m_isNewNpcName){
                    SingletonMono<RoleUIMgr>.Instance.setNamePosByNpc(m_newNameGo, new Vector2(m_StatusGo.transform.position.x, m_StatusGo.transform.position.y -0.2f));
                }

                // The tile sits 0.2 higher when a leader or status object exists for this
                // character.
                if (m_roleUILeaderGo != null || m_roleUIRoleStatusGo != null)
                {
                    SingletonTemplate<RoleTileMgr>.Instance.SetNewTilePos(m_roleNewTile, new Vector2(m_Tile.transform.position.x, m_Tile.transform.position.y + 0.2f));
                }
                else
                {
                    SingletonTemplate<RoleTileMgr>.Instance.SetNewTilePos(m_roleNewTile, m_Tile.transform.position);
                }

                setSliceChatImagePos(m_Tile.transform.position);

                if(m_chatGo != null){
                    m_chatGo.transform.position = m_Tile.transform.position ;
                }
            }
        }
    }

    /// <summary>
    /// Handles a click. OnClickRole is always broadcast first. Unless force is set, clicks on
    /// non-UIROLE characters stop there while a UI is open. Player characters get nothing more.
    /// </summary>
    public void ClickRole(bool force = false)
    {
        EventManager.OnClickRole.BroadcastMessage(this);

        if(m_Role.roleAttr.roleType != (int)RoleType.UIROLE && !force)
        {
            // ui 阻断
            if(Common.EnterUI()) return;
        }

        if (m_Role.roleAttr.roleType != (int)RoleType.ROLE)//如果点击的是英雄则无视
        {
            // A UIROLE cycles through the 8 facings, wrapping from 7 back to 0.
            if (m_Role.roleAttr.roleType == (int)RoleType.UIROLE)
            {
                m_Role.roleAttr.dir++;
                if (m_Role.roleAttr.dir >= 8)
                {
                    m_Role.roleAttr.dir = 0;
                }
                ChangeDir();
            }

            else if (m_Role.roleAttr.roleType == (int)RoleType.NPC)//如果点击的是NPC
            {
                var frontNpc = Singleton<NpcLogic>.Instance.CheckFrontNpc(new Vector3(m_Role.roleAttr.nowPos.x, m_Role.roleAttr.nowPos.y), m_Role.roleAttr.dir);
                // When CheckFrontNpc returns false and the main role is not a team member, the
                // main role is sent toward the first reachable tile of a ring one tile and then
                // two tiles around the NPC. That NPC's rid is stored as the main role's
                // m_MoveToNpc.
                if (frontNpc == false)
                {
                    if(Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER){ return; }//组队状态不点击npc
                    List<Vector2> aroundNpcObjs = new List<Vector2>();
                    aroundNpcObjs.Add(new Vector2(m_curPos.x, m_curPos.y - 1));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x, m_curPos.y + 1));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x + 1, m_curPos.y));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x + 1, m_curPos.y + 1));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x + 1, m_curPos.y - 1));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x - 1, m_curPos.y));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x - 1, m_curPos.y + 1));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x - 1, m_curPos.y + 1));

                    aroundNpcObjs.Add(new Vector2(m_curPos.x, m_curPos.y - 2));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x, m_curPos.y + 2));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x + 2, m_curPos.y));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x + 2, m_curPos.y + 2));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x + 2, m_curPos.y - 2));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x - 2, m_curPos.y));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x - 2, m_curPos.y + 2));
                    aroundNpcObjs.Add(new Vector2(m_curPos.x - 2, m_curPos.y + 2));
                    for (int i = 0; i < aroundNpcObjs.Count; i++)
                    {
                        // MainRoleMove is tried on each candidate tile in order; the first success
                        // ends the search.
                        if (Singleton<MainLogic>.Instance.MainRoleMove(aroundNpcObjs[i]))
                        {
                            Singleton<MainLogic>.Instance.m_MainRoleScript.m_MoveToNpc = m_Role.roleAttr.rid;//到达目标点自动点击NPC
                            break;
                        }
                    }

                }
            }
            else if (m_Role.roleAttr.roleType == (int)RoleType.UIROLE)
            {
                NextDir();
            }
        }
    }
    private DirEnum GetRoleMoveDir(float fx, float fy, float tx, float ty)
    {

        // Maps one grid step to a facing by comparing coordinates. From (5, 5) to (4, 6), x falls
        // and y rises, giving DOWN; to (6, 5) gives RIGHT_UP. Equal points return NONE.
        DirEnum dir = DirEnum.NONE;
        if (fx > tx && fy < ty)
        {
            dir = DirEnum.DOWN;

        }
        else if (fx > tx && fy == ty)
        {
            dir = DirEnum.LEFT_DOWN;
        }
        else if (fx > tx && fy > ty)
        {
            dir = DirEnum.LEFT;
        }
        else if (fx == tx && fy > ty)
        {
            dir = DirEnum.LEFT_UP;
        }
        else if (fx < tx && fy > ty)
        {
            dir = DirEnum.UP;
        }
        else if (fx < tx && fy == ty)
        {
            dir = DirEnum.RIGHT_UP;
        }
        else if (fx < tx && fy < ty)
        {
            dir = DirEnum.RIGHT;
        }
        else if (fx == tx && fy < ty)
        {
            dir = DirEnum.RIGHT_DOWN;
        }
        return dir;
    }
    private void RoleMoveInit()
    {
        // Drains m_TargetMovePos into m_RoleMovePoints (the tile and facing of each step, each
        // facing measured from the previous step, starting at m_curPos) and into m_MovePath (the
        // same steps in world space). It then switches to WALK and faces the first step;
        // RoleMoveDo starts the tween from m_MovePath.
        if (m_TargetMovePos.Count > 0)
        {
            m_MovePath = new Vector3[m_TargetMovePos.Count];
            m_RoleMovePoints.Clear();
            int nums = m_TargetMovePos.Count;
            Vector3 formerPos = m_curPos;
            for (int i = 0; i < nums; i++)
            {
                RoleMovePoint roleMovePoint = new RoleMovePoint();
                roleMovePoint.mapPos.x = m_TargetMovePos.First.Value.X;
                roleMovePoint.mapPos.y = m_TargetMovePos.First.Value.Y;
                roleMovePoint.dir = GetRoleMoveDir(formerPos.x, formerPos.y, roleMovePoint.mapPos.x, roleMovePoint.mapPos.y);
                m_RoleMovePoints.Add(roleMovePoint);
                formerPos = roleMovePoint.mapPos;
                m_TargetMovePos.RemoveFirst();
                m_MovePath[i] = Singleton<MapLogic>.Instance.MapToWorld(roleMovePoint.mapPos.x, roleMovePoint.mapPos.y);
            }
            m_TargetMovePos.Clear();

            if (m_Role.roleAttr.action != (int)ActionEnum.WALK)
            {
                m_Role.roleAttr.action = (int)ActionEnum.WALK;
                ChangeAction();
            }

            if (m_Role.roleAttr.dir != (long)m_RoleMovePoints[0].dir)
            {
                m_Role.roleAttr.dir = (long)m_RoleMovePoints[0].dir;
                ChangeDir();
            }
        }
    }

    /// <summary>
    /// 主角回调NAVIGATE
    /// </summary>
    public void TaskNextNavigate()
    {
        // Starts the next waypoint as a local walk. When none remain, it clicks the target NPC if
        // that NPC is loaded, then ends navigation.
        if (m_Navigate.Count > 0)
        {
            m_Role.roleAttr.targetPos.x = m_Navigate[0].x;
            m_Role.roleAttr.targetPos.y = m_Navigate[0].y;
            m_Navigate.RemoveAt(0);
            MoveTo(ERoleMoveMode.Local);
        }
        else
        {
            if (m_NavigateNpcId > 0)
            {
                if (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.ContainsKey(m_NavigateNpcId))
                {
                    Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps[m_NavigateNpcId].ClickRole(true);
				}
                CanCleNavigate(false);
			}
			CanCleNavigate(false);
        }
    }

    /// <summary>
    /// waitOne帧再发
    /// </summary>
    /// <param name="wait"></param>
    /// <returns></returns>
    private IEnumerator CheckNextNavigate(bool wait = false)
    {
        // Coroutine that advances navigation after a leg ends. It first waits while a transfer is
        // in progress. Waypoints on the current map without fly are walked locally. An empty list
        // clicks the target NPC if loaded and ends navigation.
        while (Singleton<Role>.Instance.isTransfering)
        {
            yield return null;
        }
        if (m_Navigate.Count > 0)
        {
            // A waypoint on another map, or marked fly, is handed to the server: a dig request
            // while digging, a task navigate request otherwise, optionally after a one-second
            // wait.
            if (m_Navigate[0].map != m_Role.roleAttr.map || m_Navigate[0].fly)
            {
                TeamCountLimitDefine teamDefine = Common.m_Configs.GetTeamCountLimitByID((int)m_Role.roleAttr.map);
                if (teamDefine != null)
                {
                    // noTaskNavigate in the current map's config ends the coroutine with the
                    // waypoint still queued.
                    if (teamDefine.noTaskNavigate == true)
                    {
                        yield break;
                    }
                }
                if (wait)
                {
                    yield return WaitForSecondsCache.GetWaitForSeconds(1.0f);
                }
                if (!m_IsDig)
                {
                    // Marks a transfer in flight, so the next CheckNextNavigate waits and
                    // RoleMoveChange stops advancing.
                    Singleton<Role>.Instance.isTransfering = true;
                    ClientSendProtocolMsg.SendTaskRequestNavigate(m_NavigateTaskId, m_Navigate[0].map, m_Navigate[0].x, m_Navigate[0].y);
                }
                else
                {
                    Common.SendProtocolMsg<Protocol.Role_DigTreasure>(
                    new SprotoType.Role_DigTreasure.request()
                    {
                        ID = m_DigId,
                        map = m_Navigate[0].map,
                        x = m_Navigate[0].x,
                        y = m_Navigate[0].y,
                    }, true);
                }
                m_Navigate.RemoveAt(0);
            }
            else
            {
                m_Role.roleAttr.targetPos.x = m_Navigate[0].x;
                m_Role.roleAttr.targetPos.y = m_Navigate[0].y;
                m_Navigate.RemoveAt(0);
                MoveTo(ERoleMoveMode.Local);
            }
        }
        else
        {
            if (m_NavigateNpcId > 0)
            {
                if (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.ContainsKey(m_NavigateNpcId))
                {
                    Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps[m_NavigateNpcId].ClickRole(true);
                }
                CanCleNavigate(false);
            }
            CanCleNavigate(false);
        }
    }
    private void RoleMoveUpdate()
    {
        // Each tween tick copies the position into the pivot used by sprite layout. This is
        // skipped for the main role while its status is OUT_BATTLE.
        if (m_Role.isMainRole && Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            return;
        }
        m_PrivotRolePos = transform.position;
    }
    private void RoleMoveChange(int index)
    {
        // Runs as the tween passes each waypoint index. It is ignored for the main role in
        // OUT_BATTLE, for an index past the list, and during a transfer.
        if (m_Role.isMainRole && Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            return;
        }
        if (index >= m_RoleMovePoints.Count)
        {
            return;
        }

        if (Singleton<Role>.Instance.isTransfering)
        {
            return;
        }
        if (m_Role.isMainRole)
        {
            // The main role's map view moves by the tile delta of this step. For example, stepping
            // from (10, 10) to (11, 9) passes (1, -1) together with the new tile.
            Singleton<MapLogic>.Instance.MapMove((int)m_RoleMovePoints[index].mapPos.x - (int)m_curPos.x,
            (int)m_RoleMovePoints[index].mapPos.y - (int)m_curPos.y, (int)m_RoleMovePoints[index].mapPos.x, (int)m_RoleMovePoints[index].mapPos.y);
        }
        // The previous tile goes to m_LastPos, which followers chase, and the new tile is written
        // to nowPos. Facing and sort order are then updated for the new tile.
        m_LastPos = m_curPos;
        m_curPos = m_RoleMovePoints[index].mapPos;
        m_Role.roleAttr.nowPos.x = (long)m_curPos.x;
        m_Role.roleAttr.nowPos.y = (long)m_curPos.y;

        if (m_Role.roleAttr.dir != (long)m_RoleMovePoints[index].dir)
        {
            m_Role.roleAttr.dir = (long)m_RoleMovePoints[index].dir;
            ChangeDir();
        }
        UpdateOrderLayer();
    }

    private void RoleMoveComplete()
    {
        // Tween finished: the character faces the last step's direction and the moving flag is
        // cleared.
        if (m_Role.isMainRole && Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            return;
        }
        if (m_Role.roleAttr.dir != (long)m_RoleMovePoints[m_RoleMovePoints.Count - 1].dir)
        {
            m_Role.roleAttr.dir = (long)m_RoleMovePoints[m_RoleMovePoints.Count - 1].dir;
            ChangeDir();
        }
        m_isMoveing = false;

        // A follower whose target has moved on starts its next leg here and stays in WALK.
        // Otherwise the character stands, navigation continues, and the main role's road tip is
        // hidden after one second.
        if (FollowRole())
        {
            return;
        }
        //移动完置为stand
        m_Role.roleAttr.action = (int)ActionEnum.STAND;
        ChangeAction();
        ContinueNavigat();
        if (m_Role.isMainRole)
        {
            SingletonMono<RoleUIMgr>.Instance.HideRoadTip(1.0f);
        }
    }

    public void ContinueNavigat(){
        bool isWarpMap = false;
        // The warp-point check runs only for the main role outside a team and not navigating.
        // While navigating, the CheckNextNavigate coroutine processes the next waypoint instead.
        if(m_Role.isMainRole && m_Role.roleAttr.teamStatus != (int)TeamStatus.MEMBER && !m_Role.isNavigate){
            isWarpMap = CheckIsWarpMap();
        }

        //如果是自动寻路 继续下一个点的寻路
        if (m_Role.isNavigate && isWarpMap == false)
        {
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, CheckNextNavigate());
        }
    }

    private void RoleMoveDo()
    {
        // Starts a linear DOPath tween over the pending waypoints, replacing any running transform
        // tween. Duration comes from MapLogic.CacleMoveTime and is shortened by walkSpeedUp
        // percent unless the map bans speed-up. A 2.0-second path at 25 percent becomes 2.0 - 0.5
        // = 1.5 seconds.
        if (m_MovePath != null)
        {
            transform.DOKill();
            long addSpeed = 0;
            float pathTime = Singleton<MapLogic>.Instance.CacleMoveTime(m_MovePath, m_PrivotRolePos);
            if(!Singleton<MapLogic>.Instance.m_CurMapInfo.isBanSpeedUp){
				// Followers in a team use their target's speed bonus, so they keep pace with it.
				if (m_Role.roleAttr.teamIndex > 0 && m_FollowRole != null)
				{
					addSpeed = m_FollowRole.m_Role.roleAttr.walkSpeedUp;
				}
				else if (m_Role.roleAttr.walkSpeedUp > 0)
				{
					addSpeed = m_Role.roleAttr.walkSpeedUp;
				}
				if (addSpeed > 0)
				{
					pathTime = pathTime - (pathTime * addSpeed / 100.0f);
				}
			}
            m_MoveTweener = transform.DOPath(m_MovePath, pathTime, PathType.Linear, PathMode.Full3D);
            m_MoveTweener.onUpdate = RoleMoveUpdate;
            m_MoveTweener.onWaypointChange = RoleMoveChange;
            m_MoveTweener.onComplete = RoleMoveComplete;
            m_MoveTweener.SetEase(Ease.Linear);
            // Clearing the path means the next tick will not restart the same walk.
            m_MovePath = null;
        }
    }

    //判断是否到达传送点
    private bool CheckIsWarpMap()
    {
        // Returns true after sending a warp request for the tile the character is standing on. The
        // walk tween is killed without completion. A next warp point whose x is 0 counts as none,
        // and no request is sent.
        if(Singleton<MapMgr>.Instance.CheckWarpPoint((int)m_Role.roleAttr.map, (int)m_curPos.x, (int)m_curPos.y))
        {
            if(m_MoveTweener != null)
            {
                m_MoveTweener.Kill(false);
                m_MoveTweener = null;
            }
            int x = 0;
            int y = 0;
            int dir = 0;
            Singleton<MapMgr>.Instance.GetNextWarpPoint((int)m_Role.roleAttr.map, (int)m_curPos.x, (int)m_curPos.y, ref x, ref y, ref dir);
            if (x != 0)
            {
                SingletonTemplate<AOIHandler>.Instance.ClearHandleHelper(Role.curLoginRid);
                m_WarpMoveFlag = false;
                Singleton<Role>.Instance.isTransfering = true;
                UnityEngine.Debug.Log("踩到传送点传送");
                ClientSendProtocolMsg.SendRoleWarp((int)m_Role.roleAttr.map, (int)m_curPos.x, (int)m_curPos.y);
                return true;
            }
        }
        return false;
    }

    void MakeSearchGrid()
    {
        // Copies map nodes into a square window of m_SearchSize cells with m_curPos at
        // (m_SearchBorder, m_SearchBorder), filling the four quadrants outward from the centre.
        // Window index = map index - m_curPos + m_SearchBorder, the same mapping CacleViewXY uses.
        // Map cells past the edges are skipped. Low-x loops reach index 0, low-y loops stop at 1,
        // and high-side loops stop at m_SearchSize - 2.
        m_SearchGrid = new AStarPathNode[m_SearchSize, m_SearchSize];
        int mapWidth = Singleton<MapLogic>.Instance.m_TilePoint.GetLength(0);
        int mapHeight = Singleton<MapLogic>.Instance.m_TilePoint.GetLength(1);
        int calCheckX = m_SearchBorder;
        int calCheckY = 0;
        float x = 0;
        float y = 0;
        for (x = m_curPos.x; x >= m_curPos.x - m_SearchBorder; x--)
        {
            if (x < 0)
            {
                break;
            }
            calCheckY = m_SearchBorder;
            for (y = m_curPos.y; y >= m_curPos.y - m_SearchBorder; y--)
            {
                if (y < 0)
                {
                    continue;
                }
                if (calCheckY <= 0)
                {
                    continue;
                }
                m_SearchGrid[calCheckX, calCheckY] = Singleton<MapLogic>.Instance.m_TilePoint[(int)x, (int)y];
                calCheckY--;
            }
            calCheckX--;
            if (calCheckX < 0)
            {
                break;
            }
        }
        calCheckX = m_SearchBorder;
        for (x = m_curPos.x; x <= m_curPos.x + m_SearchBorder; x++)
        {
            if (x >= mapWidth)
            {
                break;
            }
            calCheckY = m_SearchBorder;
            for (y = m_curPos.y; y <= m_curPos.y + m_SearchBorder; y++)
            {
                if (y >= mapHeight)
                {
                    continue;
                }
                if (calCheckY >= m_SearchSize - 1)
                {
                    continue;
                }

                m_SearchGrid[calCheckX, calCheckY] = Singleton<MapLogic>.Instance.m_TilePoint[(int)x, (int)y];
                calCheckY++;
            }
            calCheckX++;
            if (calCheckX >= m_SearchSize - 1)
            {
                break;
            }
        }

        calCheckX = m_SearchBorder;
        for (x = m_curPos.x; x <= m_curPos.x + m_SearchBorder; x++)
        {
            if (x >= mapWidth)
            {
                break;
            }
            calCheckY = m_SearchBorder;
            for (y = m_curPos.y; y >= m_curPos.y - m_SearchBorder; y--)
            {
                if (y < 0)
                {
                    continue;
                }
                if (calCheckY <= 0)
                {
                    continue;
                }
                m_SearchGrid[calCheckX, calCheckY] = Singleton<MapLogic>.Instance.m_TilePoint[(int)x, (int)y];
                calCheckY--;
            }
            calCheckX++;
            if (calCheckX >= m_SearchSize - 1)
            {
                break;
            }
        }

        calCheckX = m_SearchBorder;
        for (x = m_curPos.x; x >= m_curPos.x - m_SearchBorder; x--)
        {
            if (x < 0)
            {
                break;
            }
            calCheckY = m_SearchBorder;
            for (y = m_curPos.y; y <= m_curPos.y + m_SearchBorder; y++)
            {
                if (y >= mapHeight)
                {
                    continue;
                }
                if (calCheckY >= m_SearchSize - 1)
                {
                    continue;
                }
                m_SearchGrid[calCheckX, calCheckY] = Singleton<MapLogic>.Instance.m_TilePoint[(int)x, (int)y];
                calCheckY++;
            }
            calCheckX--;
            if (calCheckX < 0)
            {
                break;
            }
        }

    }

    AStar.AStarPoint CacleViewXY(int x, int y)
    {
        // Converts a map tile to window coordinates. With border 20 and m_curPos (50, 30), the
        // target (55, 28) becomes (25, 18).
        int viewX = x - (int)m_curPos.x + m_SearchBorder;
        int viewY = y - (int)m_curPos.y + m_SearchBorder;
        return new AStar.AStarPoint(viewX, viewY);
    }

    LinkedList<AStarPathNode> GetSearchNodes(int toX, int toY)
    {
        // Rebuilds the window, then runs SpatialAStar from the window centre to the converted
        // target.
        MakeSearchGrid();

        AStar.SpatialAStar<AStarPathNode, object> aStar = new AStar.SpatialAStar<AStarPathNode, object>(m_SearchGrid);
        bool isFollowNpc = m_isFollowNpc || m_Role.roleAttr.roleType == (int)RoleType.NPC || Singleton<MapLogic>.Instance.m_CurMapInfo.isSelfNPCMode;
        LinkedList<AStarPathNode> result = aStar.Search(new AStar.AStarPoint(m_SearchBorder, m_SearchBorder), CacleViewXY(toX, toY),null,isFollowNpc);
        // If the search fails while the follow or NPC rules apply (following a ROLE or NPC, being
        // an NPC, or the map's self-NPC mode), the path becomes the single target node, so the
        // character moves straight there. Otherwise null is returned.
        if(result == null && isFollowNpc){
            result = new LinkedList<AStarPathNode>();
            result.AddFirst(new AStarPathNode(toX, toY));
        }
        return result;
    }

    public bool MoveTo(ERoleMoveMode moveMode)
    {
        // Plans a walk from m_curPos to roleAttr.targetPos and queues it for RoleMoveInit. It
        // returns false without queueing when the map is not read, there is no target, the target
        // is the current tile, a tile is out of bounds, or no path exists.
        if (Singleton<MapLogic>.Instance.m_readMapOk == false || m_Role.roleAttr.targetPos == null)
        {
            Debug.LogError("Singleton<MapLogic>.Instance.m_readMapOk == false || m_Role.roleAttr.targetPos == null");
            return false;
        }
        Vector2 curPos = new Vector2(m_curPos.x, m_curPos.y);
        Vector2 targetPos = new Vector2(m_Role.roleAttr.targetPos.x, m_Role.roleAttr.targetPos.y);

        if (curPos == targetPos)
        {
            return false;
        }
        // Server-driven moves are ignored for team members that are not warping; such members move
        // through FollowRole.
        if (moveMode == ERoleMoveMode.Server && m_Role.roleAttr.teamIndex > 0 && m_Role.roleAttr.teamStatus == (int)TeamStatus.MEMBER && m_Role.roleAttr.isWarp == false)
        {
            return false;
        }
        m_TargetMovePos.Clear();
        m_MoveToNpc = 0;
        // Both endpoints must fall inside the map array on both axes before any node lookup.
        if (Singleton<MapLogic>.Instance.m_TilePoint.GetLength(0) <= m_Role.roleAttr.targetPos.x
            || Singleton<MapLogic>.Instance.m_TilePoint.GetLength(1) <= m_Role.roleAttr.targetPos.y
            || Singleton<MapLogic>.Instance.m_TilePoint.GetLength(0) <= m_curPos.x
            || Singleton<MapLogic>.Instance.m_TilePoint.GetLength(1) <= m_curPos.y)
        {
            return false;
        }
        AStarPathNode fromNode = Singleton<MapLogic>.Instance.m_TilePoint[(int)m_curPos.x, (int)m_curPos.y];
        AStarPathNode toNode = Singleton<MapLogic>.Instance.m_TilePoint[(int)m_Role.roleAttr.targetPos.x, (int)m_Role.roleAttr.targetPos.y];
        if (fromNode == null || toNode == null)
        {

            // For NPCs and followers, a null node is replaced by a bare node at the same tile.
            // Others fail here, and while navigating they ask the server to carry the character to
            // the target.
            if (m_Role.roleAttr.roleType == (int)RoleType.NPC || m_isFollowNpc || Singleton<MapLogic>.Instance.m_CurMapInfo.isSelfNPCMode)
            {
                if (fromNode == null)
                {
                    fromNode = new AStarPathNode((int)m_curPos.x, (int)m_curPos.y);
                }
                if (toNode == null)
                {
                    toNode = new AStarPathNode((int)m_Role.roleAttr.targetPos.x, (int)m_Role.roleAttr.targetPos.y);
                }
            }
            else
            {
                if (m_Role.isNavigate)
                {
                    Singleton<Role>.Instance.isTransfering = true;
                    ClientSendProtocolMsg.SendTaskRequestNavigate(m_NavigateTaskId, m_Role.roleAttr.map, m_Role.roleAttr.targetPos.x, m_Role.roleAttr.targetPos.y);
                }
                return false;
            }
        }

		List<SprotoType.Role_RoleWalk.request.WalkPos> walkPos = new List<SprotoType.Role_RoleWalk.request.WalkPos>();
        LinkedList<AStarPathNode> path = GetSearchNodes(toNode.X, toNode.Y);
        if (path != null)
        {
            while (path.Count > 0)
            {
                // Nodes other than the start tile are queued. For the main role walking on its
                // own, each node also goes into the walk message. The walk is cut at the first
                // warp point, which becomes the new target and sets m_WarpMoveFlag.
                if (path.First.Value.X != fromNode.X || path.First.Value.Y != fromNode.Y)
                {
                    m_TargetMovePos.AddLast(path.First.Value);
                    if (m_Role.isMainRole && m_FollowRole == null)
                    {
                        SprotoType.Role_RoleWalk.request.WalkPos w = new SprotoType.Role_RoleWalk.request.WalkPos();
                        w.x = path.First.Value.X;
                        w.y = path.First.Value.Y;
                        w.z = 0;
                        walkPos.Add(w);

                        //检测传送点 设置强制点击移动目的点 用于结束自动移动强制停靠在传送点 由于传送回调
                        if (Singleton<MapMgr>.Instance.CheckWarpPoint((int)m_Role.roleAttr.map, (int)w.x, (int)w.y))
                        {
                            m_WarpMoveFlag = true;
                            m_Role.roleAttr.targetPos.x = w.x;
                            m_Role.roleAttr.targetPos.y = w.y;
                            break;
                        }
                    }
                }
                path.RemoveFirst();
            }
        }
        else
        {
            if (!m_Role.isMainRole)
            {
                //发送阻挡时继续站位到服务端正常点
                m_Role.roleAttr.nowPos.x = (int)m_curPos.x;
                m_Role.roleAttr.nowPos.y = (int)m_curPos.y;
            }
            return false;
        }
        // Only the main role walking on its own is flagged as moving here, and only Local moves
        // report the path to the server.
        if (m_Role.isMainRole && m_FollowRole == null)
        {
            m_isMoveing = true;
            if (moveMode == ERoleMoveMode.Local)
            {
                if (walkPos.Count > 0)
                {
                    ClientSendProtocolMsg.SendRoleWalk(m_Role.roleAttr.map, walkPos, m_Role.roleAttr.dir);
                }
            }

        }
        return true;
    }

    private RoleShowImageInfo GetRoleShowImageByType(RoleImageType type)
    {
        // Returns the first entry of the given type, or null when there is none.
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            if (m_AllShowImageInfos[i].m_ImageType == type)
            {
                return m_AllShowImageInfos[i];
            }
        }
        return null;
    }

    long m_dir;
    public void ChangeDir()
    {
        // Applies roleAttr.dir to the body, mount and wing entries when it differs from the last
        // applied value. With no body entry, nothing is recorded, so the next call tries again. It
        // also clears the cached wing offset, zeroes the collider helper's area and reorders the
        // wing.
        if (m_dir == m_Role.roleAttr.dir)
        {
            return;
        }
        RoleShowImageInfo roleShowImageInfo = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShowImageInfo = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShowImageInfo == null)
        {
            return;
        }
        roleShowImageInfo.ChangeDir((DirEnum)m_Role.roleAttr.dir);
        if (rideShowImageInfo != null)
        {
            rideShowImageInfo.ChangeDir((DirEnum)m_Role.roleAttr.dir);
        }

        RoleShowImageInfo wingSpriteInfo = GetRoleShowImageByType(RoleImageType.WING);
        if (wingSpriteInfo != null) {
            wingSpriteInfo.ChangeDir((DirEnum)m_Role.roleAttr.dir);
        }
        resetWingPos();

        GetComponentInChildren<Collider2DHelper>().colliderArea = 0;

        SetOrderWing();
        m_dir = m_Role.roleAttr.dir;
        UnityEngine.Debug.Log("m_dir:"+m_dir);
    }

    private void NextDir()
    {
        // Advances to the next of the 8 facings, wrapping from 7 back to 0.
        m_Role.roleAttr.dir++;
        if (m_Role.roleAttr.dir >= 8)
        {
            m_Role.roleAttr.dir = 0;
        }
        ChangeDir();
    }

    /// <summary>
    /// 出生特效计算
    /// </summary>
    /// <param name="layer"></param>
    /// <param name="reFresh"></param>
    public void changeBornArua(string layer = "Role", bool reFresh = false) {
        // The born effect comes from the image-effect config of the mount image, falling back to
        // the body image. Unless refresh is asked, nothing changes while the same effect id is
        // already applied. Old BORNARUA and BORNFRONTARUA entries are removed, then back and front
        // entries are created from the AruaDefine image ids that are above zero. m_UseBornAruaId
        // records the effect id, or 0 when none applies.
        if (isHideRoleImage()) {
            return;
        }
        ImageEffectDefine imageEffectDefine = Common.m_Configs.GetImageEffectByID(m_Role.roleAttr.ridePetImage);
        if (imageEffectDefine == null) {
            imageEffectDefine = Common.m_Configs.GetImageEffectByID(m_Role.roleAttr.imageId);
        }
        if (imageEffectDefine!=null && imageEffectDefine.bornEffectId>0 && m_UseBornAruaId == imageEffectDefine.bornEffectId && !reFresh)
        {
            return;
        }
        if (m_BornAruaEffectSpriteRender.enabled)
        {
            m_BornAruaEffectSpriteRender.SetActiveEx(false);
        }
        if (m_BornAruaEffectSpriteRender1.enabled)
        {
            m_BornAruaEffectSpriteRender1.SetActiveEx(false);
        }
        RoleShowImageInfo bornAruaImage = GetRoleShowImageByType(RoleImageType.BORNARUA);
        RoleShowImageInfo bornFrontAruaImage = GetRoleShowImageByType(RoleImageType.BORNFRONTARUA);
        if (bornAruaImage != null || bornFrontAruaImage != null)
        {
            if (bornAruaImage != null)
            {
                bornAruaImage.Clear();
                m_AllShowImageInfos.Remove(bornAruaImage);
            }
            if (bornFrontAruaImage != null)
            {
                bornFrontAruaImage.Clear();
                m_AllShowImageInfos.Remove(bornFrontAruaImage);
            }
        }
        if (imageEffectDefine!=null && imageEffectDefine.bornEffectId > 0){
            AruaDefine aruaDefine = Common.m_Configs.GetAruaByID(imageEffectDefine.bornEffectId);
            if (aruaDefine != null)
            {
                if (aruaDefine.imageId > 0)
                {
                    m_BornAruaEffectSpriteRender.SetActiveEx(true);
                    NewOneRoleShowImageInfo(m_BornAruaEffectSpriteRender, aruaDefine.imageId, true, RoleImageType.BORNARUA, DirEnum.DOWN, ActionEnum.ATTACK, false, m_BornAruaEffectSpriteRender.gameObject, false, null, null, ActionEnum.ATTACK, null, false, null);
                }
                if (aruaDefine.frontImageId > 0)
                {
                    m_BornAruaEffectSpriteRender1.SetActiveEx(true);
                    NewOneRoleShowImageInfo(m_BornAruaEffectSpriteRender1, aruaDefine.frontImageId, true, RoleImageType.BORNFRONTARUA, DirEnum.DOWN, ActionEnum.ATTACK, false, m_BornAruaEffectSpriteRender1.gameObject, false, null, null, ActionEnum.ATTACK, null, false, null);
                }
            }
            m_UseBornAruaId = imageEffectDefine.bornEffectId;
        }else{
            m_UseBornAruaId = 0;
        }
    }

    private AruaOrderMgr m_AruaOrderMgr;
    private AruaOrderMgr m_FrontAruaOrderMgr;

    /// <summary>
    /// Returns both particle aura objects to RoleAruaMgr and drops the references.
    /// </summary>
    private void ClearNewArua()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(gameObject, m_FrontAruaOrderMgr, true);
        m_FrontAruaOrderMgr = null;
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(gameObject, m_AruaOrderMgr, false);
        m_AruaOrderMgr = null;
    }

    /// <summary>
    /// 获得新光环 寻找替换
    /// </summary>
    /// <param name="id"></param>
    private void ChangeNewArua(int id, bool isFront) {
        // Takes a particle aura object from RoleAruaMgr for the front or back slot, puts it on the
        // Role layer under the sprite list so it hides along with the sprites, and reapplies the
        // sort orders. ChangeArua calls ClearNewArua before this, so the slot is already empty.
        if (!isFront)
        {
            m_AruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(gameObject, id, isFront);
            m_AruaOrderMgr.gameObject.SetLayer(EUnityLayer.Role);
            Common.SetParent(m_AruaOrderMgr.gameObject, m_AllSpriteList);
        }
        else {
            m_FrontAruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(gameObject, id, isFront);
            m_FrontAruaOrderMgr.gameObject.SetLayer(EUnityLayer.Role);
            Common.SetParent(m_FrontAruaOrderMgr.gameObject, m_AllSpriteList);
        }

        SetOrderLayer();
    }
    public GameObject m_Collider2DGo;

    /// <summary>
    /// 翅膀装饰显示
    /// </summary>
    public void ChangeWing(bool reFresh = false)
    {
        // Rebuilds the wing when useWingId changed or refresh is asked; hidden characters are
        // skipped without recording. The old WING entry is removed, and a new one is added only
        // when the wing config exists and has an image id above zero. The wing renderer stays
        // inactive otherwise.
        if (m_UseWingId == m_Role.roleAttr.useWingId && !reFresh)
        {
            return;
        }
        if (isHideRoleImage()) {
            return;
        }
        m_WingSpriteRender.gameObject.SetActive(false);
        RoleShowImageInfo wingRoleShowImageInfo = GetRoleShowImageByType(RoleImageType.WING);
        if (wingRoleShowImageInfo != null)
        {
            wingRoleShowImageInfo.Clear();
            m_AllShowImageInfos.Remove(wingRoleShowImageInfo);
        }
        if (m_Role.roleAttr.useWingId > 0)
        {
            WingDefine wingDefine = Common.m_Configs.GetWingByID(m_Role.roleAttr.useWingId);
            if(wingDefine!=null && wingDefine.imageId>0){
                m_WingSpriteRender.gameObject.SetActive(true);
                NewOneRoleShowImageInfo(m_WingSpriteRender, wingDefine.imageId, true, RoleImageType.WING, (DirEnum)m_Role.roleAttr.dir, ActionEnum.ATTACK, false, m_WingSpriteRender.gameObject, false, null, null, ActionEnum.ATTACK, null, false, null);
            }            
        }
        m_UseWingId = m_Role.roleAttr.useWingId;
    }

    private AruaOrderMgr m_ItemArua;
    private AruaOrderMgr m_FrontItemAruaMgr;

    private AruaOrderMgr m_ItemAruaA;
    private AruaOrderMgr m_FrontItemAruaMgrA;

    /// <summary>
    /// Returns both item aura objects to RoleAruaMgr and drops the references.
    /// </summary>
    private void ClearItemArua()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemArua(gameObject, m_FrontItemAruaMgr, true);
        m_FrontItemAruaMgr = null;
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemArua(gameObject, m_ItemArua, false);
        m_ItemArua = null;
    }

    /// <summary>
    /// Same as ClearItemArua, for the second item aura slot.
    /// </summary>
    private void ClearItemAruaA()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemAruaA(gameObject, m_FrontItemAruaMgrA, true);
        m_FrontItemAruaMgrA = null;
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemAruaA(gameObject, m_ItemAruaA, false);
        m_ItemAruaA = null;
    }
    /// <summary>
    /// 道具光环
    /// </summary>
    public void ChangeItemArua(bool reFresh = false)
    {
        // Rebuilds the item aura when itemAruaUseId changed or refresh is asked; hidden characters
        // are skipped. Old objects are released first, then back and front particle objects are
        // created for the config's particle ids above zero and parented under the sprite list. The
        // id is recorded even when the config is missing.
        if (m_UseItemAruaId == m_Role.roleAttr.itemAruaUseId && !reFresh)
        {
            return;
        }
        if (isHideRoleImage()) {
            return;
        }
        ClearItemArua();
        if (m_Role.roleAttr.itemAruaUseId > 0)
        {
            AruaDefine aruaDefine = Common.m_Configs.GetAruaByID(m_Role.roleAttr.itemAruaUseId);
            if (aruaDefine!=null)
            {
                if (aruaDefine.particleName > 0)
                {
                    m_ItemArua = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemArua(gameObject, aruaDefine.particleName, false);
                    m_ItemArua.gameObject.SetLayer(EUnityLayer.Role);
                    Common.SetParent(m_ItemArua.gameObject, m_AllSpriteList);
                }
                if (aruaDefine.frontparticleName > 0)
                {
                    m_FrontItemAruaMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemArua(gameObject, aruaDefine.frontparticleName, true);
                    m_FrontItemAruaMgr.gameObject.SetLayer(EUnityLayer.Role);
                    Common.SetParent(m_FrontItemAruaMgr.gameObject, m_AllSpriteList);
                }
                SetOrderLayer();
            }
        }
        m_UseItemAruaId = m_Role.roleAttr.itemAruaUseId;
    }

    /// <summary>
    /// 道具光环 - a
    /// </summary>
    public void ChangeItemAruaA(bool reFresh = false)
    {
        // Same as ChangeItemArua, for the second slot driven by itemAruaUseIdA, using the A
        // variants of the RoleAruaMgr calls.
        if (m_UseItemAruaIdA == m_Role.roleAttr.itemAruaUseIdA && !reFresh)
        {
            return;
        }
        if (isHideRoleImage()) {
            return;
        }
        ClearItemAruaA();
        if (m_Role.roleAttr.itemAruaUseIdA > 0)
        {
            AruaDefine aruaDefine = Common.m_Configs.GetAruaByID(m_Role.roleAttr.itemAruaUseIdA);
            if (aruaDefine != null)
            {
                if (aruaDefine.particleName > 0)
                {
                    m_ItemAruaA = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemAruaA(gameObject, aruaDefine.particleName, false);
                    m_ItemAruaA.gameObject.SetLayer(EUnityLayer.Role);
                    Common.SetParent(m_ItemAruaA.gameObject, m_AllSpriteList);
                }
                if (aruaDefine.frontparticleName > 0)
                {
                    m_FrontItemAruaMgrA = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemAruaA(gameObject, aruaDefine.frontparticleName, true);
                    m_FrontItemAruaMgrA.gameObject.SetLayer(EUnityLayer.Role);
                    Common.SetParent(m_FrontItemAruaMgrA.gameObject, m_AllSpriteList);
                }
                SetOrderLayer();
            }
        }
        m_UseItemAruaIdA = m_Role.roleAttr.itemAruaUseIdA;
    }

    public void ChangeArua(string layer = "Role", bool reFresh = false)
    {
        // Rebuilds the worn aura when useAruaId changed or refresh is asked; hidden characters are
        // skipped. Particle objects and ARUA or FRONTARUA entries are removed and both aura
        // renderers turned off. Then each config part whose id is above zero is created: the image
        // entries and the front and back particle objects. An id of zero leaves the aura empty.
        if (m_UseAruaId == m_Role.roleAttr.useAruaId && !reFresh)
        {
            return;
        }
        if (isHideRoleImage()) {
            return;
        }
        ClearNewArua();
        RoleShowImageInfo aruaImage = GetRoleShowImageByType(RoleImageType.ARUA);
        RoleShowImageInfo frontAruaImage = GetRoleShowImageByType(RoleImageType.FRONTARUA);
        if (aruaImage != null)
        {
            aruaImage.Clear();
            m_AllShowImageInfos.Remove(aruaImage);
        }
        if (frontAruaImage != null)
        {
            frontAruaImage.Clear();
            m_AllShowImageInfos.Remove(frontAruaImage);
        }
        m_AruaEffectSpriteRender.SetActiveEx(false);
        m_AruaEffectSpriteRender1.SetActiveEx(false);
        
        if (m_Role.roleAttr.useAruaId > 0)
        {
            AruaDefine aruaDefine = Common.m_Configs.GetAruaByID(m_Role.roleAttr.useAruaId);
            if (aruaDefine != null)
            {
                if(aruaDefine.imageId > 0){
                    m_AruaEffectSpriteRender.SetActiveEx(true);
                    NewOneRoleShowImageInfo(m_AruaEffectSpriteRender, aruaDefine.imageId, true, RoleImageType.ARUA, DirEnum.DOWN, ActionEnum.ATTACK, false, m_AruaEffectGo, false, null, null, ActionEnum.ATTACK, null, false, null);
                }
                if(aruaDefine.frontImageId>0){
                    m_AruaEffectSpriteRender1.SetActiveEx(true);
                    NewOneRoleShowImageInfo(m_AruaEffectSpriteRender1, aruaDefine.frontImageId, true, RoleImageType.FRONTARUA, DirEnum.DOWN, ActionEnum.ATTACK, false, m_AruaEffectGo1, false, null, null, ActionEnum.ATTACK, null, false, null);
                }
                if (aruaDefine.frontparticleName > 0) {
                    ChangeNewArua(aruaDefine.frontparticleName, true);
                }
                if (aruaDefine.particleName > 0)
                {
                    ChangeNewArua(aruaDefine.particleName, false);
                }
            }
        }
        m_UseAruaId = m_Role.roleAttr.useAruaId;
    }

    long m_useTileId;
    long m_useTrailId;
    long m_RoleImageId;
    long m_RoleRideImageId;
    /// <summary>
    /// The hide check comes before the id check, so a hidden character never records the trail id.
    /// A positive id shows the trail effect; zero or less hides it.
    /// </summary>
    public void ChangeTrail(bool reFresh = false) {
        if (isHideRoleImage()) {
            return;
        }
        if (m_useTrailId == m_Role.roleAttr.useTrailId && !reFresh) {
            return;
        }
        if (m_Role.roleAttr.useTrailId > 0)
        {
            Common.ShowRoleTrailEffect(gameObject, (int)m_Role.roleAttr.useTrailId);
        }
        else {
            Common.HideRoleTrailEffect(gameObject);
        }
        m_useTrailId = m_Role.roleAttr.useTrailId;
    }
    private long m_useLightEffectId;
    /// <summary>
    /// Rebuilds outline effects whenever the light effect id differs from the last applied one or
    /// refresh is asked. Both old effects are destroyed first. The config's effect is then attached
    /// to the body renderer and, while mounted, to the back renderer. Unlike the aura methods, this
    /// does not check isHideRoleImage.
    /// </summary>
    public void ChangeLightEffect(bool reFresh = false)
    {
        if (m_useLightEffectId == m_Role.roleAttr.lightEffectId && !reFresh)
        {
            return;
        }
        if (m_BattleEffectObjectRole != null)
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRole);
            m_BattleEffectObjectRole = null;
        }
        if (m_BattleEffectObjectRide != null)
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRide);
            m_BattleEffectObjectRide = null;
        }
        if (m_Role.roleAttr.lightEffectId > 0)
        {
            LightEffectDefine lightEffectDefine = Common.m_Configs.GetLightEffectByID(m_Role.roleAttr.lightEffectId);
            if (lightEffectDefine != null)
            {
                if (m_RideRoleSpriteRender != null)
                {
                    m_BattleEffectObjectRole = SingletonMono<BattleEffectMgr>.Instance.ShowBattleEffect<OutLineAuraEffect>(lightEffectDefine.stringName, Vector3.zero, -1, m_RideRoleSpriteRender.transform, EUnityLayer.Role, new OutLineAuraEffectParam(BattleEffectMgr.OutLineAuraEffectParam));
                }
                if (m_Role.roleAttr.ridePetImage > 0 && m_RideBackSpriteRender != null)
                {
                    m_BattleEffectObjectRide = SingletonMono<BattleEffectMgr>.Instance.ShowBattleEffect<OutLineAuraEffect>(lightEffectDefine.stringName, Vector3.zero, -1, m_RideBackSpriteRender.transform, EUnityLayer.Role, new OutLineAuraEffectParam(BattleEffectMgr.OutLineAuraEffectParam));
                }
            }
        }
        else
        {
            if (m_BattleEffectObjectRole != null)
            {
                SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRole);
                m_BattleEffectObjectRole = null;
            }
            if (m_BattleEffectObjectRide != null)
            {
                SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRide);
                m_BattleEffectObjectRide = null;
            }
        }
        m_useLightEffectId = m_Role.roleAttr.lightEffectId;
    }

    /// <summary>
    /// Offsets from the tile config for animated tiles, added when ShowRoleTextNew places the tile.
    /// They are zero for name-based tiles.
    /// </summary>
    private float m_roleTileOffsetX;
    private float m_roleTileOffsetY;
    private RoleTileEffect m_roleTile;
    private GameObject m_roleNewTile;
    private Scheduler sliceChatScheduler;
    private float m_newTileAddY;

    /// <summary>
    /// Tile above the head. Hidden characters and unchanged ids return early unless refresh is set.
    /// With the local NoTile option at 1, any tile is removed and the method returns before
    /// recording the id. A config with animaId above zero shows an effect tile under m_Tile using
    /// the config offsets; otherwise a non-empty animaName takes a pooled tile from RoleTileMgr. A
    /// missing config leaves the current tile as it is.
    /// </summary>
    public void ChangeTile(bool reFresh = false)
    {
        if (isHideRoleImage()) {
            return;
        }
        if (m_useTileId == m_Role.roleAttr.useTileId && !reFresh)
        {
            return;
        }

        if(LocalStore.GetIntValue(LocalName.NoTile) == 1){
            if (m_roleTile != null)
            {
                SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_roleTile);
                m_roleTile = null;
            }
            if (m_roleNewTile != null)
            {
                SingletonTemplate<RoleTileMgr>.Instance.ClearNewTile(gameObject, m_roleNewTile);
                m_roleNewTile = null;
            }
            return;
        }
        else{
            if (m_Role.roleAttr.useTileId > 0)
            {
                TileDefine tileDefine = Common.m_Configs.GetTileByID(m_Role.roleAttr.useTileId);
                if (tileDefine != null)
                {
                    if (tileDefine.animaId > 0)
                    {
                        m_roleTileOffsetX = tileDefine.offsetX;
                        m_roleTileOffsetY = tileDefine.offsetY;
                        if (m_roleTile != null)
                        {
                            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_roleTile);
                            m_roleTile = null;
                        }
                        if (m_roleNewTile != null)
                        {
                            SingletonTemplate<RoleTileMgr>.Instance.ClearNewTile(gameObject, m_roleNewTile);
                            m_roleNewTile = null;
                        }
                        m_roleTile = SingletonMono<BattleEffectMgr>.Instance.ShowRoleTile("RoleTile_" + tileDefine.animaId, Vector3.zero, -1, m_Tile.transform, EUnityLayer.Role);
                    }
                    else if (!string.IsNullOrEmpty(tileDefine.animaName))
                    {
                        m_roleTileOffsetX = 0;
                        m_roleTileOffsetY = 0;
                        if (m_roleTile != null)
                        {
                            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_roleTile);
                            m_roleTile = null;
                        }
                        m_roleNewTile = SingletonTemplate<RoleTileMgr>.Instance.InitNewTile(gameObject, tileDefine.animaName, m_Role.roleAttr.rid);
                    }
                    // The new tile changes what the static picture layout must place, so that
                    // layout runs again.
                    m_refreshPos = true;
                }
            }
            else
            {
                m_roleTileOffsetX = 0;
                m_roleTileOffsetY = 0;
                if (m_roleTile != null)
                {
                    SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_roleTile);
                    m_roleTile = null;
                }
                if (m_roleNewTile != null)
                {
                    SingletonTemplate<RoleTileMgr>.Instance.ClearNewTile(gameObject, m_roleNewTile);
                    m_roleNewTile = null;
                }
            }
        }
        m_useTileId = m_Role.roleAttr.useTileId;
    }

    public bool ChangeTeam(bool fouce = false)
    {
        // Returns true only when the main role itself has no team anymore, after clearing its team
        // info. A teamIndex of zero or less, or fouce, resets m_LastTeamPos; fouce also re-picks
        // the follow target at once.
        if (m_Role.roleAttr.teamIndex <= 0 || fouce)
        {
            m_LastTeamPos = 0;
            if (m_Role.roleAttr.teamIndex <= 0 && Singleton<Role>.Instance.roleAttr.rid == m_Role.roleAttr.rid)//主角点击自己退出队伍
            {
                m_TeamLogic.CleanTeamInfo();
                return true;
            }
        }
        if (fouce)
        {
            CheckFollowRole();
        }
        return false;
    }

    /// <summary>
    /// Last values used to build the name and status UI. GetRoleName and ChangeShowStatus compare
    /// roleAttr against them.
    /// </summary>
    private int m_teamStatus;
    private int m_status;
    private bool m_isAfk;
    private bool m_isNavigate;
    private int m_roleType;
    private long m_npcExtraType;
    private bool m_isPetNpc;
    private int m_guildId; 
    private int m_trans;
    private int m_level;
    public void ChangeLevel()
    {
        // On a level change, a one-shot effect entry plays on the back effect renderer. It is
        // created with isOverDelete, so ShowImageImpl's callback removes it when it reports done.
        // Init caches the starting level, so no effect plays for it.
        if (m_level == m_Role.roleAttr.level)
        {
            return;
        }
        NewOneRoleShowImageInfo(m_BackEffectSpriteRender, 160005, false, RoleImageType.NORMAL, DirEnum.DOWN, ActionEnum.ATTACK, true, m_BackEffectGo, false, null, null, ActionEnum.MIN, null, false, null);
        m_level = (int)m_Role.roleAttr.level;

    }

    private int m_Action;
    public void ChangeAction(bool mustReapt = false, bool mustChange = false)
    {
        // Applies roleAttr.action to the body and mount entries unless it is unchanged; mustChange
        // forces it. With no body entry, nothing is recorded, so the next call retries. mustChange
        // is passed only to the body entry.
        if (m_Action == m_Role.roleAttr.action && !mustChange)
        {
            return;
        }
        RoleShowImageInfo roleShowImageInfo = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShowImageInfo = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShowImageInfo == null) {
            return;
        }



        ActionEnum action = (ActionEnum)m_Role.roleAttr.action;
        // DAMAGE, DEFENSE, SIT, DEAD and MIN play once, and SAD plays once only while mounted,
        // because && binds tighter than ||. Every other action loops, and mustReapt forces
        // looping.
        if (action == ActionEnum.DAMAGE || action == ActionEnum.DEFENSE
                            || action == ActionEnum.SIT || action == ActionEnum.DEAD
                            || action == ActionEnum.MIN || action == ActionEnum.SAD && rideShowImageInfo != null)
        {
            m_Role.isRepeat = false;
        }
        else
        {
            m_Role.isRepeat = true;
        }
        if (mustReapt)
        {
            m_Role.isRepeat = true;
        }
        roleShowImageInfo.m_IsRepeat = m_Role.isRepeat;
        roleShowImageInfo.ChangeAction((ActionEnum)m_Role.roleAttr.action, mustChange);
        if (rideShowImageInfo != null)
        {
            rideShowImageInfo.m_IsRepeat = m_Role.isRepeat;
            rideShowImageInfo.ChangeAction((ActionEnum)m_Role.roleAttr.action, false);
        }
        m_Action = (int)m_Role.roleAttr.action;
		// A new action can change the wing's WALK tuning, so the wing offset is measured again.
		resetWingPos();
    }

    /// <summary>
    /// Asks the next frame to redo the static picture layout in LoadCharMap. It is set whenever UI
    /// objects are added or shown again, and cleared by LoadCharMap.
    /// </summary>
    private bool m_refreshPos = false;

    private string m_name;
    private string m_npcName;
    public int sortIndex;
    private void GetRoleName(bool alsoChange)
    {
        // Player names go back to the pool when the local ShowName setting is 0.
        if (LocalStore.GetIntValue(LocalName.ShowName) == 0 && m_Role.roleAttr.roleType == (int)RoleType.ROLE)
        {
            if (m_newNameGo != null)
            {
                SingletonMono<RoleUIMgr>.Instance.recycleRoleName(gameObject, m_newNameGo);
                m_newNameGo = null;
            }
            return;
        }

        // Nothing is rebuilt unless trans, level, guild, role type, NPC extra type or pet flag
        // changed, or alsoChange is set. After that, a player whose name text is unchanged, and an
        // NPC whose stored name equals m_npcName, also return early.
        if (m_trans == m_Role.roleAttr.trans &&
        m_level == m_Role.roleAttr.level &&
        m_guildId == m_Role.roleAttr.guildId &&
        m_roleType == m_Role.roleAttr.roleType &&
        m_npcExtraType == m_Role.roleAttr.npcExtraType &&
        m_isPetNpc == m_Role.roleAttr.isPetNpc &&
        !alsoChange)
        {
            return;
        }
        if (m_Role.roleAttr.roleType == (int)RoleType.ROLE && alsoChange == false)
        {
            if (m_name == m_Role.roleAttr.name)
            {
                return;
            }
        }
        else if (m_Role.roleAttr.roleType == (int)RoleType.NPC && m_name == m_npcName)
        {
            return;
        }

        
        m_trans = (int)m_Role.roleAttr.trans;
        m_level = (int)m_Role.roleAttr.level;
        m_guildId = (int)m_Role.roleAttr.guildId;
        m_roleType = (int)m_Role.roleAttr.roleType;

        m_npcExtraType = m_Role.roleAttr.npcExtraType;
        m_isPetNpc = m_Role.roleAttr.isPetNpc;

        string name = String.Empty;
        if (m_Role.roleAttr.roleType == (int)RoleType.NPC)
        {
            
            // Pet NPCs use m_npcName when set, otherwise the pet name of the monster in headId.
            // Extra-type NPCs use m_npcName as is. Plain NPCs prefer NpcLogic's name, then
            // m_npcName, then a fixed placeholder. Pet and plain NPC names are wrapped in a colour
            // tag.
            if (m_Role.roleAttr.isPetNpc)
            {
                if(!string.IsNullOrEmpty(m_npcName)){
                    name = string.Format("<color=#fff000>{0}</color>", m_npcName);
                }else if (m_Role.roleAttr.headId > 0)
                {
                    MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(m_Role.roleAttr.headId);
                    if (monsterDefine != null)
                    {
                        name = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterDefine.ID);
                    }
                }
            }
            else if (m_Role.roleAttr.npcExtraType > 0)
            {
                name = m_npcName;
            }
            else
            {
                string npcName = Singleton<NpcLogic>.Instance.GetNpcName((int)m_Role.roleAttr.rid);
                if (string.IsNullOrEmpty(npcName)) {
                    npcName = m_npcName;
				}
                name = string.Format("<color=#fff000>{0}</color>", !string.IsNullOrEmpty(npcName) ? npcName : "未知NPC");
            }
            m_name = m_npcName;
        }
        else if (m_Role.roleAttr.roleType == (int)RoleType.ROLE)
        {
            // A player in a guild gets the guild on its own line above the name: guild "G" and
            // name "N" give "<G>\nN".
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();



            string stringName= string.Format("{0}", m_Role.roleAttr.name);
            
            string guildName = string.Empty;
            if (m_Role.roleAttr.guildId > 0)
            {
                guildName = string.Format("<{0}>\n", m_Role.roleAttr.guildName);
            }
            sBuilder.Append(guildName);
            sBuilder.Append(stringName);
            name = sBuilder.ToString();
        }
        // Pooled name objects are only requested while the object is active. The new one is parked
        // at (9999, 9999) until LoadCharMap, setRoleNamePos or ShowRoleTextNew places it.
        if (gameObject != null && gameObject.activeSelf)
        {
            bool notUseNpcIcon = m_Role.roleAttr.roleType != (int)RoleType.ROLE && !m_notUseNpcNameSHow;
            m_newNameGo = SingletonMono<RoleUIMgr>.Instance.InitName(gameObject, m_Role.roleAttr.rid, name, m_trans, notUseNpcIcon,out m_isNewNpcName);
            SingletonMono<RoleUIMgr>.Instance.setNamePosByNpc(m_newNameGo, new Vector2(9999, 9999));
        }
        m_name = m_Role.roleAttr.name;
    }

    private void ChangeName()
    {
        ChangeShowName();
    }

    public void RefreshPos(bool isClientMove = true)
    {
        // A warping non-main character is snapped to nowPos. Otherwise a new path is planned to
        // targetPos, either as a Local move, which the main role reports to the server, or as a
        // Server move, which team members that are not warping ignore.
        if(!m_Role.isMainRole && m_Role.roleAttr.isWarp){
            InitRolePos();
            m_Role.roleAttr.isWarp = false;
        }else{
            m_isMoveing = false;
            if (isClientMove)
            {
                MoveTo(ERoleMoveMode.Local);
            }
            else
            {
                MoveTo(ERoleMoveMode.Server);
            }
        }
    }

    public void RefreshRole(bool isClientMove = true)
    {
        // Applies a fresh roleAttr. Position comes first, so a warp snaps before anything is
        // redrawn; then each visual part is updated, and each Change* call does nothing when its
        // part is unchanged.
        RefreshPos(isClientMove);
        ChangeDir();
        ChangeAction();
        ChangeName();
        ChangeImage();
        ChangeTeam();
        ChangeLevel();
        ChangeShowStatus();
        ChangeArua();
        ChangeItemArua();
        ChangeItemAruaA();
        changeBornArua();
        ChangeTile();
        ChangeTrail();
        ChangeLightEffect();
        ChangeAfk();
        ChangeWing();
    }

    public void ResetRoleImageIdData(){
        // Zeroing the cache makes the next ChangeImage go past its first comparison unless both
        // image ids are also 0.
        m_RoleImageId = 0;
		m_RoleRideImageId = 0;
	}

    public void ChangeImage()
    {
        // Switches body or mount pictures when imageId or ridePetImage differs from the last
        // applied pair. Hidden characters are skipped. Sprites are hidden and cleared first and
        // reappear once the new entries finish loading.
        if (isHideRoleImage()) {
            return;
        }
        if (m_RoleImageId == m_Role.roleAttr.imageId && m_RoleRideImageId == m_Role.roleAttr.ridePetImage)
        {
            return;
        }
        SetAllSpriteActive(false);
        m_isShowAll = false;
        m_RoleImageId = m_Role.roleAttr.imageId;
        m_RoleRideImageId = m_Role.roleAttr.ridePetImage;

        m_RideFrontSpriteRender.sprite = null;
        m_RideBackSpriteRender.sprite = null;
        m_RideRoleSpriteRender.sprite = null;

        RoleShowImageInfo roleShowImageInfo = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShowImageInfo = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShowImageInfo == null)
        {
            return;
        }

        bool havaRide = m_Role.roleAttr.ridePetImage > 0;
        bool curHavaRide = rideShowImageInfo != null;
        long beforeRidingId = 0;//骑乘前的image id

        // With the same riding state before and after, only image ids change. The mount entry
        // takes ridePetImage and the RIDE entry takes the rider's special image for the new ride
        // config.
        if (havaRide == curHavaRide)//切换状态类似只切换角色image
        {
            if (havaRide && rideShowImageInfo.m_ImageId == m_Role.roleAttr.ridePetImage)
            {
                return;
            }
            if (!havaRide && roleShowImageInfo.m_ImageId == m_Role.roleAttr.imageId)
            {
                return;
            }

            if (havaRide)//坐骑image切换外形
            {
                RideDefine rideDefine = GetRidData((int)m_Role.roleAttr.ridePetImage);
                // A ride config that is missing or has ID 0 stops the switch after the sprites
                // were hidden.
                if (rideDefine == null || rideDefine.ID == 0)
                {
                    return;
                }

                beforeRidingId = RoleLogic.GetSpecilRideImage(m_Role.roleAttr.imageId,rideDefine);

                roleShowImageInfo.ChangeImage(m_Role.roleAttr.ridePetImage);
                rideShowImageInfo.ChangeRideAction((ActionEnum)rideDefine.rideType.type);

                rideShowImageInfo.ChangeImage(beforeRidingId);
               
                if (!m_RideFrontImageGo.activeSelf)
                {
                    m_RideFrontImageGo.SetActive(true);
                }
            }
            else//角色image切换外形
            {
                roleShowImageInfo.ChangeImage(m_Role.roleAttr.imageId);
                if (m_RideFrontImageGo.activeSelf)
                {
                    m_RideFrontImageGo.SetActive(false);
                }
            }
        }
        else
        {
            // Mounting adds a RIDE entry for the rider's special image and turns the ROLE entry
            // into the mount, linked to that rider.
            if (havaRide)//角色上坐骑
            {
                RideDefine rideDefine = GetRidData((int)m_Role.roleAttr.ridePetImage);
                if (rideDefine == null || rideDefine.ID == 0)
                {
                    return;
                }

                beforeRidingId = RoleLogic.GetSpecilRideImage(m_Role.roleAttr.imageId, rideDefine);

                RoleShowImageInfo rideRoleShow = NewOneRoleShowImageInfo(m_RideBackSpriteRender, beforeRidingId, true, RoleImageType.RIDE, (DirEnum)m_Role.roleAttr.dir, (ActionEnum)rideDefine.rideType.type, false, m_RideRoleImageGo, false, m_RideFrontSpriteRender, m_RideBackSpriteRender, (ActionEnum)rideDefine.rideType.type, null, false, null, m_Role.roleAttr.ridePetImage);
                roleShowImageInfo.m_IsMainRole = false;
                roleShowImageInfo.m_IsBaseRidePet = true;
                roleShowImageInfo.m_RideRoleShow = rideRoleShow;        
                
                roleShowImageInfo.ChangeImage(m_Role.roleAttr.ridePetImage);

                if (!m_RideFrontImageGo.activeSelf)
                {
                    m_RideFrontImageGo.SetActive(true);
                }
            }
            else//角色下坐骑
            {                
                // Dismounting removes the RIDE entry and unlinks it, restores the body image, and
                // turns mask interaction off.
                rideShowImageInfo.Clear();
                m_AllShowImageInfos.Remove(rideShowImageInfo);
                roleShowImageInfo.m_RideRoleShow = null;
                roleShowImageInfo.m_IsMainRole = true;
                roleShowImageInfo.m_IsBaseRidePet = false;
                
                roleShowImageInfo.ChangeImage(m_Role.roleAttr.imageId);
                roleShowImageInfo.m_SpriteRenderer.maskInteraction = 0;

                if (m_RideFrontImageGo.activeSelf)
                {
                    m_RideFrontImageGo.SetActive(false);
                }
            }
        }
        // New pictures have new sizes, so the head UI offsets are measured again.
        resetHeadPos();
    }


    public bool ChangePos(Vector3 _pos)
    {
        // Click-to-move: the target tile comes from _pos truncated toward zero, so 12.7 becomes
        // 12. Any navigation is cancelled and its tween killed without completion.
        m_Role.roleAttr.targetPos.x = (int)_pos.x;
        m_Role.roleAttr.targetPos.y = (int)_pos.y;
        if (m_Role.isNavigate)
        {
            CanCleNavigate(false);
            if (m_MoveTweener != null)
            {
                m_MoveTweener.Kill(false);
                m_MoveTweener = null;
            }
        }

        // If the character has stepped since its last tile change and no transfer is running,
        // standing on a warp point sends the warp request and stops the walk instead of moving.
        if (m_LastPos != m_curPos && !Singleton<Role>.Instance.isTransfering)
        {
            if (Singleton<MapMgr>.Instance.CheckWarpPoint((int)m_Role.roleAttr.map, (int)m_curPos.x, (int)m_curPos.y))
            {
                UnityEngine.Debug.Log("踩到传送点传送");
                Singleton<Role>.Instance.isTransfering = true;
                CancleMove(false);
                ClientSendProtocolMsg.SendRoleWarp((int)m_Role.roleAttr.map, (int)m_curPos.x, (int)m_curPos.y);
                return false;
            }
        }

        return MoveTo(ERoleMoveMode.Local);
    }
    /// <summary>
    /// 释放掉寻路，但是保持传送点设置
    /// </summary>
    public void CanCleNavigate(bool noChangeRoleStatus = false)
    {
        // Delegates to DeleteNavigateTitle, which empties the waypoints, closes the navigate
        // screen and clears m_WarpMoveFlag.
        DeleteNavigateTitle(noChangeRoleStatus);
    }

    public void UnLoad()
    {
        // Returns the component to a blank state before reuse. It clears every image entry and
        // sprite, kills the walk tween, destroys outline and tile effects, recycles pooled UI and
        // aura objects, hides the trail, and zeroes the applied-id caches so the next Init
        // rebuilds everything. m_IsInit is cleared last, so Update stops driving this character.
        m_notUseNpcNameSHow = false;
        m_allSprActive = false;
        m_npcName = "";
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            m_AllShowImageInfos[i].Clear();
        }
        m_AllShowImageInfos.Clear();
        m_FollowRole = null;
        m_TargetMovePos.Clear();
        m_RideBackSpriteRender.sprite = null;
        m_RideRoleSpriteRender.sprite = null;
        m_RideFrontSpriteRender.sprite = null;
        m_offLineSpriteRender.SetActiveEx(false);
        m_isAfk = false;
        m_UseAruaId = 0;
        m_UseItemAruaId = 0;
        m_UseItemAruaIdA = 0;
        m_UseWingId = 0;
        m_useTileId = 0;
        m_UseBornAruaId = 0;
        m_UseBornSelfEffectId = 0;

        if (m_MoveTweener != null)
        {
            m_MoveTweener.Kill(false);
            m_MoveTweener = null;
        }
        SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRole);
        m_BattleEffectObjectRole = null;
        SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_BattleEffectObjectRide);
        m_BattleEffectObjectRide = null;
        if (m_roleTile != null)
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_roleTile);
            m_roleTile = null;
        }
        m_isInitPos = false;
        recycleRoleUI();
        m_taskEffect = Effect.NONE;
        resetHeadPos();
        //清除元素拖尾
        Common.HideRoleTrailEffect(gameObject);
        m_IsInit = false;
    }

    public void resetHeadPos()
    {
        // Forces ShowRoleTextNew to measure the status and tile heights again on its next
        // successful pass.
        m_statusY = 999;
        m_tileY = 999;        
    }

    public void resetWingPos()
    {
        // Forces the wing anchor to be measured again on the next successful pass.
        m_WingX = 999;
        m_WingY = 999;
    }

    public bool isRoleMoving()
    {
        return m_isMoveing;
    }

    public void CancleMove(bool battleCancle = false, bool battleLoopCancel = false)
    {
        //问题被挡住移动到别的地方去了
        transform.DOKill();
        // Stops any walk at once: the tween is killed without completion, queued and pending paths
        // are dropped, and the action becomes STAND.
        m_TargetMovePos.Clear();
        m_isMoveing = false;
        m_MovePath = null;
        m_Role.roleAttr.action = (int)ActionEnum.STAND;
        if (m_Role.isMainRole)
        {
            // `&` on bools evaluates every operand but gives the same result as `&&`. The server
            // is told the current tile when a battle cancels a walk that is neither navigating nor
            // auto-encountering, or whenever battleLoopCancel is set.
            if ((!m_Role.isNavigate & battleCancle & !m_Role.roleAttr.autoEncountFlag) || battleLoopCancel)
            {
                //同步到服务器当前点
                m_Role.roleAttr.targetPos.x = m_Role.roleAttr.nowPos.x;
                m_Role.roleAttr.targetPos.y = m_Role.roleAttr.nowPos.y;

                m_curPos.x = m_Role.roleAttr.nowPos.x;
                m_curPos.y = m_Role.roleAttr.nowPos.y;

                List<SprotoType.Role_RoleWalk.request.WalkPos> walkPos = new List<SprotoType.Role_RoleWalk.request.WalkPos>();
                SprotoType.Role_RoleWalk.request.WalkPos w = new SprotoType.Role_RoleWalk.request.WalkPos();
                w.x = m_Role.roleAttr.nowPos.x;
                w.y = m_Role.roleAttr.nowPos.y;
                w.z = 0;
                walkPos.Add(w);
                ClientSendProtocolMsg.SendRoleWalk(m_Role.roleAttr.map, walkPos, m_Role.roleAttr.dir);
            }
        }
        // The character snaps to nowPos, then the STAND action is applied to the entries.
        InitRolePos();
        ChangeAction();
    }
    private GameObject m_newNameGo;
    private GameObject m_roleUILeaderGo;
    private GameObject m_roleUIRoleStatusGo;
    /// <summary>
    /// Set by resetInitPosFlg; OnDisable and UnLoad clear it.
    /// </summary>
    private bool m_isInitPos;
    /// <summary>
    /// Whether the sprite list has been revealed for the current images. ChangeImage clears it, so
    /// the list stays hidden until every new entry has loaded.
    /// </summary>
    private bool m_isShowAll;
    private bool m_isNewNpcName;
    /// <summary>
    /// NPC task icon state last applied, so the icon UI changes only when the state does.
    /// </summary>
    private Effect m_taskEffect;
    public SortingGroup m_SortingGroup;
    /// <summary>
    /// 支持所有NPC类型
    /// </summary>
    private void RefreshTaskIcon()
    {
        // Runs every frame for NPCs only. The finish icons come first: the first held task whose
        // end NPC is this one picks between them, by finished status or by its finish condition
        // being met.
        if (m_IsInit == false || m_Role.roleAttr.roleType != (int)RoleType.NPC)
        {
            return;
        }
        Effect tstatus = Effect.NONE;

        // 完成叹号
        foreach (var item in Singleton<Role>.Instance.taskInfos)
        {
            TaskDefine taskDefine = Common.m_Configs.GetTaskByID(item.Key);
            if (taskDefine != null && taskDefine.endNpc == m_Role.roleAttr.rid)
            {
                if (item.Value.taskStatus == (int)TaskStatus.FINISH || Singleton<TaskLogic>.Instance.CheckTaskFinishCondition((int)item.Key))
                    tstatus = Effect.TASK_FINISH_YES;
                else
                    tstatus = Effect.TASK_FINISH_NO;
                break;
            }
        }

        // 接取叹号
        if (tstatus == Effect.NONE)
        {
            NpcDefine npcDefine = Common.m_Configs.GetNpcByID(m_Role.roleAttr.rid);
            if (npcDefine != null && npcDefine.beginTask != null && npcDefine.beginTask.Count > 0)
            {
                foreach (var item in npcDefine.beginTask)
                {
                    bool finished = false;
                    var taskGroup = Singleton<TaskLogic>.Instance.GetTaskGroup(item.taskId);
                    if (Singleton<Role>.Instance.roleAttr.finishTasks != null)
                    {
                        foreach (long t in Singleton<Role>.Instance.roleAttr.finishTasks)
                        {
                            if (taskGroup == t)
                            {
                                finished = true;
                                break;
                            }
                        }
                    }
                    foreach (var task in Singleton<Role>.Instance.taskInfos)
                    {
                        if (taskGroup == Singleton<TaskLogic>.Instance.GetTaskGroup(task.Value.taskId) && task.Value.taskStatus != (int)TaskStatus.WAIT)
                        {
                            finished = true;
                            break;
                        }
                    }
                    if (!finished)
                    {
                        if (Singleton<TaskLogic>.Instance.CheckTaskAcceptCondition(item.taskId))
                            tstatus = Effect.TASK_ACCEPT_YES;
                        else
                            tstatus = Effect.TASK_ACCEPT_NO;
                        break;
                    }
                }
            }
        }

        // The icon UI is touched only when the computed state changes, even though the state is
        // recomputed every frame.
        if (m_taskEffect == tstatus)
            return;

        string taskIcon;
        if (tstatus == Effect.TASK_ACCEPT_YES)
            taskIcon = "anima_gantanhao1";
        else if (tstatus == Effect.TASK_ACCEPT_NO)
            taskIcon = "anima_gantanhao2";
        else if (tstatus == Effect.TASK_FINISH_YES)
            taskIcon = "anima_wenhao1";
        else if (tstatus == Effect.TASK_FINISH_NO)
            taskIcon = "anima_wenhao2";
        else
            taskIcon = "";
        // The task icon uses the same status object that ChangeShowStatus manages, so whichever
        // ran last decides its sprite. With no icon, the object goes back to the pool.
        if (taskIcon != "")
        {
            if (gameObject != null && gameObject.activeSelf)
            {
                if (m_roleUIRoleStatusGo == null)
                {
                    m_roleUIRoleStatusGo = SingletonMono<RoleUIMgr>.Instance.InitRoleStatus(gameObject, m_Role.roleAttr.rid);
                } else {
                    m_roleUIRoleStatusGo.SetActive(true);
                }
                SingletonMono<RoleUIMgr>.Instance.setNpcStatusSprite(m_roleUIRoleStatusGo, taskIcon);
                SingletonMono<RoleUIMgr>.Instance.setRoleStatusPosByVec(m_roleUIRoleStatusGo, new Vector2(9999, 9999));
                m_refreshPos = true;
            }
        }
        else
        {
            SingletonMono<RoleUIMgr>.Instance.recycleRoleStatus(gameObject, m_roleUIRoleStatusGo);
            m_roleUIRoleStatusGo = null;
        }
        m_taskEffect = tstatus;
    }

    public void ShowChatTip(ChatMsgInfo chatMsgInfo)
    {
    }
    public void ShowNewChatTip(string str)
    {
        // Shows str in a pooled chat bubble at the tile anchor and hides it after two seconds;
        // empty or null text is ignored. The bubble timer is stored in sliceChatScheduler, the
        // same field NewPlaySliceChat uses, so a later call of either replaces the stored
        // reference.
        if (!string.IsNullOrEmpty(str))
        {
            if (sliceChatScheduler != null)
            {
                sliceChatScheduler.StartScheduler();
            }
            m_chatGo = SingletonMono<RoleUIMgr>.Instance.initGameChat(gameObject, str);
            m_chatGo.transform.position = m_Tile.transform.position ;
            sliceChatScheduler = Scheduler.DaleyScheduler(2, () =>
            {
                if(m_chatGo != null){
                    m_chatGo.SetActive(false);
                }
            });
        }
    }

    private void HideChatTip()
    {

    }

    public IEnumerator BeginDigNavigate(List<taskNavigate> navigateInfo, int id, long digTreasureNpcId)
    {
        // Coroutine that starts a dig route; a positive id replaces the stored dig id. A null
        // navigateInfo reuses the waypoints already stored. Either way the navigate screen opens.
        m_IsDig = true;
        if (id > 0)
        {
            m_DigId = id;
        }

        if (navigateInfo != null)
        {
            m_Navigate = navigateInfo;
            m_NavigateNpcId = digTreasureNpcId;
            // If the first waypoint is on another map or farther than m_SearchBorder tiles in a
            // straight line (25 tiles against a border of 20, for example), leading waypoints that
            // are warp points are dropped while more than one remains. The server is then asked to
            // move the character to the new first waypoint. Otherwise the first waypoint is walked
            // locally.
            if (navigateInfo[0].map != m_Role.roleAttr.map || Vector3.Distance(new Vector3(navigateInfo[0].x, navigateInfo[0].y), new Vector3(m_Role.roleAttr.nowPos.x, m_Role.roleAttr.nowPos.y)) > m_SearchBorder)
            {
                while (Singleton<MapMgr>.Instance.CheckWarpPoint(navigateInfo[0].map, navigateInfo[0].x, navigateInfo[0].y) && m_Navigate.Count != 1)
                {
                    m_Navigate.RemoveAt(0);
                }
                ClientSendProtocolMsg.SendRoleDigTreasure(id, navigateInfo[0].map, navigateInfo[0].x, navigateInfo[0].y);
                m_Navigate.RemoveAt(0);
                AddNavigateTitle(id);
                yield break;
			}
		}
        m_Role.roleAttr.targetPos.x = m_Navigate[0].x;
        m_Role.roleAttr.targetPos.y = m_Navigate[0].y;
        m_Navigate.RemoveAt(0);
        MoveTo(ERoleMoveMode.Local);
        AddNavigateTitle(id);
    }

    #region 自动寻路显示
    public IEnumerator BeginNavigate(List<taskNavigate> navigateInfo, long taskId, long navigateNpcId)
    {
        // Coroutine that starts a task route; a positive taskId replaces the stored task id. A
        // first waypoint on another map, or marked fly, is sent to the server; otherwise it is
        // walked locally. A null navigateInfo reuses the waypoints already stored.
        m_IsDig = false;
        //设置当前任务需要寻路地图中的ID
        if (taskId > 0)
        {            
            m_NavigateTaskId = taskId;
        }
        if (navigateInfo != null)
        {
            m_Navigate = navigateInfo;
            m_NavigateNpcId = navigateNpcId;
            if (navigateInfo[0].map != m_Role.roleAttr.map || navigateInfo[0].fly)
            {
                UnityEngine.Debug.Log("SendTaskRequestNavigate !");
                ClientSendProtocolMsg.SendTaskRequestNavigate(taskId, navigateInfo[0].map, navigateInfo[0].x, navigateInfo[0].y);
                m_Navigate.RemoveAt(0);
                AddNavigateTitle(taskId);
                yield break;
            }
        }

        m_Role.roleAttr.targetPos.x = m_Navigate[0].x;
        m_Role.roleAttr.targetPos.y = m_Navigate[0].y;
        m_Navigate.RemoveAt(0);
        MoveTo(ERoleMoveMode.Local);
        AddNavigateTitle(taskId);
    }

    private GameObject m_chatGo;

	public void AddNavigateTitle(long taskId = 0)
    {
        // Flags the Role as navigating, which makes ContinueNavigat resume the route after each
        // leg, and opens the navigate screen.
        m_Role.isNavigate = true;
        SingletonMono<GameUIManager>.Instance.OpenUI<UINavigateScreen>();
    }

    public void DeleteNavigateTitle(bool noChangeRoleStatus = false)
    {
        // Ends navigation. It empties the waypoint list, clears isNavigate unless
        // noChangeRoleStatus is set, forgets the target NPC and the warp flag, and closes the
        // navigate screen if it is open.
        if (m_Navigate != null)
        {
            m_Navigate.Clear();
        }
        if (!noChangeRoleStatus)
        {
            m_Role.isNavigate = false;
        }
        m_NavigateNpcId = 0;
        m_WarpMoveFlag = false;
        if (SingletonMono<GameUIManager>.Instance.GetUI<UINavigateScreen>() != null)
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<UINavigateScreen>();
        }
    }
    #endregion
    
    public void ChangeShowName(bool alsoChange = false)
    {
        GetRoleName(alsoChange);
    }
    public void ChangeAfk(bool mustChange = false)
    {
        // Shows the offline marker to match roleAttr.isAfk, but only on maps listed in
        // DataManager.m_levelMapList. On other maps the state is not recorded, so the next call
        // tries again.
        if (!mustChange && m_isAfk == m_Role.roleAttr.isAfk)
        {
            return;
        }
        if (!DataManager.m_levelMapList.ContainsKey(m_Role.roleAttr.map))
        {
            return;
        }
        m_offLineSpriteRender.SetActiveEx(m_Role.roleAttr.isAfk);
        m_isAfk = m_Role.roleAttr.isAfk; 
    }
    public void ChangeShowStatus(bool mustChange = false)
    {
        // Rebuilds the leader tip and status icon when team status or status changed, or when
        // forced. Leaders get a leader tip while the object is active; everyone else loses it.
        if (!mustChange && m_teamStatus == (int)m_Role.roleAttr.teamStatus && m_status == (int)m_Role.roleAttr.status)
        {
            return;
        }
        m_teamStatus = (int)m_Role.roleAttr.teamStatus;
        m_status = (int)m_Role.roleAttr.status;
        m_isNavigate = m_Role.isNavigate;

        if (m_Role.roleAttr.teamStatus == (int)TeamStatus.LEADER)
        {
            if (gameObject != null && gameObject.activeSelf)
            {
                if (m_roleUILeaderGo == null)
                {
                    m_roleUILeaderGo = SingletonMono<RoleUIMgr>.Instance.InitLeaderTip(gameObject, m_Role.roleAttr.rid);                    
                    SingletonMono<RoleUIMgr>.Instance.setLeaderTipPosByVec(m_roleUILeaderGo, new Vector2(9999, 9999));
                }
                else { 
                    m_roleUILeaderGo.SetActive(true); 
                }
                m_refreshPos = true;
            }
        }
        else
        {
            SingletonMono<RoleUIMgr>.Instance.recycleLeaderTip(gameObject, m_roleUILeaderGo);
            m_roleUILeaderGo = null;
        }
        // IDLE returns the status icon to the pool. Any other status shows it, on an active
        // object, with the sprite RoleUIMgr picks for this Role.
        if (m_Role.roleAttr.status == (long)RoleStatus.ROLE_STATUS_IDLE)
        {
            SingletonMono<RoleUIMgr>.Instance.recycleRoleStatus(gameObject, m_roleUIRoleStatusGo);
            m_roleUIRoleStatusGo = null;
        }
        else if (gameObject.activeSelf)
        {
            if (m_roleUIRoleStatusGo == null) { 
                m_roleUIRoleStatusGo = SingletonMono<RoleUIMgr>.Instance.InitRoleStatus(gameObject, m_Role.roleAttr.rid);
            } else {
                m_roleUIRoleStatusGo.SetActive(true);
            }
            SingletonMono<RoleUIMgr>.Instance.setRoleStatusSprite(m_roleUIRoleStatusGo, m_Role);
            m_refreshPos = true;
        }

        // Entering OUT_BATTLE while walking cancels the walk with the battle flag, which also
        // syncs the main role's tile to the server when it is not navigating or auto-encountering.
        if (m_Role.roleAttr.status == (long)RoleStatus.OUT_BATTLE && m_Role.roleAttr.action == (int)ActionEnum.WALK)
        {
            CancleMove(true);//进入战斗 主角强制停止移动
        }
    }

    public void SetTransparent(float alpha)
    {
        // Every child SpriteRenderer on an active object gets plain white with the given alpha, so
        // any earlier colour tint is replaced.
        foreach (SpriteRenderer spriteRenderer in GetComponentsInChildren<SpriteRenderer>())
        {
            spriteRenderer.color = new Color(1, 1, 1, alpha);
        }
    }

    public void SetNpcArua(int useAruaId)
    {
        // Gives the aura only to NPCs that have none yet, without forcing a refresh.
        if (m_Role.roleAttr.roleType == (int)RoleType.NPC && m_Role.roleAttr.useAruaId <= 0)
        {
            m_Role.roleAttr.useAruaId = useAruaId;
            ChangeArua("Role", false);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A building the main role enters fades to 0.6 alpha; one entered by any other character
        // fades to 0.8.
        MapBuildingPrefab building = collision.GetComponent<MapBuildingPrefab>();
        if (m_Role.isMainRole)
        {
            if (building != null)
            {
                building.SetTransparent(0.6f);
            }
        }
        else if (building != null)
        {
            building.SetTransparent(0.8f);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving a building restores it to full opacity.
        MapBuildingPrefab building = collision.GetComponent<MapBuildingPrefab>();
        if (building != null)
        {
            building.SetTransparent(1f);
        }
    }
}
