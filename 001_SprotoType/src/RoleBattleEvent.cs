/*
 * Drives one combatant's on-screen presence during a battle. Init binds it to the Role record
 * stored in BattleScene under its battle slot, builds RoleShowImageInfo layers for body, mount,
 * wing, buff and aura sprites, and Update redraws those layers every frame while keeping the HUD,
 * chat bubble and death marker in step. Movement always goes through MoveTo: a DOTween tween whose
 * completion handler, MoveOverCheck, fires exactly one pending callback (move, enter, move-back or
 * hurt-back) in that priority. Damage and heal calls change hp, mp and sp on the shared Role,
 * queue floating numbers in a coroutine, and when the last number finishes, run the death, fly or
 * bag transition that a SetOver* call flagged earlier. Buff entries in m_Role.buffInfos are turned
 * into status icons, buff sprites, transformation and dismounting by RefreshRoleBuffInfo. Init
 * must run first, because almost every other member dereferences m_Role and roleScreen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

/// <summary>
///     战斗中角色组件
///
/// </summary>
public class RoleBattleEvent : MonoBehaviour
{
    /// <summary>
    /// Wing offset from the transform, in world units. 999 is a sentinel meaning "not measured
    /// yet". ShowRoleText measures it once from the sprite bounds, and resetWingPos restores the
    /// sentinel so it is measured again after an image, action or direction change.
    /// </summary>
    private float m_WingX = 999;
    private float m_WingY = 999;
    /// <summary>
    /// World position of the wing, rebuilt each loaded frame from the transform plus
    /// m_WingX/m_WingY and passed to every layer's NewShowImage.
    /// </summary>
    private Vector3 m_WingPos;
    /// <summary>
    /// Pending callbacks that later events fire. Most are cleared right after they run, and
    /// HideBattleRole drops all of them so a pooled object never carries one into its next use.
    /// </summary>
    private MoveBattleRoleCallBack m_MoveCallBack = null;
    private HurtBackBattleRoleCallBack m_HurtBackCallBack = null;
    private MoveBackBattleRoleCallBack m_MoveBackCallBack = null;
    private BuffDotHotCallBack m_BuffDotHotCallBack = null;
    private BattleDialogCallback m_DialogCallback = null;
    private BattleEnterSceneCallback m_EnterCallback = null;
    private BattleCaptureOverCallback m_CaptureCallback = null;
    private RoleCallPetBackCallback m_RoleCallPetBackCallback = null;
    private RoleEquipCallback m_RoleEquipCallback = null;
    private TripOverCallback m_TripCallback = null;
    /// <summary>
    /// Sprite layer objects. The front object is shown only while mounted (ChangeImage toggles it),
    /// and HideSelfImage shows or hides all three together with the UI root.
    /// </summary>
    public GameObject m_RideFrontImageGo;
    public GameObject m_RideRoleImageGo;
    public GameObject m_RideBackImageGo;
    public GameObject m_RoleBattleUIGo;
    public Canvas m_m_RoleBattleUICans;
    /// <summary>
    /// Chat bubble object handed out by BattleUIMgr. ShowRoleText keeps it above the head, and
    /// clearBattleUIMgr hands it back.
    /// </summary>
    private GameObject m_chatGo = null;
    /// <summary>
    /// The object passed as "attacker" to hurt-back, self-effect and fly callbacks. Hurt, defense,
    /// reflect and escape calls overwrite it.
    /// </summary>
    private GameObject m_AttackGo = null;
    /// <summary>
    /// The ally standing in to take this role's hits. While it is set, damage and hurt calls are
    /// mirrored onto that object's RoleBattleEvent.
    /// </summary>
    private GameObject m_ProtectGo = null;
    private GameObject m_DefenseGo = null;
    public SpriteRenderer m_RoleFrontMaskGo;
    public GameObject m_SelfEffectGo;
    public SpriteRenderer m_RideFrontSpriteRender;
    public SpriteRenderer m_RideBackSpriteRender;
    public SpriteRenderer m_RideRoleSpriteRender;
    public SpriteRenderer m_SelfEffectSpriteRender;
    public SpriteRenderer m_WingSpriteRender;
    /// <summary>
    /// Jitter applied by OffsetImage while m_ShakeFlag is on. Its sign flips on every call, so the
    /// sprite alternates by plus and minus 0.002 on both axes.
    /// </summary>
    private float m_ShakeOffset = 0.002f;
    public Role m_Role = null;
    public BoxCollider2D m_BoxCollider2D;
    /// <summary>
    /// Every sprite layer drawn in Update. Lookups by type return the first entry with that type,
    /// so at most one ROLE, RIDE or WING entry is expected at a time.
    /// </summary>
    private List<RoleShowImageInfo> m_AllShowImageInfos = new List<RoleShowImageInfo>();
    /// <summary>
    /// Pooled GameObjects for buff and aura sprites. Clearing only deactivates them, which returns
    /// them to their pool owner.
    /// </summary>
    private List<GameObject> m_roleBuffList = new List<GameObject>();
    private List<GameObject> m_roleAruaList = new List<GameObject>();
    /// <summary>
    /// World-space pivot handed to each layer when it is drawn. It follows the transform during
    /// tweens and is reset by InitRolePos and ResetPos.
    /// </summary>
    private Vector3 m_PrivotRolePos;
    /// <summary>
    /// Battle slot number used as the key into BattleScene's dictionaries. Slots above 19 start
    /// facing direction 7, the others direction 3.
    /// </summary>
    public int m_RoleBattlePos;
    /// <summary>
    /// Map coordinates, not world coordinates, of where the role is or is heading. MoveTo sets it
    /// to the destination at once, before the tween finishes.
    /// </summary>
    public Vector3 m_curPos;
    /// <summary>
    /// Server snapshot held back by CacheRoleInfo until UpdateCacheRoleInfo applies it.
    /// </summary>
    private SprotoType.BattleRoleInfo m_CacheRoleInfo = null;
    /// <summary>
    /// Set per move. When true, MoveOverCheck deletes the role after the move callback runs.
    /// </summary>
    private bool m_moveOverDelete = false;
    private bool m_MoveBackDie = false;
    private bool m_IsClone = false;
    private bool m_PlayDieFlag = false;
    /// <summary>
    /// Deferred transitions set by SetOverDie, SetOverFly, SetOverToBag and SetDieOverToBag.
    /// ShowDamageHealComplete consumes one of them once the floating numbers finish.
    /// </summary>
    private bool m_OverDie = false;
    private bool m_OverFly = false;
    private bool m_OverToBag = false;
    private bool m_DieOverToBag = false;
    private bool m_IsFlying = false;
    /// <summary>
    /// Set by PlayDie and PlayFly. It stays true after flying away or dying, so CheckBackPos
    /// reports the role as settled and several moves skip turning and walking.
    /// </summary>
    private bool m_DieFlying = false;
    private bool m_ShakeFlag = false;
    private bool m_ReflexFly = false;
    private bool m_TripResult = false;
    public bool m_EscapeResult = false;
    /// <summary>
    /// Real-time deadline (Time.realtimeSinceStartup) at which an escape attempt resolves. 0 means
    /// no escape is pending.
    /// </summary>
    private float m_EscapeTimeout = 0.0f;
    private Camera m_ObjCamera = null;
    /// <summary>
    /// Flag list given to a protecting role by the role it protects. Membership of fixed constants
    /// decides whether the protector falls when it moves back.
    /// </summary>
    public List<long> m_ProtectFlag = null;
    /// <summary>
    /// Current DOTween move. It is killed without completing before a new move starts, so a stale
    /// onComplete never fires.
    /// </summary>
    private Tweener m_MoveTweener = null;
    public GameObject m_SliceChat;
    private Image m_SliceChatImage = null;
    private BattleEffectObject m_ParticalAttack;
    public HUDBattleRoleCtrl roleCtrl;
    private HUDBattleRoleScreen roleScreen;
    public GameObject m_battleDamgeCanva;
    private BattleSelectEffectMgr m_BattleSelectEffectMgr;
    AruaOrderMgr m_AruaOrderMgr = null;
    AruaOrderMgr m_FrontAruaOrderMgr = null;
    AruaOrderMgr m_ItemAruaOrderMgr = null;
    AruaOrderMgr m_ItemFrontAruaOrderMgr = null;
    AruaOrderMgr m_ItemAruaOrderMgrA = null;
    AruaOrderMgr m_ItemFrontAruaOrderMgrA = null;
    public GameObject m_bloodEffect = null;
    public GameObject m_redAttackEffect = null;
    public GameObject m_blueAttackEffect = null;
    public GameObject m_critAttackEffect = null;
    /// <summary>
    /// Anchors for floating numbers: the mount's at the transform, the rider's one unit above.
    /// ShowRoleText updates them once sprites are loaded.
    /// </summary>
    private Vector3 m_DamageRidePos = Vector3.zero;
    private Vector3 m_DamageRolePos = Vector3.zero;
    public SortingGroup m_SortingGroup;
    /// <summary>
    /// Death-UI state. null means the death marker is not yet shown, true means it was created this
    /// frame, and false means it was shown and the funnel and tip are already hidden. Init and
    /// HideBattleRole reset it to null.
    /// </summary>
    private bool? m_DieRecord = null;
    /// <summary>
    /// Wing id currently built into a WING layer, or the id last checked. 0 means none, and
    /// ShowRoleText computes wing offsets only when it is positive.
    /// </summary>
    private long m_UseWingId = 0L;
    public Scheduler m_AttackBattleRoleCallBackScheduler;
    private Scheduler m_selfhurtScheduler = null;
    private Scheduler m_hurtScheduler = null;
    BattleScene.DamgeInfo m_PlayHurtBackDamgeInfo;
    private Scheduler PlayDodgeScheduler;
    /// <summary>
    /// Side used by the previous batch of floating numbers. NewShowDamageHealImpl flips the side
    /// when it would repeat, so consecutive hits alternate.
    /// </summary>
    private PiaoXueType m_xueType = PiaoXueType.None;
    private NormalCallback m_flyOverCallBack = null;
    /// <summary>
    /// Light effect id currently applied, compared in ChangeLightEffect to skip rebuilding.
    /// </summary>
    private long m_useLightEffectId = 0L;
    /// <summary>
    /// HUD height above the transform. 9999 is a sentinel meaning "measure again on the next frame
    /// where the sprite is loaded".
    /// </summary>
    private float m_roleY = 9999f;
    private BattleEffectObject m_BattleEffectObjectRole = null;
    private BattleEffectObject m_BattleEffectObjectRide = null;
    private Scheduler sliceChatScheduler;

    private void Awake()
    {
        // The object camera is cached here because PlayFly turns viewport corners into world
        // points for the random fly path.
        m_ObjCamera = SingletonMono<CameraMgr>.Instance.ObjCamera;
        m_BattleSelectEffectMgr = GetComponent<BattleSelectEffectMgr>();
    }

    /// <summary>
    /// Re-subscribes to animator-end events and re-shows the aura particle objects that OnDisable
    /// hid. The managers themselves persist until OnDestroy clears them.
    /// </summary>
    private void OnEnable()
    {
        EventManager.OnAnimatorOverEvent.AddEventListener(OnAnimatorOverEvent);
        if (m_AruaOrderMgr != null)
        {
            m_AruaOrderMgr.gameObject.SetActive(true);
        }

        if (m_FrontAruaOrderMgr != null)
        {
            m_FrontAruaOrderMgr.gameObject.SetActive(true);
        }

        if (m_ItemAruaOrderMgr != null)
        {
            m_ItemAruaOrderMgr.gameObject.SetActive(true);
        }

        if (m_ItemAruaOrderMgrA != null)
        {
            m_ItemAruaOrderMgrA.gameObject.SetActive(true);
        }

        if (m_ItemFrontAruaOrderMgr != null)
        {
            m_ItemFrontAruaOrderMgr.gameObject.SetActive(true);
        }

        if (m_ItemFrontAruaOrderMgrA != null)
        {
            m_ItemFrontAruaOrderMgrA.gameObject.SetActive(true);
        }
    }

    private void OnDisable()
    {
        // Light and attack effects go back to BattleEffectMgr on disable, and their references are
        // nulled so a later ChangeLightEffect or clearBuffEffect doesn't destroy them twice.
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

        if ((m_ParticalAttack != null) && (m_ParticalAttack.gameObject != null))
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_ParticalAttack);
            m_ParticalAttack = null;
        }

        // Aura particle objects are only hidden here, not released, so re-enabling the same role
        // shows them again without rebuilding.
        if (m_AruaOrderMgr != null)
        {
            m_AruaOrderMgr.gameObject.SetActive(false);
        }

        if (m_FrontAruaOrderMgr != null)
        {
            m_FrontAruaOrderMgr.gameObject.SetActive(false);
        }

        if (m_ItemAruaOrderMgr != null)
        {
            m_ItemAruaOrderMgr.gameObject.SetActive(false);
        }

        if (m_ItemFrontAruaOrderMgr != null)
        {
            m_ItemFrontAruaOrderMgr.gameObject.SetActive(false);
        }

        if (m_ItemAruaOrderMgrA != null)
        {
            m_ItemAruaOrderMgrA.gameObject.SetActive(false);
        }

        if (m_ItemFrontAruaOrderMgrA != null)
        {
            m_ItemFrontAruaOrderMgrA.gameObject.SetActive(false);
        }

        // Releases the UI pieces borrowed from BattleUIMgr and stops every delayed timer, so
        // nothing fires on a disabled or pooled object.
        clearBattleUIMgr();
        ClearScheduler();
        roleScreen?.SetFunnel(false);
        roleScreen?.SetCmdTip(false);
        EventManager.OnAnimatorOverEvent.RemoveListener(OnAnimatorOverEvent);
    }

    private void OnDestroy()
    {
        // Unlike OnDisable, destruction also releases the three pairs of aura managers back to
        // RoleAruaMgr.
        clearBattleUIMgr();
        ClearNewArua();
        ClearNewItemArua();
        ClearNewItemAruaA();
        EventManager.OnAnimatorOverEvent.RemoveListener(OnAnimatorOverEvent);
    }

    /// <summary>
    /// Stops the delayed stand, dodge-return, hurt-back and attack timers. Without this, a callback
    /// scheduled in one battle could act on this object after it is reused.
    /// </summary>
    private void ClearScheduler()
    {
        if (m_selfhurtScheduler != null)
        {
            m_selfhurtScheduler.StopScheduler();
            m_selfhurtScheduler = null;
        }

        if (PlayDodgeScheduler != null)
        {
            PlayDodgeScheduler.StopScheduler();
            PlayDodgeScheduler = null;
        }

        if (m_hurtScheduler != null)
        {
            m_hurtScheduler.StopScheduler();
            m_hurtScheduler = null;
        }

        if (m_AttackBattleRoleCallBackScheduler != null)
        {
            m_AttackBattleRoleCallBackScheduler.StopScheduler();
            m_AttackBattleRoleCallBackScheduler = null;
        }
    }

    /// <summary>
    /// Stops the pending bubble-hide timer, then returns the status-icon image, chat bubble, status
    /// marker and death marker that BattleUIMgr lent to this role.
    /// </summary>
    private void clearBattleUIMgr()
    {
        if (sliceChatScheduler != null)
        {
            sliceChatScheduler.StopScheduler();
        }

        // Goes through Instance only when the manager exists, so teardown never asks for a missing
        // BattleUIMgr.
        if (SingletonMono<BattleUIMgr>.InstanceExsit())
        {
            SingletonMono<BattleUIMgr>.Instance.recycleSliceChatImage(this.gameObject, m_SliceChatImage);
            SingletonMono<BattleUIMgr>.Instance.clearBattleChat(this.gameObject, m_chatGo);
            SingletonMono<BattleUIMgr>.Instance.ClearOneStatusGo(this.gameObject);
            SingletonMono<BattleUIMgr>.Instance.ClearOneDieGo(this.gameObject);
        }

        m_SliceChatImage = null;
    }

    public void SetActiveTrueCallBack()
    {
        // Forces a rebuild of the outline light effect even when the id has not changed.
        ChangeLightEffect(true);
    }

    /// <summary>
    /// Builds one drawable layer and, unless isAdd is false, appends it to m_AllShowImageInfos.
    /// SetSelfEffect passes false so it can set callbacks first and add the entry itself.
    /// </summary>
    private RoleShowImageInfo NewOneBattleRoleShowImageInfo(SpriteRenderer spriteRender, long imageId, bool isRepeat,
                                                            RoleImageType imageType, DirEnum dir, ActionEnum action,
                                                            bool isOverDelete, GameObject spriteGo, bool isMainRole,
                                                            SpriteRenderer spriteMaskGo,
                                                            SpriteRenderer backSpriteRender, ActionEnum rideAction,
                                                            BoxCollider2D boxCollider2D, bool isBaseRidePet,
                                                            RoleShowImageInfo rideRoleShow, long particlId = 0,
                                                            bool StopRun = false, long ridePetImage = 0,
                                                            bool isAdd = true)
    {
        RoleShowImageInfo roleShowImageInfo = RoleShowImageInfo.GetRoleShowImageInfo(
            spriteRender, imageId, isRepeat, imageType, dir, action, isOverDelete, spriteGo, isMainRole, spriteMaskGo,
            backSpriteRender, rideAction, boxCollider2D, isBaseRidePet, rideRoleShow, StopRun, ridePetImage, true);
        // The particle id is set after construction. ShowRoleBattleImageImpl later pops a particle
        // object for entries whose id is positive.
        roleShowImageInfo.m_ParticalId = particlId;
        if (isAdd)
        {
            m_AllShowImageInfos.Add(roleShowImageInfo);
        }

        return roleShowImageInfo;
    }

    /// <summary>
    /// Linear search that returns the first layer of the given type, or null when none exists.
    /// Callers such as PlayEscape and EscapeSuccessCallback dereference the ROLE result without a
    /// check, so they need Init to have built it.
    /// </summary>
    private RoleShowImageInfo GetRoleShowImageByType(RoleImageType type)
    {
        foreach (var item in m_AllShowImageInfos)
        {
            if (item.m_ImageType == type)
            {
                return item;
            }
        }

        return null;
    }

    #region Logic

    /// <summary>
    /// Prepares this pooled object for the role in slot _roleBattlePos. The steps run in order:
    /// reset leftovers, bind the Role, work out the start point, ensure the HUD screen exists, then
    /// position, build sprites, buffs and effects. callBattlePos lets the start point come from
    /// another slot, and roleImageId overrides the body image.
    /// </summary>
    public void Init(long _roleBattlePos, bool clone = false, bool isInitPos = true, int callBattlePos = -1,
                     long roleImageId = 0)
    {
        // hideAll is true, so the empty type is ignored and the red, blue and crit hit animations
        // are all hidden.
        SetDamageEffect("", true);

        refreshHudPos();
        clearBuffEffect();
        ClearScheduler();
        this.m_DieFlying = false;
        this.m_IsFlying = false;
        this.m_IsClone = clone;
        this.m_DieRecord = null;
        this.m_xueType = PiaoXueType.None;
        // An unknown slot logs an error and returns before m_Role or the position is touched,
        // leaving the object unprepared.
        if (!SingletonTemplate<BattleScene>.Instance.m_roleInfos.ContainsKey(_roleBattlePos))
        {
            UnityEngine.Debug.LogError("没有角色信息！ _roleBattlePos:" + _roleBattlePos);
            return;
        }

        m_Role = SingletonTemplate<BattleScene>.Instance.m_roleInfos[_roleBattlePos];
        // Protect and self-revive marks are cleared so a role reused from an earlier round starts
        // unprotected.
        m_Role.toProtectFlag = false;
        m_Role.SelfRever = false;
        InitNormalBattleTrail(m_Role.roleAttr.useTrailId);
        if (m_Role.roleAttr.useTrailId <= 0L)
        {
            Common.HideRoleTrailEffect(this.gameObject);
        }

        Vector3 initPos;
        // -1 means "start at my own slot". Any other value positions the role as if it stood in
        // that slot, while it is still keyed by _roleBattlePos.
        if (callBattlePos == -1)
        {
            initPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(_roleBattlePos, isInitPos);
        }
        else
        {
            initPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(callBattlePos, isInitPos);
        }

        // Clones share the Role record of their slot, so they skip writing battleNowPos to avoid
        // moving the original's recorded position.
        if (!m_IsClone)
        {
            this.m_Role.battleNowPos = Vector3.zero;
            this.m_Role.battleNowPos.x = initPos.x;
            this.m_Role.battleNowPos.y = initPos.y;
        }

        this.m_RoleBattlePos = (int)_roleBattlePos;
        // The HUD screen is created once and rebound on later Inits. It must exist before
        // InitRolePos, which calls roleScreen.InitScreen.
        if (roleScreen != null)
        {
            roleScreen.UpDataRoleBattleEvent(this);
        }
        else
        {
            roleScreen = new HUDBattleRoleScreen(roleCtrl, new HUDBattleRoleScreenParam(this));
        }

        // InitRolePos runs before InitRoleImageArgs because it sets the stand action and facing
        // that the new sprite layers are built with.
        InitRolePos(initPos);
        InitRoleImageArgs(roleImageId);
        m_BattleSelectEffectMgr.setBattleNo((int)_roleBattlePos, this);

        // Deal Buff
        RefreshRoleBuffInfo(true);

        // 屏障残余
        RefreshShieldAbsorb();
        ChangeLightEffect(true);

        SetOrderLayer();

        // Any snapshot cached for the previous occupant is dropped.
        m_CacheRoleInfo = null;

        checkEarthAround();
    }

    /// <summary>
    /// A role already marked earthRound is sent to its outer position at once, and
    /// AttackEarthRoundOver hides it when it arrives.
    /// </summary>
    private void checkEarthAround()
    {
        if (m_Role.earthRound)
        {
            PlayEarthRound(AttackEarthRoundOver);
        }
    }

    /// <summary>
    /// Used as a move callback. Its only effect is to deactivate the role once the earth-round move
    /// completes.
    /// </summary>
    private IEnumerator AttackEarthRoundOver(GameObject attackGo, GameObject defenseGo)
    {
        gameObject.SetActive(false);
        yield break;
    }

    /// <summary>
    /// Destroys both outline effects and deactivates every pooled buff and aura sprite object. It
    /// does not remove their entries from m_AllShowImageInfos; FreeBuffEffect does that.
    /// </summary>
    private void clearBuffEffect()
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

        for (int i = 0; i < m_roleBuffList.Count; i++)
        {
            if (m_roleBuffList[i] != null)
            {
                m_roleBuffList[i].SetActive(false);
            }
        }

        m_roleBuffList.Clear();

        for (int i = 0; i < m_roleAruaList.Count; i++)
        {
            if (m_roleAruaList[i] != null)
            {
                m_roleAruaList[i].SetActive(false);
            }
        }

        m_roleAruaList.Clear();
        m_bloodEffect.SetActive(false);
    }

    /// <summary>
    ///     战斗结束，角色隐藏，显示角色逃跑动画，只有双方主角会有隐藏角色的调用
    /// </summary>
    public void HideBattleRole()
    {
        // Each layer is cleared before the list is emptied so its sprites and resources are
        // released, not just forgotten.
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            m_AllShowImageInfos[i].Clear();
        }

        m_AllShowImageInfos.Clear();
        m_UseWingId = 0;
        clearBuffEffect();
        clearBattleUIMgr();
        m_PlayHurtBackDamgeInfo = null;
        m_MoveCallBack = null;
        m_HurtBackCallBack = null;
        m_MoveBackCallBack = null;
        m_DialogCallback = null;
        m_BuffDotHotCallBack = null;
        m_AttackGo = null;
        m_DefenseGo = null;
        m_ProtectGo = null;
        m_RoleCallPetBackCallback = null;
        m_RoleEquipCallback = null;
        m_EnterCallback = null;
        m_CaptureCallback = null;
        m_TripCallback = null;
        m_RideBackSpriteRender.sprite = null;
        m_RideRoleSpriteRender.sprite = null;
        m_RideFrontSpriteRender.sprite = null;
        m_ParticalAttack = null;
        m_moveOverDelete = false;
        m_MoveBackDie = false;
        m_IsClone = false;
        m_ShakeFlag = false;
        m_DieFlying = false;
        m_ReflexFly = false;
        m_IsFlying = false;
        m_PlayDieFlag = false;
        m_OverDie = false;
        m_OverToBag = false;
        m_DieOverToBag = false;
        m_OverFly = false;
        m_TripResult = false;
        m_EscapeResult = false;
        m_CacheRoleInfo = null;
        roleScreen = null;
        StopAllCoroutines();
        // Stops DOTween animations on the object and kills the move tween without completing it,
        // so MoveOverCheck won't run for a role that no longer exists.
        gameObject.StopDoTween();
        if (m_MoveTweener != null)
        {
            m_MoveTweener.Kill(false);
        }

        m_EscapeTimeout = 0.0f;
        m_DieRecord = null;
    }

    /// <summary>
    ///     缓存衰弱等信息
    /// </summary>
    /// <param name="roleInfo"></param>
    public void CacheRoleInfo(SprotoType.BattleRoleInfo roleInfo)
    {
        m_CacheRoleInfo = roleInfo;
        if (m_CacheRoleInfo.roleAttr.HasImageId)
        {
            m_Role.roleAttr.imageId = m_CacheRoleInfo.roleAttr.imageId;
            ChangeImage();
        }
    }

    /// <summary>
    ///     更新衰弱等信息
    /// </summary>
    public void UpdateCacheRoleInfo()
    {
        if (m_CacheRoleInfo != null)
        {
            m_Role.roleAttr.hp = m_CacheRoleInfo.roleAttr.hp;
            m_Role.roleAttr.hpMax = m_CacheRoleInfo.roleAttr.hpMax;
            m_Role.roleAttr.mp = m_CacheRoleInfo.roleAttr.mp;
            m_Role.roleAttr.mpMax = m_CacheRoleInfo.roleAttr.mpMax;
            m_Role.roleAttr.sp = m_CacheRoleInfo.roleAttr.sp;
            m_Role.roleAttr.spMax = m_CacheRoleInfo.roleAttr.spMax;
            m_Role.roleAttr.isRemoteWeapon = m_CacheRoleInfo.roleAttr.isRemoteWeapon;
            // Optional protocol fields are copied only when present, so a snapshot without them
            // keeps the current values.
            if (m_CacheRoleInfo.roleAttr.HasSkillLimitInfo)
            {
                m_Role.roleAttr.skillLimitInfo = m_CacheRoleInfo.roleAttr.skillLimitInfo;
            }

            if (m_CacheRoleInfo.HasRoleSkills)
            {
                m_Role.roleAttr.skills = m_CacheRoleInfo.roleSkills;
            }

            if(m_CacheRoleInfo.HasSkillRoleUseTimesInfo)
            {
                m_Role.skillRoleUseTimesInfo = m_CacheRoleInfo.skillRoleUseTimesInfo;
            }
            // Buffs are replaced outright: the map is cleared even when the snapshot carries no
            // buffs, and entries are keyed by the server's buff index. Only the HP bar is redrawn;
            // buff visuals change on the next RefreshRoleBuffInfo.
            m_Role.buffInfos.Clear();
            if (m_CacheRoleInfo.HasRoleBuffs)
            {
                for (int i = 0; i < m_CacheRoleInfo.roleBuffs.Count; i++)
                {
                    Role.RoleBuffInfo info = new Role.RoleBuffInfo();
                    info.buffType = m_CacheRoleInfo.roleBuffs[i].type;
                    info.buffTurn = m_CacheRoleInfo.roleBuffs[i].turn;
                    info.overlay = m_CacheRoleInfo.roleBuffs[i].overlay;
                    info.level = m_CacheRoleInfo.roleBuffs[i].level;
                    m_Role.buffInfos[m_CacheRoleInfo.roleBuffs[i].index] = info;
                }
            }

            ChangeHpScroll();
            m_CacheRoleInfo = null;
        }
    }

    /// <summary>
    /// Walks the role from its current spot to its standing slot. battleTargetPos is recorded for
    /// CheckBackPos, and because no move callback is passed, MoveOverCheck takes the enter branch
    /// on arrival.
    /// </summary>
    public void EnterScene(BattleEnterSceneCallback enterCallback)
    {
        Vector3 initPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(m_RoleBattlePos, false);
        m_Role.battleTargetPos = initPos;
        m_EnterCallback = enterCallback;
        MoveTo(initPos, 1f, null, null, false, true, true, null, 1.5f);
    }

    /// <summary>
    /// Coroutine form of EnterScene. If sprites are not all loaded it waits one frame, then starts
    /// the same entry move.
    /// </summary>
    public IEnumerator EnterSceneByCon(BattleEnterSceneCallback enterCallback)
    {
        if (!isAllSpriteLoaddingOk())
        {
            yield return null;
        }

        Vector3 initPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(m_RoleBattlePos, false);
        m_Role.battleTargetPos = initPos;
        m_EnterCallback = enterCallback;
        MoveTo(initPos, 1f, null, null, false, true, true, null, 1.5f);
    }

    /// <summary>
    /// Per frame: draw every sprite layer, update head markers except on clones (which share the
    /// real role's HUD data), and revive a dead role whose hp came back.
    /// </summary>
    private void Update()
    {
        ShowRoleBattleImage();
        if (!m_IsClone)
        {
            HeadStatus();
        }

        checkAlive();
    }

    private void HeadStatus()
    {
        // Dead roles get a separate death marker from BattleUIMgr, created once and moved every
        // frame to follow m_bloodEffect.
        if (m_Role.roleAttr.action == (int)ActionEnum.DEAD /*死亡动画*/)
        {
            /*头像上blood buffer也会被隐藏掉，需要隐藏状态时单独显示buff*/
            /*死亡需要单独管理*/
            if (!m_DieRecord.HasValue)
            {
                m_DieRecord = true;
                SingletonMono<BattleUIMgr>.Instance.SetRoleBattleDie(this.gameObject, m_RoleBattleUIGo);
            }

            SingletonMono<BattleUIMgr>.Instance.SetRoleBattleDiePos(this.gameObject,
                                                                    new Vector2(m_bloodEffect.transform.position.x,
                                                                     m_bloodEffect.transform.position.y));
        }
        else
        {
            SingletonMono<BattleUIMgr>.Instance.ClearOneDieGo(this.gameObject);
        }

        // readyStatus 2 shows the funnel marker. Any other value hides both funnel and command
        // tip.
        if (m_Role.readyStatus == 2 /*准备动画*/)
        {
            roleScreen.SetFunnel(true);
        }
        else
        {
            roleScreen.SetFunnel(false);
            roleScreen.SetCmdTip(false);
        }
        // On the frame the death marker is created, funnel and tip are forced off, and the state
        // becomes false so this runs once per Init.
        if (m_DieRecord == true)
        {
            roleScreen.SetFunnel(false);
            roleScreen.SetCmdTip(false);
            m_DieRecord = false;
        }

    }

    /// <summary>
    /// Load callback for the body sprite. On failure the image id is replaced with the fixed
    /// fallback id 100000 before the layers are rebuilt.
    /// </summary>
    private void LoadBattleCharSpriteCallBack(Boolean ret, int imageId)
    {
        if ((!ret))
        {
            m_Role.roleAttr.imageId = 100000;
        }

        ChangeImage();
    }

    private void ChangeHpScroll()
    {
        roleScreen.UpdateScreen();
    }

    /// <summary>
    /// Brings the ROLE and RIDE layers in line with roleAttr.imageId and ridePetImage. While
    /// mounted, the ROLE layer shows the mount image and the RIDE layer shows a rider image that
    /// RoleLogic.GetSpecilRideImage derives from imageId and the ride definition. It returns early
    /// when there is no ROLE layer yet.
    /// </summary>
    public void ChangeImage()
    {
        RoleShowImageInfo roleShow = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShow = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShow == null)
        {
            Debug.Log("roleShowImageInfo == null");
            return;
        }
        // Compares "should be mounted" with "has a RIDE layer". When they agree, images are
        // swapped in place. When they differ, a RIDE layer is added or removed. For example,
        // ridePetImage 0 with no RIDE layer takes this branch and returns if the body image is
        // unchanged.
        if ((m_Role.roleAttr.ridePetImage > 0) == (rideShow != null))
        {
            if ((m_Role.roleAttr.ridePetImage > 0) && (rideShow.m_ImageId == m_Role.roleAttr.ridePetImage))
            {
                return;
            }
            else if ((m_Role.roleAttr.ridePetImage <= 0) && (roleShow.m_ImageId == m_Role.roleAttr.imageId))
            {
                return;
            }
            else if (m_Role.roleAttr.ridePetImage > 0)
            {
                /*骑宠切换*/
                Data.RideDefine rideDef = Common.m_Configs.GetRideByID((int)m_Role.roleAttr.ridePetImage);
                // A mount id with no ride definition leaves the layers untouched.
                if (rideDef == null)
                {
                    return;
                }

                long specilImageId = RoleLogic.GetSpecilRideImage(m_Role.roleAttr.imageId, rideDef);
                rideShow.ChangeImage(specilImageId);
                roleShow.ChangeImage(m_Role.roleAttr.ridePetImage);
                rideShow.ChangeRideAction((ActionEnum)rideDef.rideType.type);
                if (!m_RideFrontImageGo.activeSelf)
                {
                    m_RideFrontImageGo.SetActive(true);
                }
            }
            else
            {
                /*角色切换*/
                roleShow.ChangeImage(m_Role.roleAttr.imageId);
                if (m_RideFrontImageGo.activeSelf)
                {
                    m_RideFrontImageGo.SetActive(false);
                }
            }
        }
        else if (m_Role.roleAttr.ridePetImage > 0)
        {
            /*骑宠模型少切换到多*/
            Data.RideDefine rideDef = Common.m_Configs.GetRideByID((int)m_Role.roleAttr.ridePetImage);
            if (rideDef == null)
            {
                return;
            }

            long specilImageId = RoleLogic.GetSpecilRideImage(m_Role.roleAttr.imageId, rideDef);
            RoleShowImageInfo addRoleShow = NewOneBattleRoleShowImageInfo(
                m_RideRoleSpriteRender, specilImageId, true, RoleImageType.RIDE, (DirEnum)m_Role.roleAttr.dir,
                (ActionEnum)rideDef.rideType.type, false, m_RideRoleImageGo, false, null, null,
                (ActionEnum)rideDef.rideType.type, null, false, null, 0, false,
                m_Role.roleAttr.ridePetImage);
            roleShow.m_IsBaseRidePet = true;
            roleShow.m_RideRoleShow = addRoleShow;
            roleShow.ChangeImage(m_Role.roleAttr.ridePetImage);
            if (!m_RideFrontImageGo.activeSelf)
            {
                m_RideFrontImageGo.SetActive(true);
            }
        }
        else
        {
            //骑宠模型到少
            rideShow.Clear();
            m_AllShowImageInfos.Remove(rideShow);
            roleShow.m_IsBaseRidePet = false;
            roleShow.ChangeImage(m_Role.roleAttr.imageId);
            roleShow.m_SpriteRenderer.maskInteraction = SpriteMaskInteraction.None;
            if (m_RideFrontImageGo.activeSelf)
            {
                m_RideFrontImageGo.SetActive(false);
            }
        }

        // Any image change invalidates the measured HUD height and wing offset and may change sort
        // order, so all three are reset.
        refreshHudPos();
        resetWingPos();
        SetOrderLayer();
    }

    /// <summary>
    /// Pushes roleAttr.action to the ROLE layer with the given repeat flag. The RIDE layer takes
    /// its repeat flag from m_Role.isRepeat, and only when its own ChangeAction returns true.
    /// </summary>
    public void ChangeAction(bool repeat = true)
    {
        RoleShowImageInfo roleShow = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShow = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShow == null)
        {
            return;
        }

        roleShow.ChangeAction((ActionEnum)m_Role.roleAttr.action);
        roleShow.m_IsRepeat = repeat;
        if (rideShow != null)
        {
            if (rideShow.ChangeAction((ActionEnum)m_Role.roleAttr.action))
            {
                rideShow.m_IsRepeat = m_Role.isRepeat;
            }
        }

        refreshHudPos();
        resetWingPos();
    }

    /// <summary>
    /// Applies roleAttr.dir to both layers. The wing offset is measured again and the wing sort
    /// order recomputed, because both depend on direction.
    /// </summary>
    public void ChangeDir()
    {
        RoleShowImageInfo roleShow = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShow = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShow == null)
        {
            return;
        }

        roleShow.ChangeDir((DirEnum)m_Role.roleAttr.dir);
        if (rideShow != null)
        {
            rideShow.ChangeDir((DirEnum)m_Role.roleAttr.dir);
        }

        resetWingPos();
        SetOrderWing();
    }

    /// <summary>
    /// Places the role at map position initPos with no tween and resets it to standing with the
    /// facing set by its slot. HP stays hidden until the entry move finishes (MoveOverCheck's enter
    /// branch shows it). Needs roleScreen to exist.
    /// </summary>
    private void InitRolePos(Vector3 initPos)
    {
        this.transform.position = Singleton<MapLogic>.Instance.MapToWorld(initPos.x, initPos.y);
        m_PrivotRolePos = this.transform.position;
        m_Role.roleAttr.isWarp = false;
        m_Role.roleAttr.action = (int)ActionEnum.STAND;
        if (this.m_RoleBattlePos > 19)
        {
            m_Role.roleAttr.dir = 7;
        }
        else
        {
            m_Role.roleAttr.dir = 3;
        }

        m_curPos.x = initPos.x;
        m_curPos.y = initPos.y;
        m_RoleBattleUIGo.transform.localPosition = Vector3.zero;
        roleScreen.InitScreen();
        ShowHp(false);
        if (!m_IsClone)
        {
            // Clones don't refresh the HP bar; they have no HUD of their own.
            ChangeHpScroll();
        }

        RefreshAttrField();
    }

    private void RefreshAttrField()
    {
    }

    /// <summary>
    /// Teleports to a map position without a tween. No callback fires and battleNowPos is not
    /// updated.
    /// </summary>
    public void ResetPos(Vector3 pos)
    {
        this.transform.position = Singleton<MapLogic>.Instance.MapToWorld(pos.x, pos.y);
        m_PrivotRolePos = this.transform.position;
        m_curPos.x = pos.x;
        m_curPos.y = pos.y;
    }

    /// <summary>
    /// Lifts the whole role 10000 sort orders above its map-based order so it draws over everyone.
    /// </summary>
    public void SetHighestOrderLayer1()
    {
        SetOrderLayer(10000, (int)m_curPos.x, (int)m_curPos.y);
    }

    /// <summary>
    /// For directions 0, 1 and 7 the wing sorts one below the body sprite (behind it); for every
    /// other direction it sorts three above (in front).
    /// </summary>
    private void SetOrderWing()
    {
        if (m_Role.roleAttr.dir == 0 || m_Role.roleAttr.dir == 1 || m_Role.roleAttr.dir == 7)
        {
            m_WingSpriteRender.sortingOrder = m_RideRoleSpriteRender.sortingOrder - 1;
        }
        else
        {
            m_WingSpriteRender.sortingOrder = m_RideRoleSpriteRender.sortingOrder + 3;
        }
    }

    /// <summary>
    /// Sets the SortingGroup order from the map position, then fixed relative orders for children
    /// inside the group. With addOrder 10000 at (10, 20) the order is GetSortingOrder(10, 20) +
    /// 10000; with addOrder 0, _x and _y are ignored and m_curPos is used.
    /// </summary>
    public void SetOrderLayer(int addOrder = 0, int _x = 0, int _y = 0)
    {
        int sortOrder;
        if (addOrder > 0)
        {
            sortOrder = Singleton<MapLogic>.Instance.GetSortingOrder(_x, _y);
            sortOrder += addOrder;
        }
        else
        {
            sortOrder = Singleton<MapLogic>.Instance.GetSortingOrder((int)m_curPos.x, (int)m_curPos.y);
        }

        m_SortingGroup.sortingOrder = sortOrder;
        // Particle aura managers get fixed local orders: back aura -200, item auras -4 and -3,
        // front auras 6, 7 and 8.
        if (m_AruaOrderMgr != null)
        {
            m_AruaOrderMgr.SetOrder(-200);
        }

        if (m_ItemAruaOrderMgr != null)
        {
            m_ItemAruaOrderMgr.SetOrder(-4);
        }

        if (m_ItemAruaOrderMgrA != null)
        {
            m_ItemAruaOrderMgrA.SetOrder(-3);
        }

        if (m_FrontAruaOrderMgr != null)
        {
            m_FrontAruaOrderMgr.SetOrder(6);
        }

        if (m_ItemFrontAruaOrderMgr != null)
        {
            m_ItemFrontAruaOrderMgr.SetOrder(7);
        }

        if (m_ItemFrontAruaOrderMgrA != null)
        {
            m_ItemFrontAruaOrderMgrA.SetOrder(8);
        }

        SetOrderWing();
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            // Buff and effect sprites go to -100 when behind or below and 8 when in front. Other
            // effect types keep their order.
            if ((m_AllShowImageInfos[i].m_ImageType == RoleImageType.BUFF) ||
                (m_AllShowImageInfos[i].m_ImageType == RoleImageType.EFFECT))
            {
                switch (m_AllShowImageInfos[i].m_EffectType)
                {
                    case BattleEffectType.BEHIND:
                    case BattleEffectType.DOWN:
                        m_AllShowImageInfos[i].m_SpriteRenderer.sortingOrder = -100;
                        break;

                    case BattleEffectType.FRONT:
                        m_AllShowImageInfos[i].m_SpriteRenderer.sortingOrder = 8;
                        break;
                }
            }
            else if ((m_AllShowImageInfos[i].m_ImageType == RoleImageType.ARUA) ||
                     (m_AllShowImageInfos[i].m_ImageType == RoleImageType.FRONTARUA) ||
                     (m_AllShowImageInfos[i].m_ImageType == RoleImageType.BORNFRONTARUA) ||
                     (m_AllShowImageInfos[i].m_ImageType == RoleImageType.BORNARUA))
            {
                // Aura sprite layers: back -100, born-back 0, front 6, born-front 7.
                switch (m_AllShowImageInfos[i].m_ImageType)
                {
                    case RoleImageType.ARUA:
                        m_AllShowImageInfos[i].m_SpriteRenderer.sortingOrder = -100;
                        break;

                    case RoleImageType.FRONTARUA:
                        m_AllShowImageInfos[i].m_SpriteRenderer.sortingOrder = 6;
                        break;

                    case RoleImageType.BORNARUA:
                        m_AllShowImageInfos[i].m_SpriteRenderer.sortingOrder = 0;
                        break;

                    case RoleImageType.BORNFRONTARUA:
                        m_AllShowImageInfos[i].m_SpriteRenderer.sortingOrder = 7;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Resolves a mount id to its ride definition. If the id is not a ride id, it scans every ride
    /// definition and returns the first whose twelve per-image fields contain the id. It returns
    /// null for ids of 0 or less and when nothing matches.
    /// </summary>
    private Data.RideDefine GetRidData(long ridePetImage)
    {
        if (ridePetImage <= 0L)
        {
            return null;
        }

        Data.RideDefine rideDef = Common.m_Configs.GetRideByID((int)ridePetImage);
        if (rideDef == null)
        {
            Data.RideDefine tempDef = null;
            int RideId = 0;
            for (int i = 0; i < Common.m_Configs.Ride.Count; i++)
            {
                tempDef = Common.m_Configs.Ride[i];
                if (tempDef.douding == ridePetImage || tempDef.doudingnv == ridePetImage ||
                    tempDef.saiyaren == ridePetImage || tempDef.bianzinan == ridePetImage ||
                    tempDef.kuge == ridePetImage || tempDef.xiongp == ridePetImage ||
                    tempDef.panzi == ridePetImage || tempDef.xiongpinv == ridePetImage ||
                    tempDef.maozinv == ridePetImage || tempDef.duanfajianv == ridePetImage ||
                    tempDef.shotaonv == ridePetImage || tempDef.lamei == ridePetImage)
                {
                    RideId = tempDef.ID;
                    rideDef = Common.m_Configs.GetRideByID(RideId);
                    break;
                }
            }
        }

        return rideDef;
    }

    /// <summary>
    /// Builds the first sprite layers for the role. roleImageId, when positive, overrides
    /// roleAttr.imageId. A mount resolves its ride definition first by id, then by the same
    /// per-image field scan as GetRidData, comparing the id truncated to int.
    /// </summary>
    private void InitRoleImageArgs(long roleImageId = 0L)
    {
        long imageId = m_Role.roleAttr.imageId;
        if (roleImageId > 0)
        {
            imageId = roleImageId;
        }

        if (m_Role.roleAttr.ridePetImage > 0)
        {
            Data.RideDefine rideDef = Common.m_Configs.GetRideByID((int)m_Role.roleAttr.ridePetImage);
            if (rideDef == null)
            {
                int rd = (int)m_Role.roleAttr.ridePetImage;
                Data.RideDefine tempDef = null;
                int RideId = 0;
                for (int i = 0; i < Common.m_Configs.Ride.Count; i++)
                {
                    tempDef = Common.m_Configs.Ride[i];
                    if (tempDef.douding == rd || tempDef.doudingnv == rd ||
                        tempDef.saiyaren == rd || tempDef.bianzinan == rd ||
                        tempDef.kuge == rd || tempDef.xiongp == rd ||
                        tempDef.panzi == rd || tempDef.xiongpinv == rd ||
                        tempDef.maozinv == rd || tempDef.duanfajianv == rd ||
                        tempDef.shotaonv == rd || tempDef.lamei == rd)
                    {
                        RideId = tempDef.ID;
                        rideDef = Common.m_Configs.GetRideByID(RideId);
                        break;
                    }
                }
            }

            // A mount that can't be resolved is drawn as a plain body on the front renderer, with
            // no RIDE layer.
            if (rideDef == null)
            {
                NewOneBattleRoleShowImageInfo(m_RideFrontSpriteRender, imageId, true, RoleImageType.ROLE,
                                              (DirEnum)m_Role.roleAttr.dir, (ActionEnum)m_Role.roleAttr.action, false,
                                              m_RideFrontImageGo, m_Role.isMainRole, m_RoleFrontMaskGo,
                                              m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, false, null);
            }
            else
            {
                // The RIDE layer (rider image) goes on the back renderer with its own collider.
                // The ROLE layer draws the mount image, is flagged as the mount, and links to the
                // rider layer so ShowRoleText can wait for both sprites.
                long specilImageId = RoleLogic.GetSpecilRideImage(imageId, rideDef);
                RoleShowImageInfo rideRoleShow = NewOneBattleRoleShowImageInfo(
                    m_RideBackSpriteRender, specilImageId, true, RoleImageType.RIDE, (DirEnum)m_Role.roleAttr.dir,
                    (ActionEnum)m_Role.roleAttr.action, false, m_RideRoleImageGo, false, m_RoleFrontMaskGo,
                    m_RideBackSpriteRender, (ActionEnum)rideDef.rideType.type,
                    m_RideBackSpriteRender.GetComponent<BoxCollider2D>(), false, null, 0, false,
                    m_Role.roleAttr.ridePetImage);
                NewOneBattleRoleShowImageInfo(
                    m_RideRoleSpriteRender, m_Role.roleAttr.ridePetImage, true, RoleImageType.ROLE,
                    (DirEnum)m_Role.roleAttr.dir, (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo,
                    m_Role.isMainRole, m_RoleFrontMaskGo, m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, true,
                    rideRoleShow);
            }
        }
        else
        {
            NewOneBattleRoleShowImageInfo(
                m_RideRoleSpriteRender, imageId, true, RoleImageType.ROLE, (DirEnum)m_Role.roleAttr.dir,
                (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo, m_Role.isMainRole, m_RoleFrontMaskGo,
                m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, false, null);
            // Unmounted roles don't use the back renderer or the front mask, so both are hidden.
            GameObjectEx.SetActiveEx(this.m_RideBackSpriteRender, false);
            GameObjectEx.SetActiveEx(this.m_RoleFrontMaskGo, false);
        }
    }

    /// <summary>
    /// Turns a frame's offsets into a world position: xoffset/100 is added and yoffset/100
    /// subtracted from the pivot. For example, pivot (1, 2) with offsets 50 and 120 gives (1.5,
    /// 0.8). While shaking, the alternating jitter is added on top. A null frame gives
    /// Vector3.zero.
    /// </summary>
    private Vector3 OffsetImage(int index, RoleAnimaFrameInfo frameInfo)
    {
        if (null == frameInfo)
        {
            return Vector3.zero;
        }

        Vector3 offsetPos = m_PrivotRolePos;
        offsetPos.x += frameInfo.xoffset / 100.0f;
        offsetPos.y -= frameInfo.yoffset / 100.0f;
        if (m_ShakeFlag)
        {
            offsetPos.x += m_ShakeOffset;
            offsetPos.y += m_ShakeOffset;
            m_ShakeOffset = -m_ShakeOffset;
        }

        return offsetPos;
    }

    /// <summary>
    ///     移动每次帧更新的回调
    /// </summary>
    private void BattleRoleMoveUpdate()
    {
        // The pivot follows the tweened transform so layers drawn in Update move with it.
        m_PrivotRolePos = this.transform.position;
    }

    /// <summary>
    ///     移动每次step，播放音效
    /// </summary>
    /// <param name="index"></param>
    private void BattleRoleMoveChange(int index)
    {
        // Fires on each waypoint change, which is only hooked for path moves (fly paths).
        Sound.PlayImpl(SoundEnum.FLY_TWO);
    }

    /// <summary>
    ///     移动完成后，依次回调
    ///     召唤回调
    ///     背后角色进场回调
    ///     击退回调
    ///     召唤结束移动回调
    /// </summary>
    private void BattleRoleMoveComplete()
    {
        // Records the arrival spot truncated to whole map units, so CheckBackPos can compare it
        // with battleTargetPos. Clones skip this because they share the Role.
        if (!m_IsClone)
        {
            this.m_Role.battleNowPos.x = (int)m_curPos.x;
            this.m_Role.battleNowPos.y = (int)m_curPos.y;
        }

        MoveOverCheck();
    }

    public void FaceToPos(Vector3 pos)
    {
        // Turns toward a map position, leaving the facing alone when no direction can be worked
        // out.
        GetRoleMoveDir(m_curPos, pos);
    }

    public void FaceSelfPos()
    {
        // The lower side faces direction 3 toward the enemy and the upper side faces 7.
        // FaceUnSelfPos uses the reverse.
        if (Singleton<BattleLogic>.Instance.ThisSide(m_RoleBattlePos) == BattleSide.SIDE_DOWN)
        {
            m_Role.roleAttr.dir = 3;
        }
        else
        {
            m_Role.roleAttr.dir = 7;
        }

        ChangeDir();
    }

    public void FaceUnSelfPos()
    {
        if (Singleton<BattleLogic>.Instance.ThisSide(m_RoleBattlePos) == BattleSide.SIDE_DOWN)
        {
            m_Role.roleAttr.dir = 7;
        }
        else
        {
            m_Role.roleAttr.dir = 3;
        }

        ChangeDir();
    }

    /// <summary>
    /// Starts a linear move to map position _toPos, or along movePath (world points) when one is
    /// given, and stores the callback MoveOverCheck will fire on arrival. Calling it again replaces
    /// both the tween and the pending move callback.
    /// </summary>
    public void MoveTo(Vector3 _toPos, float _speed = 1.0f, MoveBattleRoleCallBack _cb = null,
                       GameObject defenseGo = null, bool moveOverDelete = false, bool changeDir = true,
                       bool changeAction = true, Vector3[] movePath = null, float movePathDuaration = 1.5f)
    {
        // The old tween is killed without completing, so its onComplete (and the callback it would
        // dispatch) is dropped rather than fired.
        transform.DOKill();
        if (m_MoveTweener != null)
        {
            m_MoveTweener.Kill(false);
        }

        if (movePath == null)
        {
            Vector3 mapToWorldPos = Singleton<MapLogic>.Instance.MapToWorld(_toPos.x, _toPos.y);
            // Duration is the map-space distance times 0.1 divided by speed. For example, 20 map
            // units at speed 1 takes 2 s, and at speed 2 takes 1 s. A path move instead uses
            // movePathDuaration as given.
            float duration = Vector3.Distance(_toPos, m_curPos) * 0.1f / _speed;
            m_MoveTweener = this.transform.DOMove(mapToWorldPos, duration, false);
        }
        else
        {
            m_MoveTweener = this.transform.DOPath(movePath, movePathDuaration);
        }

        m_MoveTweener.SetEase(Ease.Linear);
        m_MoveTweener.onUpdate = BattleRoleMoveUpdate;
        m_MoveTweener.onComplete = BattleRoleMoveComplete;
        if (movePath != null)
        {
            m_MoveTweener.onWaypointChange = BattleRoleMoveChange;
        }

        if (changeDir)
        {
            FaceToPos(_toPos);
        }

        // Walking is switched on only when it isn't already playing, so the walk cycle doesn't
        // restart.
        if (changeAction && m_Role.roleAttr.action != (int)ActionEnum.WALK /*跑步动画*/)
        {
            m_Role.roleAttr.action = (int)ActionEnum.WALK; /*跑步动画*/
            ChangeAction();
        }

        // Vector3.zero means "no map destination"; fly paths pass it so m_curPos keeps the last
        // map position.
        if (_toPos != Vector3.zero)
        {
            m_curPos = _toPos;
        }

        m_MoveCallBack = _cb;
        m_DefenseGo = defenseGo;
        m_moveOverDelete = moveOverDelete;
    }

    /// <summary>
    /// Asks BattleLogic for the facing from one map point to another. DirEnum.MAX means none could
    /// be chosen, and the facing is left as it is. The result tells whether the facing was already
    /// correct; FaceToPos ignores it.
    /// </summary>
    private bool GetRoleMoveDir(Vector3 from, Vector3 to)
    {
        DirEnum dir = Singleton<BattleLogic>.Instance.GetDirWithPos(from, to, true);
        bool result = (m_Role.roleAttr.dir == (int)dir);
        if (dir != DirEnum.MAX)
        {
            m_Role.roleAttr.dir = (int)dir;
            ChangeDir();
        }

        return result;
    }

    /// <summary>
    ///     移动完成的回调逻辑处理
    /// </summary>
    private void MoveOverCheck()
    {
        if ((null != m_MoveCallBack))
        {
            // Move callbacks are coroutines, started on CoroutineMgr's battle work so they survive
            // this object being deactivated by the deletion below.
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle,
                                                                m_MoveCallBack.Invoke(this.gameObject, m_DefenseGo));
            m_MoveCallBack = null;
        }
        else if ((null != m_EnterCallback))
        {
            /*开始入场*/
            ShowHp();
            if (m_Role.roleAttr.hp > 0)
            {
                PlayStand();
            }
            else
            {
                PlayDie();
            }

            m_EnterCallback.Invoke(m_RoleBattlePos);
            m_EnterCallback = null;
            SetOrderLayer();
        }
        else if ((null != m_MoveBackCallBack))
        {
            // The callback runs before the facing is reset to the slot's default. A role returning
            // to die keeps its current action.
            m_MoveBackCallBack.Invoke(this.gameObject, m_MoveBackDie);
            m_Role.roleAttr.dir = Singleton<BattleLogic>.Instance.GetRawDirByPos(m_RoleBattlePos);
            ChangeDir();
            if (!m_MoveBackDie && m_Role.roleAttr.action == (int)ActionEnum.WALK)
            {
                PlayStand();
            }

            m_MoveBackDie = false;
            m_MoveBackCallBack = null;
            SetOrderLayer();
        }
        else if (null != m_HurtBackCallBack)
        {
            m_HurtBackCallBack.Invoke(m_AttackGo, this.gameObject, m_PlayHurtBackDamgeInfo);
            m_PlayHurtBackDamgeInfo = null;
            m_HurtBackCallBack = null;
            if (null != m_ProtectGo)
            {
                m_ProtectGo.GetComponent<RoleBattleEvent>().m_ProtectFlag.Contains(524288L);
                m_ProtectGo = null;
            }
        }
        else if (m_Role.roleAttr.action == (int)ActionEnum.WALK) /*run结束后立刻恢复待机状态*/
        {
            PlayStand();
        }

        if (m_moveOverDelete)
        {
            DeleteBattleRole();
        }
    }

    /// <summary>
    /// Removes the role from the battle. A real role's slot is taken out of BattleScene's object
    /// and info maps so later lookups miss it; a clone leaves them alone because the slot belongs
    /// to the original. Both cases reset and deactivate the object.
    /// </summary>
    public void DeleteBattleRole()
    {
        if (!m_IsClone)
        {
            BattleScene sceneInfo = SingletonTemplate<BattleScene>.Instance;
            sceneInfo.m_battleRoleGo.Remove(m_RoleBattlePos);
            sceneInfo.m_roleInfos.Remove(m_RoleBattlePos);
            Debug.Log("角色被打飞，回收角色数据");
        }

        HideBattleRole();
        this.gameObject.SetActive(false);
    }

    #endregion Logic

    #region AnimatorEffect

    /// <summary>
    /// Adds a buff sprite or particle unless a BUFF layer with the same positive image id or
    /// particle id already exists. The pooled object is parented to the role, raised 0.3 units, and
    /// ordered by its configured effect type.
    /// </summary>
    private void InitBuffEffect(Data.buffEffect buffEffect)
    {
        long buffEffectId = buffEffect.effectId;
        {
            for (int i = 0; i < m_AllShowImageInfos.Count; i++)
            {
                if (m_AllShowImageInfos[i].m_ImageType == RoleImageType.BUFF)
                {
                    if (((m_AllShowImageInfos[i].m_ImageId > 0) && (m_AllShowImageInfos[i].m_ImageId == buffEffectId)) /*相同图片*/||
                        ((m_AllShowImageInfos[i].m_ParticalId > 0) && (m_AllShowImageInfos[i].m_ParticalId == buffEffect.particlId)) /*相同粒子*/)
                    {
                        return;
                    }
                }
            }
        }
        var buffGo = Singleton<GoManager>.Instance.getBattleBuffEffectGo();
        Common.SetParent(buffGo, this.gameObject, true);
        RoleShowImageInfo showImageInfo = NewOneBattleRoleShowImageInfo(
            buffGo.GetComponent<SpriteRenderer>(), buffEffectId, true, RoleImageType.BUFF, DirEnum.DOWN,
            ActionEnum.ATTACK, false, buffGo, false, null, null, ActionEnum.MIN, null, false, null, buffEffect.particlId, false);
        showImageInfo.m_OffsetEx = new Vector3(0, 0.3f);
        showImageInfo.m_EffectType = (BattleEffectType)buffEffect.type;
        SetOrderLayer();
        m_roleBuffList.Add(buffGo);
    }

    /// <summary>
    /// Rebuilds the WING layer when the equipped wing changed or reFresh is true. A wing is drawn
    /// only when the wing id is positive and the local setting "BattleWingFlg" equals 1.
    /// m_UseWingId records the id either way, so an unchanged id isn't checked again.
    /// </summary>
    private void ChangeWing(bool reFresh = false)
    {
        if (m_UseWingId == m_Role.roleAttr.useWingId && !reFresh)
            return;
        m_WingSpriteRender.gameObject.SetActive(false);
        RoleShowImageInfo wingShow = GetRoleShowImageByType(RoleImageType.WING);
        if (wingShow != null)
        {
            wingShow.Clear();
            m_AllShowImageInfos.Remove(wingShow);
        }

        if (m_Role.roleAttr.useWingId > 0 && LocalStore.GetIntValue("BattleWingFlg", 0) == 1)
        {
            Data.WingDefine wingDef = Common.m_Configs.GetWingByID(m_Role.roleAttr.useWingId);
            if (wingDef != null)
            {
                if (wingDef.imageId > 0)
                {
                    m_WingSpriteRender.gameObject.SetActive(true);
                    NewOneBattleRoleShowImageInfo(
                        m_WingSpriteRender, wingDef.imageId, true, RoleImageType.WING,
                        (DirEnum)m_Role.roleAttr.dir, ActionEnum.ATTACK, false, m_WingSpriteRender.gameObject, false,
                        null, null, ActionEnum.ATTACK, null, false, null);
                }
            }
        }

        m_UseWingId = m_Role.roleAttr.useWingId;
    }

    /// <summary>
    /// Rebuilds every aura: the wing, the character aura (back and front sprites plus particle
    /// managers), two item aura slots, and a born effect found through the image-effect config by
    /// body image, falling back to mount image. All three kinds of old particle managers are
    /// released first so none are duplicated.
    /// </summary>
    private void InitNormalBattleEffect()
    {
        ChangeWing();
        ClearNewArua();
        ClearNewItemArua();
        ClearNewItemAruaA();
        Data.AruaDefine aruaDef = Common.m_Configs.GetAruaByID(m_Role.roleAttr.useAruaId);
        if (aruaDef != null)
        {
            if (aruaDef.imageId > 0)
            {
                var aruaGo = Singleton<GoManager>.Instance.getBattleAruaEffectGo();
                Common.SetParent(aruaGo, this.gameObject, true);
                NewOneBattleRoleShowImageInfo(aruaGo.GetComponent<SpriteRenderer>(),
                                              aruaDef.imageId, true, RoleImageType.ARUA, DirEnum.DOWN, ActionEnum.ATTACK,
                                              false, aruaGo, false, null, null, ActionEnum.MIN, null, false, null);
                m_roleAruaList.Add(aruaGo);
            }

            if (aruaDef.frontImageId > 0)
            {
                var aruaGo = Singleton<GoManager>.Instance.getBattleAruaEffectGo();
                // Front aura sprites are moved to the "Battle" sorting layer so their fixed order
                // of 6 or 7 places them over the body.
                aruaGo.GetComponent<SpriteRenderer>().sortingLayerName = "Battle";
                Common.SetParent(aruaGo, this.gameObject, true);
                RoleShowImageInfo showImage = NewOneBattleRoleShowImageInfo(
                    aruaGo.GetComponent<SpriteRenderer>(), aruaDef.frontImageId, true, RoleImageType.FRONTARUA,
                    DirEnum.DOWN, ActionEnum.ATTACK, false, aruaGo, false, null, null, ActionEnum.MIN, null, false,
                    null);
                showImage.m_EffectType = BattleEffectType.FRONT;
                m_roleAruaList.Add(aruaGo);
            }

            if (aruaDef.frontparticleName > 0)
            {
                ChangeNewArua(aruaDef.frontparticleName, true);
            }

            if (aruaDef.particleName > 0)
            {
                ChangeNewArua(aruaDef.particleName, false);
            }
        }

        aruaDef = Common.m_Configs.GetAruaByID(m_Role.roleAttr.itemAruaUseId);
        if (aruaDef != null)
        {
            if (aruaDef.frontparticleName > 0)
            {
                ChangeNewItemArua(aruaDef.frontparticleName, true);
            }

            if (aruaDef.particleName > 0)
            {
                ChangeNewItemArua(aruaDef.particleName, false);
            }
        }

        aruaDef = Common.m_Configs.GetAruaByID(m_Role.roleAttr.itemAruaUseIdA);
        if (aruaDef != null)
        {
            if (aruaDef.frontparticleName > 0)
            {
                ChangeNewItemAruaA(aruaDef.frontparticleName, true);
            }

            if (aruaDef.particleName > 0)
            {
                ChangeNewItemAruaA(aruaDef.particleName, false);
            }
        }

        Data.ImageEffectDefine imageEffectDef = Common.m_Configs.GetImageEffectByID(m_Role.roleAttr.imageId);
        if (imageEffectDef == null)
        {
            imageEffectDef = Common.m_Configs.GetImageEffectByID(m_Role.roleAttr.ridePetImage);
        }

        if ((imageEffectDef != null) && (imageEffectDef.bornEffectId > 0))
        {
            aruaDef = Common.m_Configs.GetAruaByID(imageEffectDef.bornEffectId);
            if (aruaDef.imageId > 0)
            {
                var aruaGo = Singleton<GoManager>.Instance.getBattleAruaEffectGo();
                aruaGo.GetComponent<SpriteRenderer>().sortingLayerName = "Battle";
                Common.SetParent(aruaGo, this.gameObject, true);
                NewOneBattleRoleShowImageInfo(aruaGo.GetComponent<SpriteRenderer>(),
                                              aruaDef.imageId, true, RoleImageType.BORNARUA, DirEnum.DOWN,
                                              ActionEnum.ATTACK, false, aruaGo, false, null, null, ActionEnum.MIN,
                                              null, false, null);
                m_roleAruaList.Add(aruaGo);
            }

            if (aruaDef.frontImageId > 0)
            {
                var aruaGo = Singleton<GoManager>.Instance.getBattleAruaEffectGo();
                aruaGo.GetComponent<SpriteRenderer>().sortingLayerName = "Battle";
                Common.SetParent(aruaGo, this.gameObject, true);
                RoleShowImageInfo showImage = NewOneBattleRoleShowImageInfo(
                    aruaGo.GetComponent<SpriteRenderer>(), aruaDef.frontImageId, true, RoleImageType.BORNFRONTARUA,
                    DirEnum.DOWN, ActionEnum.ATTACK, false, aruaGo, false, null, null, ActionEnum.MIN, null, false,
                    null);
                showImage.m_EffectType = BattleEffectType.FRONT;
                m_roleAruaList.Add(aruaGo);
            }
        }

        SetOrderLayer();
    }

    /// <summary>
    /// Shows the configured trail on the Role layer. Ids of 0 or less do nothing; Init hides the
    /// trail separately in that case.
    /// </summary>
    private void InitNormalBattleTrail(long id)
    {
        if (id > 0)
        {
            Common.ShowRoleTrailEffect(this.gameObject, (int)id, EUnityLayer.Role, true);
        }
    }

    /// <summary>
    /// Collects first and removes afterwards so the list isn't modified while it is being scanned.
    /// Each removed layer is cleared before removal.
    /// </summary>
    public void FreeAttackEffect()
    {
        List<RoleShowImageInfo> removeList = new List<RoleShowImageInfo>();
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            if (m_AllShowImageInfos[i].m_ImageType == RoleImageType.ATTACKEFFECT)
            {
                removeList.Add(m_AllShowImageInfos[i]);
            }
        }

        for (int i = 0; i < removeList.Count; i++)
        {
            if (m_AllShowImageInfos.Contains(removeList[i]))
            {
                removeList[i].Clear();
                m_AllShowImageInfos.Remove(removeList[i]);
            }
        }
    }

    /// <summary>
    /// Releases every BUFF, aura and attack-effect layer. Sprite objects are hidden and dropped
    /// from the pooled lists, particles are pushed back to GoManager's pool with their id and
    /// reference zeroed, and entries are then cleared and removed in a second pass.
    /// </summary>
    private void FreeBuffEffect()
    {
        List<RoleShowImageInfo> removeList = new List<RoleShowImageInfo>();
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            if (m_AllShowImageInfos[i].m_ImageType == RoleImageType.BUFF)
            {
                m_AllShowImageInfos[i].m_SpriteGo.SetActive(false);
                if (m_roleBuffList.Contains(m_AllShowImageInfos[i].m_SpriteGo))
                {
                    m_roleBuffList.Remove(m_AllShowImageInfos[i].m_SpriteGo);
                }

                if ((m_AllShowImageInfos[i].m_ParticalId > 0) && (m_AllShowImageInfos[i].m_ParticalGo != null))
                {
                    Singleton<GoManager>.Instance.PushParticle(m_AllShowImageInfos[i].m_ParticalId,
                                                               m_AllShowImageInfos[i].m_ParticalGo, null, true);
                    m_AllShowImageInfos[i].m_ParticalGo = null;
                    m_AllShowImageInfos[i].m_ParticalId = 0;
                }

                removeList.Add(m_AllShowImageInfos[i]);
            }
            else if (m_AllShowImageInfos[i].m_ImageType == RoleImageType.ARUA ||
                     m_AllShowImageInfos[i].m_ImageType == RoleImageType.FRONTARUA ||
                     m_AllShowImageInfos[i].m_ImageType == RoleImageType.BORNARUA ||
                     m_AllShowImageInfos[i].m_ImageType == RoleImageType.BORNFRONTARUA)
            {
                m_AllShowImageInfos[i].m_SpriteGo.SetActive(false);
                if (m_roleAruaList.Contains(m_AllShowImageInfos[i].m_SpriteGo))
                {
                    m_roleAruaList.Remove(m_AllShowImageInfos[i].m_SpriteGo);
                }

                if ((m_AllShowImageInfos[i].m_ParticalId > 0) && (m_AllShowImageInfos[i].m_ParticalGo != null))
                {
                    Singleton<GoManager>.Instance.PushParticle(m_AllShowImageInfos[i].m_ParticalId,
                                                               m_AllShowImageInfos[i].m_ParticalGo, null, true);
                    m_AllShowImageInfos[i].m_ParticalGo = null;
                    m_AllShowImageInfos[i].m_ParticalId = 0;
                }

                removeList.Add(m_AllShowImageInfos[i]);
            }
            else if (m_AllShowImageInfos[i].m_ImageType == RoleImageType.ATTACKEFFECT)
            {
                removeList.Add(m_AllShowImageInfos[i]);
            }
        }

        for (int i = 0; i < removeList.Count; i++)
        {
            if (m_AllShowImageInfos.Contains(removeList[i]))
            {
                removeList[i].Clear();
                m_AllShowImageInfos.Remove(removeList[i]);
            }
        }
    }

    /// <summary>
    /// Called every frame. Each layer draws itself, and a spinning layer then steps its direction
    /// once per frame, wrapping from the last value before MAX back to DOWN.
    /// </summary>
    private void ShowRoleBattleImage()
    {
        {
            for (int i = 0; i < m_AllShowImageInfos.Count; i++)
            {
                RoleShowImageInfo item = m_AllShowImageInfos[i];
                ShowRoleBattleImageImpl(item);
                if (!item.m_isDelete && item.m_IsSpin)
                {
                    DirEnum dir = item.m_Dir;
                    dir++;
                    if (dir >= DirEnum.MAX)
                    {
                        dir = DirEnum.DOWN;
                    }

                    item.ChangeDir(dir);
                }
            }
        }
    }

    /// <summary>
    /// Resets the HUD height to its sentinel so ShowRoleText measures it again on the next loaded
    /// frame.
    /// </summary>
    private void refreshHudPos()
    {
        m_roleY = 9999;
    }

    public Vector3 GetRideDamagePos()
    {
        return m_DamageRidePos;
    }

    public Vector3 GetRoleDamagePos()
    {
        return m_DamageRolePos;
    }

    /// <summary>
    /// Positions everything tied to the body sprite. It runs only for the ROLE layer and acts once
    /// that sprite is loaded, and also the rider sprite when mounted. The blood marker goes to the
    /// sprite's lower right; damage anchors, wing position, HUD, chat bubble and status icon are
    /// placed from the measured head height.
    /// </summary>
    private void ShowRoleText(RoleShowImageInfo showImageInfo)
    {
        bool loadSuccess = false;
        bool rideLoadSuccess = true;
        if ((showImageInfo.m_SpriteRenderer.sprite != null) && showImageInfo.m_loadingOk)
        {
            loadSuccess = true;
            m_bloodEffect.transform.position = new Vector2(
                showImageInfo.m_SpriteRenderer.transform.position.x + showImageInfo.m_SpriteRenderer.sprite.bounds.size.x / 2.0f + 0.1f,
                showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f);
            m_SliceChat.transform.position = new Vector2(
                m_SliceChat.transform.position.x,
                showImageInfo.m_SpriteRenderer.transform.position.y + 0.1f);
        }


        // A mounted ROLE layer waits for its linked rider sprite as well, and the chat anchor is
        // taken from the rider's height instead.
        if (showImageInfo.m_IsBaseRidePet)
        {
            rideLoadSuccess = false;
            if (showImageInfo.m_RideRoleShow != null)
            {
                if (showImageInfo.m_RideRoleShow.m_SpriteRenderer.sprite != null)
                {

                    rideLoadSuccess = true;
                    m_SliceChat.transform.position = new Vector2(
                    m_SliceChat.transform.position.x,
                    showImageInfo.m_RideRoleShow.m_SpriteRenderer.transform.position.y + 0.1f);
                }
            }
        }

        if (loadSuccess && rideLoadSuccess)
        {
            Vector2 offset = Vector2.zero;
            if (showImageInfo.m_IsBaseRidePet)
            {
                m_DamageRolePos = this.transform.position + new Vector3(0, 1, 0);
                m_DamageRidePos = this.transform.position;
            }
            else
            {
                m_DamageRolePos = this.transform.position + new Vector3(0, 1, 0);
                m_DamageRidePos = this.transform.position;
            }

            // The head height is measured once, relative to the transform, and then reused while
            // the role moves, so bobbing frames don't shake the HUD.
            if (m_roleY == 9999)
            {
                m_roleY = m_SliceChat.transform.position.y - this.gameObject.transform.position.y;
            }

            //翅膀位置暂时改下，多动作模型中有qiaoxiong1.xml文件，里面有配置方向的偏移量，
            if (m_UseWingId > 0)
            {
                // Base wing anchor for each direction, built from the body sprite's bounds.
                // Directions not listed (including 0 and 4) use the centered anchor.
                switch (m_Role.roleAttr.dir)
                {
                    case 1: //RIGHT = 1
                        offset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x + showImageInfo.m_SpriteRenderer.sprite.bounds.size.x, this.transform.position.y + showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f + 0.2f, 0.0f);
                        break;
                    case 2: //RIGHT_UP = 2
                        offset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x + showImageInfo.m_SpriteRenderer.sprite.bounds.size.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f, 0.0f);
                        break;
                    case 3: //UP = 3
                        offset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x + showImageInfo.m_SpriteRenderer.sprite.bounds.size.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f, 0.0f);
                        break;
                    case 5: //LEFT_UP = 5
                        offset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f, 0.0f);
                        break;
                    case 6: //LEFT = 6
                        offset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f, 0.0f);
                        break;
                    case 7: //LEFT_DOWN = 7
                        offset = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x, this.transform.position.y + showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f + 0.2f, 0.0f);
                        break;
                    default: //DOWN = 0
                        offset = new Vector3(this.transform.position.x, showImageInfo.m_SpriteRenderer.transform.position.y - showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2.0f + 0.1f, 0.0f);
                        break;
                }

                // Per-image wing fixes are keyed by image id * 1000 + wing id; for example, image
                // 100123 with wing 7 looks up 100123007. When that key is missing, the fix keyed
                // by the wing id alone is used.
                var data = Common.m_Configs.GetFixWingByID(showImageInfo.m_ImageId * 1000 + m_UseWingId);
                if (data != null)
                {
                    //待机状态查找待机状态下的偏移量
                    for (int i = 0; i < data.fixWingPos.Count; i++)
                    {
                        // The standing offset for the current direction is always added; while
                        // walking, the walking offset for that direction is added on top.
                        if (m_Role.roleAttr.dir == data.fixWingPos[i].dir && data.fixWingPos[i].action == (int)ActionEnum.STAND)
                        {
                            Vector2 os = new Vector2(data.fixWingPos[i].x, data.fixWingPos[i].y);
                            offset += os;
                            break;
                        }
                    }

                    if (m_Role.roleAttr.action == (int)ActionEnum.WALK)
                    {
                        for (int i = 0; i < data.fixWingPos.Count; i++)
                        {
                            if (m_Role.roleAttr.dir == data.fixWingPos[i].dir && (int)m_Role.roleAttr.action == data.fixWingPos[i].action)
                            {
                                Vector2 os = new Vector2(data.fixWingPos[i].x, data.fixWingPos[i].y);
                                offset += os;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    data = Common.m_Configs.GetFixWingByID(m_UseWingId);
                    if (data != null)
                    {
                        //待机状态查找待机状态下的偏移量
                        for (int i = 0; i < data.fixWingPos.Count; i++)
                        {
                            if (m_Role.roleAttr.dir == data.fixWingPos[i].dir && data.fixWingPos[i].action == (int)ActionEnum.STAND)
                            {
                                Vector2 os = new Vector2(data.fixWingPos[i].x, data.fixWingPos[i].y);
                                offset += os;
                                break;
                            }
                        }

                        if (m_Role.roleAttr.action == (int)ActionEnum.WALK)
                        {
                            //奔跑状态根据方向查找
                            for (int i = 0; i < data.fixWingPos.Count; i++)
                            {
                                if (m_Role.roleAttr.dir == data.fixWingPos[i].dir && (int)m_Role.roleAttr.action == data.fixWingPos[i].action)
                                {
                                    Vector2 os = new Vector2(data.fixWingPos[i].x, data.fixWingPos[i].y);
                                    offset += os;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // The offset is stored relative to the transform only the first time after a reset, so
            // later frames just follow the transform.
            if (m_WingX == 999)
            {
                m_WingX = offset.x - this.gameObject.transform.position.x;
            }

            if (m_WingY == 999)
            {
                m_WingY = offset.y - this.gameObject.transform.position.y;
            }

            m_WingPos = new Vector2(this.gameObject.transform.position.x + m_WingX, this.gameObject.transform.position.y + m_WingY);
            float fixSizeX = 0.0f;
            // HUD height is the measured head height plus the optional per-image fix from the
            // select-size config. The HP screen sits 0.5 above it and the chat bubble 0.1 above
            // it.
            float fixSizeY = this.gameObject.transform.position.y + m_roleY;
            Data.BattleSelectSizeDefine roleSelectData = Common.m_Configs.GetBattleSelectSizeByID(m_Role.roleAttr.imageId);
            if (roleSelectData != null)
            {
                if (roleSelectData.fixSize != null)
                {
                    fixSizeX += roleSelectData.fixSize.x;
                    fixSizeY += roleSelectData.fixSize.y;
                }
            }

            roleScreen.SetPostion(fixSizeY + 0.5f);
            m_SliceChat.transform.position = new Vector2(m_SliceChat.transform.position.x, fixSizeY + 0.1f);
            SingletonMono<BattleUIMgr>.Instance.SetRoleBattleSStatusPosByVect(this.gameObject,
                                                                              new Vector2(
                                                                                  m_SliceChat.transform.position.x,
                                                                                  fixSizeY));
            if (m_chatGo != null)
            {
                m_chatGo.transform.position = new Vector2(m_SliceChat.transform.position.x + fixSizeX,
                                                          fixSizeY + 0.1f);
            }

            setSliceChatImagePos(m_SliceChat.transform.position);
        }
    }

    /// <summary>
    /// Marks the wing offset as unmeasured so the next loaded frame measures it again.
    /// </summary>
    public void resetWingPos()
    {
        m_WingX = 999;
        m_WingY = 999;
    }

    /// <summary>
    /// true removes the WING layer and forgets the wing id; false rebuilds the wing from the
    /// current id and measures it again.
    /// </summary>
    public void hideWing(bool flg)
    {
        if (flg)
        {
            RoleShowImageInfo wingShow = GetRoleShowImageByType(RoleImageType.WING);
            if (wingShow != null)
            {
                wingShow.Clear();
                m_AllShowImageInfos.Remove(wingShow);
                m_UseWingId = 0;
            }
        }
        else
        {
            ChangeWing(true);
            resetWingPos();
        }
    }

    /// <summary>
    /// Animation-end handler passed to every layer. One-shot layers fire their self-effect or
    /// monster-call callback and leave the list. Non-repeating layers fire the attack callback
    /// once, the escape callback after the SAD action, and clear the death flags after DEAD.
    /// </summary>
    private void PlayComplate(RoleShowImageInfo showImageInfo)
    {
        if (showImageInfo.m_OverDelete)
        {
            if (showImageInfo.m_SelfEffectCallBack != null)
            {
                // The self-effect callback gets the stored attacker and this role, and ChangeImage
                // then applies any image change the callback made.
                showImageInfo.m_SelfEffectCallBack.Invoke(m_AttackGo, this.gameObject);
                showImageInfo.m_SelfEffectCallBack = null;
                ChangeImage();
            }

            if (showImageInfo.m_MonsterCallCallback != null)
            {
                showImageInfo.m_MonsterCallCallback.Invoke();
                // A summon effect hid the role's own images (PlayCallEffect), so they are shown
                // again here.
                HideSelfImage(true);
                showImageInfo.m_MonsterCallCallback = null;
            }

            m_AllShowImageInfos.Remove(showImageInfo);
        }
        else
        {
            if (!showImageInfo.m_IsRepeat)
            {
                // Only non-repeating animations fire the attack callback, so PlayAttack with
                // isRepeat true never fires it from here.
                if (showImageInfo.m_AttackCallBack != null)
                {
                    showImageInfo.m_AttackCallBack.Invoke(this.gameObject, showImageInfo.m_DefenseGos,
                                                          showImageInfo.m_AttackCallBackDamageInfo);
                    showImageInfo.m_AttackCallBack = null;
                    showImageInfo.m_AttackCallBackDamageInfo = null;
                    showImageInfo.m_DefenseGos = null;
                }

                if (showImageInfo.m_Action == ActionEnum.SAD && showImageInfo.m_EscapeCallBack != null)
                {
                    showImageInfo.m_EscapeCallBack.Invoke(this.gameObject, m_EscapeResult);
                    showImageInfo.m_EscapeCallBack = null;
                }

                if (showImageInfo.m_Action == ActionEnum.DEAD)
                {
                    if (m_PlayDieFlag)
                    {
                        m_PlayDieFlag = false;
                        m_DieFlying = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws one layer. Image ids above 99999 go through NewShowImage; a layer with a particle id
    /// and no particle object instead pops one from GoManager and parents it to this slot's object.
    /// </summary>
    private void ShowRoleBattleImageImpl(RoleShowImageInfo showImageInfo)
    {
        if ((null != showImageInfo) && (showImageInfo.m_ImageId > 99999))
        {
            showImageInfo.NewShowImage(m_Role, m_PrivotRolePos, PlayComplate, false, m_WingPos);
            if (RoleImageType.ROLE == showImageInfo.m_ImageType)
            {
                ShowRoleText(showImageInfo);
            }

            // A pending escape resolves here once its deadline passes, then the deadline is zeroed
            // so it fires once. Success runs to the outer position and deletes the role on
            // arrival; failure plays a single DAMAGE animation.
            if ((m_EscapeTimeout > 0.0f) && (m_EscapeTimeout <= Time.realtimeSinceStartup))
            {
                if (m_EscapeResult)
                {
                    // A dead role escapes without turning or walking.
                    if (m_Role.roleAttr.action == (int)ActionEnum.DEAD)
                    {
                        //死亡逃跑，不播放逃跑动作
                        MoveTo(Singleton<BattleLogic>.Instance.CacleBattleRolePosition(m_RoleBattlePos, true), 2.0f,
                               EscapeSuccessCallback, null, false, false, false);
                    }
                    else
                    {
                        MoveTo(Singleton<BattleLogic>.Instance.CacleBattleRolePosition(m_RoleBattlePos, true), 2.0f,
                               EscapeSuccessCallback);
                    }
                }
                else
                {
                    m_Role.roleAttr.action = (int)ActionEnum.DAMAGE;
                    ChangeAction(false);
                }

                m_EscapeTimeout = 0.0f;
            }
        }
        else if ((null != showImageInfo) && (showImageInfo.m_ParticalId > 0 && showImageInfo.m_ParticalGo == null))
        {
            showImageInfo.m_ParticalGo = Singleton<GoManager>.Instance.PopParticle(showImageInfo.m_ParticalId);
            Common.SetParent(showImageInfo.m_ParticalGo, SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[m_Role.roleBattlePos], true);
        }
    }

    /// <summary>
    /// Shows the reflect effect (id 160010) in front of this role. The reflecting target is stored
    /// as m_AttackGo for the effect callback.
    /// </summary>
    public void PlayReflex(GameObject defenseGo, SelfEffectBattleRoleCallBack _cb = null)
    {
        m_AttackGo = defenseGo;
        SetSelfEffect(160010, BattleEffectType.FRONT, new Vector3(0.0f, 0.1f), _cb);
    }

    /// <summary>
    /// Plays the attack animation and stores the callback on the ROLE layer for PlayComplate to
    /// fire when a non-repeating animation ends. Capture attacks don't turn the target; other
    /// attacks turn the first defender toward this role.
    /// </summary>
    public void PlayAttack(List<GameObject> defenseGos, AttackBattleRoleCallBack _cb, bool isCapture = false,
                           bool protectRoleStatus = false, bool isRepeat = false, bool isDieFly = false,
                           BattleScene.DamgeInfo damgeInfo = null)
    {
        // Pending hurt-recovery and dodge-return timers are cancelled so they can't switch the
        // role to standing or move it in the middle of an attack.
        if (null != m_selfhurtScheduler)
        {
            m_selfhurtScheduler.StopScheduler();
            m_selfhurtScheduler = null;
        }

        if (PlayDodgeScheduler != null)
        {
            PlayDodgeScheduler.StopScheduler();
            PlayDodgeScheduler = null;
        }

        RoleShowImageInfo roleShow = GetRoleShowImageByType(RoleImageType.ROLE);
        if (roleShow != null)
        {
            roleShow.m_AttackCallBack = _cb;
            roleShow.m_AttackCallBackDamageInfo = damgeInfo;
            roleShow.m_DefenseGos = defenseGos;
            roleShow.m_IsRepeat = isRepeat;
            if (isDieFly)
                roleShow.m_isSlowAttack = true;
        }

        m_Role.roleAttr.action = (int)ActionEnum.ATTACK; /*攻击动画*/
        ChangeAction(isRepeat);
        if (!isCapture)
        {
            if (defenseGos != null && defenseGos.Count > 0)
            {
                defenseGos[0].GetComponent<RoleBattleEvent>().FaceToPos(m_Role.battleNowPos);
            }
        }

        m_Role.earthRound = false;
    }

    /// <summary>
    /// Plays the defense or damage pose. A defense pose shows the defense icon unless the hit is
    /// blocked, and a blocked hit shows the block icon instead. The pose repeats only when no
    /// attacker is given. callInterval schedules a return to standing, and a set protector also
    /// plays hurt and is sent back.
    /// </summary>
    public void PlayHurt(GameObject attackGo = null, bool defenseFlag = false, float callInterval = 0f, bool isBlock = false)
    {
        if (defenseFlag)
        {
            m_Role.roleAttr.action = (int)ActionEnum.DEFENSE; /*防御反击动画*/
            if (!isBlock)
            {
                PlayDefenseImage();
            }
        }
        else
        {
            m_Role.roleAttr.action = (int)ActionEnum.DAMAGE; /*受击动画*/
        }
        if (isBlock)
        {
            PlayBlockImage();
        }
        ChangeAction(attackGo == null);
        m_AttackGo = attackGo;
        // Shaking applies only when hit by a known attacker, and it stops in PlayStand, PlayDie or
        // a knockback.
        m_ShakeFlag = (null != attackGo);
        if (callInterval > 0f)
        {
            if (null != m_selfhurtScheduler)
            {
                m_selfhurtScheduler.StopScheduler();
            }

            m_selfhurtScheduler = Scheduler.DaleyScheduler(callInterval, PlayHurtSelfCallback);
        }

        if (null != m_ProtectGo && m_ProtectGo != this.gameObject)
        {
            // The protector mirrors the hurt pose and then returns to its own slot.
            m_ProtectGo.GetComponent<RoleBattleEvent>().PlayHurt();
            ProtectGPlayHUrtBackCallback();
        }
    }

    public void OnlyPlayHurt(bool defenseFlag)
    {
        if (defenseFlag)
        {
            m_Role.roleAttr.action = (int)ActionEnum.DEFENSE; /*防御反击动画*/
        }
        else
        {
            m_Role.roleAttr.action = (int)ActionEnum.DAMAGE; /*受击动画*/
        }

        ChangeAction();
    }

    /*Hurt计时，受击播放完切换回原状态*/
    private void PlayHurtSelfCallback()
    {
        // Stands only if still alive, so a role that died in the meantime keeps its death pose.
        if (m_Role.roleAttr.hp > 0)
        {
            PlayStand();
        }
    }

    /*保护的时候角色保护的一瞬间播放受击抖动*/
    private void ProtectGPlayHUrtBackCallback()
    {
        // Sends the protector back at speed 2. It falls on arrival when its flag list contains the
        // constant 262144, and otherwise stands facing its own side.
        if (null != m_ProtectGo)
        {
            Debug.Log("ProtectGPlayHUrtBackCallback");
            RoleBattleEvent event_ = m_ProtectGo.GetComponent<RoleBattleEvent>();
            bool moveBackDie = event_.m_ProtectFlag.Contains(262144L);
            event_.MoveBack(ProtectMoveBackCallback, moveBackDie, 2f, true);
            m_ProtectGo = null;
        }
    }

    //不受damage影响，例如放下马
    private void PlayHUrtBackNoActionCallback(BattleScene.DamgeInfo damgeInfo = null)
    {
        // Fires the stored hurt-back callback without a knockback move, then releases the
        // protector the same way as above.
        if (null != m_HurtBackCallBack)
        {
            Debug.Log("PlayHUrtBackNoActionCallback");
            m_HurtBackCallBack.Invoke(m_AttackGo, this.gameObject, damgeInfo);
            m_HurtBackCallBack = null;
            if (null != m_ProtectGo)
            {
                RoleBattleEvent event_ = m_ProtectGo.GetComponent<RoleBattleEvent>();
                bool moveBackDie = event_.m_ProtectFlag.Contains(262144L);
                event_.MoveBack(ProtectMoveBackCallback, moveBackDie, 2f, true);
                m_ProtectGo = null;
            }
        }
    }

    /// 受击位移
    public void PlayHurtBack(GameObject attackGo, HurtBackBattleRoleCallBack _cb, bool isNoBack, bool isFly = false,
                             BattleScene.DamgeInfo damgeInfo = null, bool isDefense = false)
    {
        m_HurtBackCallBack = _cb;
        m_PlayHurtBackDamgeInfo = damgeInfo;
        m_AttackGo = attackGo;

        if (!isNoBack)
        {
            m_ShakeFlag = false;
            MoveFall(1f, !isFly, 2);
        }
        else
        {
            if (m_hurtScheduler != null)
            {
                m_hurtScheduler.StopScheduler();
            }

            m_hurtScheduler = Scheduler.DaleyScheduler(0.2f, () => { PlayHUrtBackNoActionCallback(damgeInfo); });
        }
    }

    /// <summary>
    /// Returns to the standing pose and stops shaking. With dir true it also flips between facings
    /// 3 and 7. A role marked dead is unmarked and its buff visuals are rebuilt, since PlayDie had
    /// cleared them.
    /// </summary>
    public void PlayStand(bool dir = false)
    {
        m_ShakeFlag = false;
        m_Role.roleAttr.action = (int)ActionEnum.STAND; /*待机动画*/
        if (dir)
        {
            if (m_Role.roleAttr.dir == 3 /*UP = 3*/)
            {
                m_Role.roleAttr.dir = 7; /*LEFT_DOWN = 7*/
            }
            else
            {
                m_Role.roleAttr.dir = 3; /*UP = 3*/
            }

            ChangeDir();
        }

        ChangeAction();
        if (m_Role.isBattleDie)
        {
            m_Role.isBattleDie = false;
            RefreshRoleBuffInfo();
        }
    }

    /*
      判断死了的角色如果被附体过来血量大于0自动活过来
     */
    void checkAlive()
    {
        // Revives a dead role whose hp rose above 0 through PlayStand. Update checks this every
        // frame.
        if (m_Role.isBattleDie)
        {
            if (m_Role.roleAttr.hp > 0)
            {
                PlayStand();
            }
        }
    }

    /*
       如果角色死亡，指令先于死亡动画达到的时候捕捉到指令并且修正方向朝上
    */
    public void checkDie()
    {
        // Puts a role with no hp into the death pose unless it is already there.
        if (m_Role.roleAttr.hp <= 0)
        {
            if (m_Role.roleAttr.action != (int)ActionEnum.DEAD)
            {
                PlayDie();
            }
        }
    }

    public void PlayDefense(GameObject attackGo)
    {
        // Single defense pose with shaking, against the given attacker.
        m_Role.roleAttr.action = (int)ActionEnum.DEFENSE; /*防御反击动画*/
        ChangeAction(false);
        m_AttackGo = attackGo;
        m_ShakeFlag = true;
    }

    /*
     * mainTarget true全局 false单体
     */
    public void PlayDodge(bool mainTarget)
    {
        // Steps back two positions while walking. For a single-target dodge the return is
        // scheduled 0.5 s later; for an area dodge the caller must bring the role back.
        MoveFall(1f, true, 2);
        if (!mainTarget)
        {
            if (PlayDodgeScheduler != null)
            {
                PlayDodgeScheduler.StopScheduler();
            }

            PlayDodgeScheduler = Scheduler.DaleyScheduler(0.5f, DodgeBack);
        }
    }

    private void DodgeBack()
    {
        MoveBack();
    }

    public void PlayMiss()
    {
        PlayBattleRoleStatusImage("miss");
    }

    /// <summary>
    /// Enters the death pose. The death flags set here tell CheckBackPos and isDieFlying that the
    /// role is settled, and marking it dead makes RefreshRoleBuffInfo clear all status icons and
    /// buff sprites.
    /// </summary>
    public void PlayDie()
    {
        m_ShakeFlag = false;
        m_Role.roleAttr.action = (int)ActionEnum.DEAD; /*死亡动画*/
        ChangeAction(false);
        m_PlayDieFlag = true;
        m_DieFlying = true;
        m_Role.isBattleDie = true;
        RefreshRoleBuffInfo();
    }

    public void PlaySelfEffect(GameObject attackGo, int effectId, BattleEffectType effectType,
                               SelfEffectBattleRoleCallBack cb = null)
    {
        m_AttackGo = attackGo;
        SetSelfEffect(effectId, effectType, new Vector3(0.0f, 0.1f), cb);
    }

    /// <summary>
    /// Sends a pet back to the slot five below its own, to that role's current spot when it is
    /// present or to the slot's entry position otherwise. For example, slot 17 goes to slot 12. The
    /// role is deleted on arrival, and only a living pet shows the escape icon and walks.
    /// </summary>
    public void PlayGoToPetBag(bool isDie)
    {
        //被召回放设置送回宠物以捕获前方为
        Debug.Log("PlayGoToPetBag:" + isDie.ToString());
        Vector3 isInitPos = Vector3.zero;
        if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(m_RoleBattlePos - 5))
        {
            isInitPos = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[m_RoleBattlePos - 5]
                       .GetComponent<RoleBattleEvent>().GetBattleNowPos();
        }
        else
        {
            isInitPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition((m_RoleBattlePos - 5), true);
        }

        if (!isDie)
        {
            PlayBattleRoleStatusImage("taopao");
        }

        MoveTo(isInitPos, 0.5f, null, null, true, true, !isDie);
    }

    /// <summary>
    /// Starts an escape attempt. Player roles show the escape icon; living roles turn around (3 and
    /// 7 swap) and walk. The outcome isSscape is applied 0.8 s later by ShowRoleBattleImageImpl,
    /// and the callback is stored on the ROLE layer, which must exist.
    /// </summary>
    public void PlayEscape(GameObject attackGo, bool isSscape, EscapeBattleRoleCallBack cb = null)
    {
        GetRoleShowImageByType(RoleImageType.ROLE).m_EscapeCallBack = cb;
        m_AttackGo = attackGo;
        if (m_Role.roleAttr.roleType == (int)RoleType.ROLE)
        {
            PlayBattleRoleStatusImage("taopao");
        }

        if (m_Role.roleAttr.action != (int)ActionEnum.DEAD /*死亡逃跑不改变朝向*/)
        {
            if (m_Role.roleAttr.dir == 3 /*UP = 3*/)
            {
                m_Role.roleAttr.dir = 7; /*LEFT_DOWN = 7*/
                m_Role.roleAttr.action = (int)ActionEnum.WALK; /*RUN 动画*/
            }
            else
            {
                m_Role.roleAttr.dir = 3; /*UP = 3*/
                m_Role.roleAttr.action = (int)ActionEnum.WALK; /*RUN 动画*/
            }


            ChangeDir();
            ChangeAction();
        }

        m_EscapeTimeout = Time.realtimeSinceStartup + 0.8f;
        m_EscapeResult = isSscape;
    }

    /// <summary>
    /// Runs on arrival after a successful escape: fires the stored escape callback, broadcasts the
    /// escape-finished event, then removes the role.
    /// </summary>
    private IEnumerator EscapeSuccessCallback(GameObject attackGo, GameObject defenseGo)
    {
        RoleShowImageInfo image = GetRoleShowImageByType(RoleImageType.ROLE);
        if (null != image.m_EscapeCallBack)
        {
            image.m_EscapeCallBack.Invoke(attackGo, m_EscapeResult);
            image.m_EscapeCallBack = null;
        }

        EventManager.OnEscapeTweenFinish.BroadcastMessage(this);
        DeleteBattleRole();
        yield return null;
    }

    /// 保护的位移播放完要怎样面朝自己方向
    private void ProtectMoveBackCallback(GameObject battleGo, bool isDie)
    {
        if (false == isDie)
        {
            PlayStand();
            FaceSelfPos();
        }
        else
        {
            PlayDie();
        }
    }

    public void PlayDead(RoleShowImageInfo showImageInfo)
    {
        // Clears the pending-death flag once the layer that finished is the death animation.
        if (showImageInfo.m_Action == ActionEnum.DEAD)
        {
            /*改变为死亡方向*/
            if (m_PlayDieFlag)
            {
                m_PlayDieFlag = false;
            }
        }
    }

    /// <summary>
    /// Moves toward the knockback position movePosNum steps behind the slot without turning;
    /// changeAction decides whether it walks.
    /// </summary>
    public void MoveFall(float speed = 1, bool changeAction = false, int movePosNum = 1)
    {
        MoveTo(Singleton<BattleLogic>.Instance.GetBackPos(m_RoleBattlePos, movePosNum), speed, null, null, false, false,
               changeAction);
    }

    /// <summary>
    /// Returns true when no move-back callback is pending, that is, when any move-back has
    /// finished.
    /// </summary>
    public bool IsMoveBack()
    {
        return m_MoveBackCallBack == null;
    }

    /// <summary>
    /// Returns true when no hurt-back callback is pending.
    /// </summary>
    public bool IsHurtBack()
    {
        return m_HurtBackCallBack == null;
    }

    /// <summary>
    ///     移动回来，可能有回调
    ///     更新位置状态
    /// </summary>
    /// <param name="_cb"></param>
    /// <param name="moveBackDie"></param>
    /// <param name="speed"></param>
    /// <param name="faceSelf"></param>
    public void MoveBack(MoveBackBattleRoleCallBack _cb = null, bool moveBackDie = false, float speed = 1.5f,
                         bool faceSelf = false)
    {
        m_MoveBackCallBack = _cb;
        m_MoveBackDie = moveBackDie;
        if (faceSelf)
        {
            m_MoveBackCallBack = ProtectMoveBackCallback;
        }

        if (!m_IsClone)
        {
            Vector3 initPos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(m_RoleBattlePos, false);
            MoveTo(initPos, m_MoveBackDie ? 0.5f : speed);
        }
        else
        {
            RoleShowImageInfo roleShowImage = GetRoleShowImageByType(RoleImageType.ROLE);
            Vector3 cloneToPos = m_curPos;
            if (roleShowImage.m_Dir == DirEnum.LEFT || /*向左，宠物向下退场*/
                roleShowImage.m_Dir == DirEnum.LEFT_DOWN ||
                roleShowImage.m_Dir == DirEnum.LEFT_UP ||
                roleShowImage.m_Dir == DirEnum.UP)
            {
                // Clones facing left, left-down, left-up or up run 10 units down in map space;
                // others run 10 units up. For example, a clone at (30, 40) facing LEFT heads to
                // (30, 30).
                cloneToPos.y -= 10f;
            }
            else
            {
                cloneToPos.y += 10f;
            }

            MoveTo(cloneToPos, 2f, null, null, true);
            if (null != m_MoveBackCallBack)
            {
                m_MoveBackCallBack.Invoke(this.gameObject, m_MoveBackDie);
                m_MoveBackCallBack = null;
            }
        }
    }

    /// <summary>
    ///     显示伤害血量
    /// </summary>
    /// <param name="damage"></param>
    /// <param name="rideDamage"></param>
    /// <param name="heal"></param>
    /// <param name="_damageType"></param>
    /// <param name="_crit"></param>
    /// <param name="cb"></param>
    /// <param name="showDamageAction"></param>
    /// <param name="protectDamage"></param>
    /// <param name="mpRecover"></param>
    /// <param name="spRecover"></param>
    /// <param name="shield"></param>
    /// <param name="reflexDamage"></param>
    /// <param name="attackGo"></param>
    public void ShowDamageHeal(long damage, long heal, BattleDamage _damageType, long rideDamage,
                               long rideHeal, bool rideDie = false, bool _crit = false,
                               BuffDotHotCallBack cb = null, bool showDamageAction = false, long protectDamage = 0,
                               List<long> protectFlag = null, long skillCombo = 1L, long mpRecover = 0L,
                               long spRecover = 0L, bool shield = false, long reflexDamage = 0,
                               GameObject attackGo = null, BuffDotHotCallBack reflexCb = null,
                               long attackNoRideDamge = 0, bool roleDie = false, bool attackNoFly = false,bool isRemoteAttack = false,bool isDefense = false)
    {
        // The protector gets the flag list before its own ShowDamageHeal, so its move-back can
        // read it. A null list is replaced by an empty one.
        if (null != m_ProtectGo && protectDamage > 0)
        {
            RoleBattleEvent protectEvent = m_ProtectGo.GetComponent<RoleBattleEvent>();
            if (protectFlag == null)
                protectFlag = new List<long>();
            protectEvent.m_ProtectFlag = protectFlag;
            protectEvent.ShowDamageHeal(protectDamage, 0, _damageType, 0, 0, false, _crit);
        }

        // The first pending dot/hot callback wins; later ones are ignored until
        // ShowDamageHealComplete fires it.
        if (null == m_BuffDotHotCallBack)
        {
            m_BuffDotHotCallBack = cb;
        }

        if (reflexDamage > 0)
        {
            PlayReflex(attackGo);
            // The attacker receives reflect damage with attackNoRideDamge as its mount damage and
            // reflexCb as its completion callback.
            attackGo.GetComponent<RoleBattleEvent>().ShowDamageHeal(
                reflexDamage, 0, BattleDamage.REFLEX_DAMAGE, attackNoRideDamge, 0, false, false, reflexCb, true);
        }

        if ((damage <= 0L) && (heal <= 0L) && (mpRecover <= 0L) && (spRecover <= 0L) && (!shield))
        {
            Scheduler.Get(this, 1, 0f, ShowDamageHealComplete).SetDaley(0.5f).StartScheduler();
            return;
        }

        // Only damage is divided, with integer division. For example, damage 1000 with combo 3
        // becomes 333 per hit, three entries are built, and hp drops by 999 in total. A combo of 0
        // or less counts as 1.
        if (skillCombo <= 0)
        {
            skillCombo = 1;
        }

        damage /= skillCombo;
        bool isDamgeType = false;
        NewDamageShowInfo showInfo;
        List<NewDamageShowInfo> allDamageSb = new List<NewDamageShowInfo>();
        for (int i = 0; i < skillCombo; i++)
        {
            isDamgeType = false;
            showInfo = new NewDamageShowInfo();
            if (_damageType == BattleDamage.PHYSICAL || _damageType == BattleDamage.MAGIC ||
                _damageType == BattleDamage.MPDAMAGE ||
                _damageType == BattleDamage.SPDAMAGE || _damageType == BattleDamage.DOT_PHYSICAL ||
                _damageType == BattleDamage.DOT_MAGIC || _damageType == BattleDamage.REFLEX_DAMAGE)
            {
                if (_damageType == BattleDamage.PHYSICAL || _damageType == BattleDamage.DOT_PHYSICAL ||
                    _damageType == BattleDamage.MAGIC ||
                    _damageType == BattleDamage.DOT_MAGIC || _damageType == BattleDamage.REFLEX_DAMAGE)
                {
                    // hp, mp and sp never drop below 0.
                    m_Role.roleAttr.hp -= damage;

                    m_Role.roleAttr.hp = m_Role.roleAttr.hp < 0 ? 0 : m_Role.roleAttr.hp;
                    if (rideDamage > 0)
                    {
                        m_Role.rideAttr.hp -= rideDamage;
                        m_Role.rideAttr.hp = m_Role.rideAttr.hp < 0 ? 0 : m_Role.rideAttr.hp;
                    }
                }
                else if (_damageType == BattleDamage.MPDAMAGE)
                {
                    m_Role.roleAttr.mp -= damage;
                    m_Role.roleAttr.mp = m_Role.roleAttr.mp < 0 ? 0 : m_Role.roleAttr.mp;
                }
                else if (_damageType == BattleDamage.SPDAMAGE)
                {
                    m_Role.roleAttr.sp -= damage;
                    m_Role.roleAttr.sp = m_Role.roleAttr.sp < 0 ? 0 : m_Role.roleAttr.sp;
                }

                // Melee physical hits still lower hp but add no number here; only remote physical
                // hits and the other damage types produce a red entry.
                if (_damageType == BattleDamage.PHYSICAL && isRemoteAttack == false)
                {
                    isDamgeType = true;
                }

                if (damage > 0 && isDamgeType == false)
                {
                    showInfo.color = "r";
                    showInfo.roleValue = damage;
                }
                if (rideDamage > 0 && isDamgeType == false)
                {
                    showInfo.rideColor = "r";
                    showInfo.rideValue = rideDamage;
                }

                // The hurt pose holds for 0.5 s per combo hit. The defense pose is used only for
                // physical hits when isDefense is set.
                if (showDamageAction)
                {
                    bool ignoreDefenseFlag = false;
                    if (_damageType == BattleDamage.PHYSICAL || _damageType == BattleDamage.DOT_PHYSICAL)
                    {
                        ignoreDefenseFlag = true;
                    }

                    float interval = 0.5f;
                    PlayHurt(null, ignoreDefenseFlag && isDefense, interval * skillCombo);
                }

                // A mount killed by this hit makes the role revert to its raw body image.
                // ShowDamageHealComplete's ChangeImage then drops the mount layer.
                if (rideDie)
                {
                    m_Role.roleAttr.ridePetImage = 0;
                    Debug.Log(" m_Role.roleAttr.rawImageId:" + m_Role.roleAttr.rawImageId);
                    m_Role.roleAttr.imageId = m_Role.roleAttr.rawImageId;
                }
            }
            else
            {
                // Heals raise the stat up to its maximum, and the number color follows the stat: g
                // for hp, b for mp, y for sp. A shield result produces an empty entry.
                if (!shield)
                {
                    string color = string.Empty;
                    if (_damageType == BattleDamage.HEAL_HP)
                    {
                        m_Role.roleAttr.hp += heal;
                        m_Role.roleAttr.hp = m_Role.roleAttr.hp > m_Role.roleAttr.hpMax
                                                 ? m_Role.roleAttr.hpMax
                                                 : m_Role.roleAttr.hp;
                        if (rideHeal > 0)
                        {
                            m_Role.rideAttr.hp += rideHeal;
                            m_Role.rideAttr.hp = m_Role.rideAttr.hp > m_Role.rideAttr.hpMax
                                                     ? m_Role.rideAttr.hpMax
                                                     : m_Role.rideAttr.hp;
                        }

                        color = "g";
                    }
                    else if (_damageType == BattleDamage.HEAL_MP)
                    {
                        m_Role.roleAttr.mp += heal;
                        m_Role.roleAttr.mp = m_Role.roleAttr.mp > m_Role.roleAttr.mpMax
                                                 ? m_Role.roleAttr.mpMax
                                                 : m_Role.roleAttr.mp;
                        color = "b";
                    }
                    else if (_damageType == BattleDamage.HEAL_SP)
                    {
                        m_Role.roleAttr.sp += heal;
                        m_Role.roleAttr.sp = m_Role.roleAttr.sp > m_Role.roleAttr.spMax
                                                 ? m_Role.roleAttr.spMax
                                                 : m_Role.roleAttr.sp;
                        color = "y";
                    }

                    if (color != string.Empty)
                    {
                        if (heal > 0)
                        {
                            showInfo.color = color;
                            showInfo.roleValue = heal;
                        }

                        if (rideHeal > 0)
                        {
                            showInfo.rideColor = color;
                            showInfo.rideValue = rideHeal;
                        }
                    }
                }
            }

            allDamageSb.Add(showInfo);
        }
        /*这里必须用协程，直接调用会出现飘字的前后顺序的误判*/
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle,
                                                            NewShowDamageHealImpl(allDamageSb, mpRecover, 0.0f));
        // The HP bar updates at once, while the numbers play out over time.
        ChangeHpScroll();
    }

    /// <summary>
    /// Overrides which side the next floating number treats as "last used".
    /// </summary>
    public void SetXueType(PiaoXueType _PiaoXueType)
    {
        m_xueType = _PiaoXueType;
    }

    /// <summary>
    /// Shows prepared entries one by one with 0.2 s gaps (no gap for a single entry). Only the last
    /// entry gets the completion callback, on its role number, or its mount number if there is
    /// none. When mpRecover is nonzero the completion moves to a blue mp number shown 0.3 s after
    /// the last entry.
    /// </summary>
    public IEnumerator NewShowDamageHealImpl(List<NewDamageShowInfo> allDamageHealSb, long mpRecover = 0L,
                                             float delay = 0.0f)
    {
        WaitForSeconds ws = WaitForSecondsCache.GetWaitForSeconds(0.2f);
        PiaoXueType PiaoXueType = global::PiaoXueType.Right;
        // The lower side's numbers drift right and the upper side's left. If that side was used
        // last time it flips, so for example two hits on a lower-side role go right, then left.
        if (Singleton<BattleLogic>.Instance.ThisSide(m_RoleBattlePos) == BattleSide.SIDE_UP)
        {
            PiaoXueType = global::PiaoXueType.Left;
        }

        int lastCount = allDamageHealSb.Count - 1;
        PlayBattleDamageHealCallback PlayBattleDamageHealCallback = ShowDamageHealComplete;
        if (mpRecover != 0)
            PlayBattleDamageHealCallback = null;
        // The color carries over between entries. An entry with an empty color reuses the previous
        // entry's color, starting from red.
        string color = "r";

        if (m_xueType == PiaoXueType)
        {
            if (PiaoXueType == global::PiaoXueType.Right)
            {
                PiaoXueType = global::PiaoXueType.Left;
            }
            else
            {
                PiaoXueType = global::PiaoXueType.Right;
            }
        }

        m_xueType = PiaoXueType;
        PiaoXue piaoxue;
        for (int i = 0; i < allDamageHealSb.Count; ++i)
        {
            var roleHurtPos = GetRoleDamagePos();
            var ridehurtPos = GetRideDamagePos();
            if (lastCount == i)
            {
                bool piaoed = false;
                if (allDamageHealSb[i].roleValue > 0)
                {
                    piaoxue = SingletonTemplate<BattleRolePoolMange>.Instance.GetNewDamageHealGo();
                    if (!string.IsNullOrEmpty(allDamageHealSb[i].color))
                    {
                        color = allDamageHealSb[i].color;
                    }

                    piaoxue.OnPiaoXue(roleHurtPos, allDamageHealSb[i].roleValue, PiaoXueType,
                                      PlayBattleDamageHealCallback, color, true, this);
                    piaoed = true;
                }

                if (allDamageHealSb[i].rideValue > 0)
                {
                    piaoxue = SingletonTemplate<BattleRolePoolMange>.Instance.GetNewDamageHealGo();
                    if (!string.IsNullOrEmpty(allDamageHealSb[i].rideColor))
                    {
                        color = allDamageHealSb[i].rideColor;
                    }

                    if (!piaoed)
                    {
                        piaoxue.OnPiaoXue(ridehurtPos, allDamageHealSb[i].rideValue, PiaoXueType,
                                          PlayBattleDamageHealCallback, color, false, this);
                    }
                    else
                    {
                        piaoxue.OnPiaoXue(ridehurtPos, allDamageHealSb[i].rideValue, PiaoXueType, null, color, false,
                                          this);
                    }
                }
            }
            else
            {
                if (allDamageHealSb[i].roleValue > 0)
                {
                    if (!string.IsNullOrEmpty(allDamageHealSb[i].color))
                    {
                        color = allDamageHealSb[i].color;
                    }

                    piaoxue = SingletonTemplate<BattleRolePoolMange>.Instance.GetNewDamageHealGo();
                    piaoxue.OnPiaoXue(roleHurtPos, allDamageHealSb[i].roleValue, PiaoXueType, null, color, true, this);
                }

                if (allDamageHealSb[i].rideValue > 0)
                {
                    if (!string.IsNullOrEmpty(allDamageHealSb[i].rideColor))
                    {
                        color = allDamageHealSb[i].rideColor;
                    }

                    piaoxue = SingletonTemplate<BattleRolePoolMange>.Instance.GetNewDamageHealGo();
                    piaoxue.OnPiaoXue(ridehurtPos, allDamageHealSb[i].rideValue, PiaoXueType, null, color, false, this);
                }
            }

            if (allDamageHealSb.Count > 1)
            {
                yield return ws;
            }
        }

        ws = WaitForSecondsCache.GetWaitForSeconds(.3f);
        yield return ws;
        if (mpRecover != 0)
        {
            piaoxue = SingletonTemplate<BattleRolePoolMange>.Instance.GetNewDamageHealGo();
            piaoxue.OnPiaoXue(this.transform.position, mpRecover, PiaoXueType, ShowDamageHealComplete, "b", false,
                              this);
        }
    }

    /// <summary>
    /// StringBuilder-based variant of the floating numbers using pooled BattleDamageHealEvent
    /// objects. The last entry gets ShowDamageHealComplete only when there is no mp or sp recovery.
    /// </summary>
    public IEnumerator ShowDamageHealImpl(List<StringBuilder> allDamageHealSb, long mpRecover = 0L,
                                          long spRecover = 0L, float delay = 0.0f)
    {
        WaitForSeconds ws = WaitForSecondsCache.GetWaitForSeconds(0.2f);
        int lastCount = allDamageHealSb.Count - 1;
        for (int i = 0; i < allDamageHealSb.Count; ++i)
        {
            BattleDamageHealEvent damageHealGo =
                SingletonTemplate<BattleRolePoolMange>.Instance.getDamageHealGo(m_RoleBattlePos);
            if (lastCount == i)
            {
                if (mpRecover == 0L && spRecover == 0L)
                {
                    damageHealGo.ShowNewDamageHeal(allDamageHealSb[i].ToString(), m_battleDamgeCanva,
                                                   ShowDamageHealComplete, lastCount > 0, delay, this);
                }
                else
                {
                    damageHealGo.ShowNewDamageHeal(allDamageHealSb[i].ToString(), m_battleDamgeCanva, null,
                                                   lastCount > 0, delay, this);
                }
            }
            else
            {
                damageHealGo.ShowNewDamageHeal(allDamageHealSb[i].ToString(), m_battleDamgeCanva, null, lastCount > 0,
                                               0.0f, this);
            }

            if (allDamageHealSb.Count > 1)
            {
                yield return ws;
            }
        }

        ws = WaitForSecondsCache.GetWaitForSeconds(.3f);
        yield return ws;
        // mp recovery is shown by running this coroutine again with one entry (for example "+50"
        // inside a color tag) and zero recovery, so that second run ends the chain and fires the
        // completion.
        if (mpRecover != 0L)
        {
            allDamageHealSb.Clear();
            StringBuilder hpSb = new StringBuilder();
            string op = "";
            if (mpRecover > 0L)
            {
                op = "+";
            }

            hpSb.Append(string.Format("<color=#16D0F5>{0}{1}", op, mpRecover));
            allDamageHealSb.Add(hpSb);
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle,
                                                                ShowDamageHealImpl(allDamageHealSb, 0L, 0L, 0.0f));
        }
    }

    /// <summary>
    /// Runs after the last floating number. It fires the pending dot/hot callback, which receives
    /// itself as its second argument, applies any image change, then performs at most one deferred
    /// transition in the order death, fly, reflect-fly, bag, dead-bag.
    /// </summary>
    public void ShowDamageHealComplete()
    {
        if (null != m_BuffDotHotCallBack)
        {
            m_BuffDotHotCallBack.Invoke(this.gameObject, m_BuffDotHotCallBack);
            m_BuffDotHotCallBack = null;
        }

        ChangeImage();
        if (m_OverDie)
        {
            Debug.Log("PlayDie:" + m_RoleBattlePos);
            m_OverDie = false;
            PlayDie();
        }
        else if (m_OverFly)
        {
            m_OverFly = false;
            PlayFly();
            Debug.Log("playfly!!!");
        }
        else if (m_ReflexFly)
        {
            m_ReflexFly = false;
        }
        else if (m_OverToBag)
        {
            PlayGoToPetBag(false);
        }
        else if (m_DieOverToBag)
        {
            PlayGoToPetBag(true);
        }
    }

    /// <summary>
    ///     显示特效
    /// </summary>
    /// <param name="effectId"></param>
    /// <param name="effectType"></param>
    /// <param name="offset"></param>
    /// <param name="scb"></param>
    /// <param name="mcb"></param>
    /// <param name="isOverDelete"></param>
    /// <param name="isRepeat"></param>
    public void SetSelfEffect(int effectId, BattleEffectType effectType, Vector3 offset,
                              SelfEffectBattleRoleCallBack scb = null, BattleMonsterCallCallback mcb = null,
                              bool isOverDelete = true, bool isRepeat = false,
                              RoleImageType RoleImageType = global::RoleImageType.EFFECT)
    {
        RoleShowImageInfo showImageInfo = NewOneBattleRoleShowImageInfo(
            m_SelfEffectSpriteRender, effectId, isRepeat, RoleImageType, DirEnum.DOWN, ActionEnum.ATTACK,
            isOverDelete, m_SelfEffectGo, false, null, null, ActionEnum.MIN, null, false, null, 0, true, 0, false);
        if (null != showImageInfo)
        {
            showImageInfo.m_SelfEffectCallBack = scb;
            showImageInfo.m_MonsterCallCallback = mcb;
            showImageInfo.m_OffsetEx = offset;
            showImageInfo.m_EffectType = effectType;
            showImageInfo.m_StopRun = false;
            m_AllShowImageInfos.Add(showImageInfo);
            SetOrderLayer();
        }
    }

    /// <summary>
    ///     是否显示选择效果
    /// </summary>
    /// <returns></returns>
    public bool IsTarget()
    {
        // True while the role's selection marker is visible.
        return roleCtrl.goSelectObj.activeSelf;
    }

    public void ShowTargetEffect(int effectId, int targetNum, int tartGetEx, bool onlySelectSideTarget)
    {
        // Shows the selection marker and tells the select-effect manager the target count, the
        // extra count and whether only one side may be picked.
        roleScreen.SetSelectObj(true);
        m_BattleSelectEffectMgr.setCanSelect(true, targetNum, tartGetEx, onlySelectSideTarget);
    }

    public void HideTargetEffect()
    {
        roleScreen.SetSelectObj(false);
        m_BattleSelectEffectMgr.setCanSelect(false, 0, 0, false);
    }

    /// <summary>
    ///     显示技能名称
    /// </summary>
    /// <param name="skillName">技能名称</param>
    /// <param name="cb"></param>
    public void PlaySkillName(string skillName, SkillNameBattleRoleCallBack cb = null)
    {
        if (null != cb)
        {
            cb.Invoke(this.gameObject);
        }
    }
    /// <summary>
    /// 显示反击头顶状态
    /// </summary>
    public void PlayCounterImage()
    {
        // These status methods all show a head icon loaded from the battle image bundle by the
        // given key, for 1 second.
        PlayBattleRoleStatusImage("fanji");
    }

    /// <summary>
    /// 显示防御头顶状态
    /// </summary>
    public void PlayDefenseImage()
    {
        PlayBattleRoleStatusImage("fangyu");
    }

    /// <summary>
    /// 播放阻挡
    /// </summary>
    public void PlayBlockImage()
    {
        PlayBattleRoleStatusImage("block");
    }

    /// <summary>
    /// 显示保护头顶状态
    /// </summary>
    public void PlayProtectImage()
    {
        PlayBattleRoleStatusImage("baohu");
    }

    /// <summary>
    ///     技能失败提示
    /// </summary>
    /// <param name="failReason">失败原因</param>
    /// <param name="cb"></param>
    public void PlaySkillFailHint(string failReason, SkillFailReasonCallBack cb)
    {
        // Shows the reason in a chat bubble for 1.2 s and invokes the callback at once, without
        // waiting for the bubble.
        PlayBattleDTip(failReason, 1.2f);
        if (null != cb)
        {
            cb.Invoke(this.gameObject);
        }
    }

    /// <summary>
    /// 多种buff效果
    /// </summary>
    private long BuffContainsKey(long buffType, long buffLevel)
    {
        foreach (var item in m_Role.buffInfos)
        {
            if (item.Value.buffType == buffType && item.Value.level == buffLevel)
                return item.Key;
        }
        return -1;
    }

    /// <summary>
    /// Applies buff changes by index: opType 1 inserts or overwrites an entry, opType 2 removes
    /// one, and other values are ignored. The visuals are rebuilt once after all changes.
    /// </summary>
    public void DealBuff(List<SprotoType.BuffInfo> buffInfo)
    {
        foreach (var item in buffInfo)
        {
            if (item.opType == 1)
            {
                if (m_Role.buffInfos.ContainsKey(item.index))
                {
                    m_Role.buffInfos[item.index].buffType = item.type;
                    m_Role.buffInfos[item.index].buffTurn = item.turn;
                    m_Role.buffInfos[item.index].overlay = item.overlay;
                    m_Role.buffInfos[item.index].level = item.level;

                }
                else
                {
                    Role.RoleBuffInfo info = new Role.RoleBuffInfo();
                    info.buffType = item.type;
                    info.buffTurn = item.turn;
                    info.overlay = item.overlay;
                    info.level = item.level;
                    m_Role.buffInfos[item.index] = info;
                }
            }
            else if (item.opType == 2)
            {
                if (m_Role.buffInfos.ContainsKey(item.index))
                {
                    m_Role.buffInfos.Remove(item.index);
                }
            }
        }
        RefreshRoleBuffInfo();
    }

    /*
       是否中毒一类的状态
    */
    public bool CheckHasStatus(int DotHot)
    {
        foreach (var item in m_Role.buffInfos)
        {
            int buffKey = ((int)item.Value.buffType * 1000 + (int)item.Value.level);
            Data.SkillStatusDefine skillStatusDef = Common.m_Configs.GetSkillStatusByID(buffKey);
            if (skillStatusDef != null)
            {
                if (skillStatusDef.statusEffect != null)
                {
                    for (int i = 0; i < skillStatusDef.statusEffect.Count; i++)
                    {
                        if ((int)skillStatusDef.statusEffect[i].statusType == DotHot)
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    ///     刷新状态列表
    /// </summary>
    /// <param name="newTurnFresh"></param>
    private void RefreshRoleBuffInfo(bool newTurnFresh = false)
    {
        if (m_IsClone)
        {
            return;
        }

        FreeBuffEffect();
        SingletonMono<BattleUIMgr>.Instance.ClearOneStatusGo(this.gameObject);
        if (m_Role.isBattleDie) /*死亡buff待定*/
        {
            return;
        }

        int buffKey;
        bool roleNoShake = false;
        long imageIdEX = 0L;
        bool haveLuaBole = false;
        string statusimgEffect = string.Empty;
        List<string> addRoleEffectList = new List<string>();
        bool haveRevers = false;
        foreach (var item in m_Role.buffInfos)
        {
            buffKey = ((int)item.Value.buffType * 1000 + (int)item.Value.level);
            if (item.Value.buffType == 10038)
                haveRevers = true;
            Data.SkillStatusDefine skillStatusDef = Common.m_Configs.GetSkillStatusByID(buffKey);
            if (skillStatusDef != null)
            {
                if (skillStatusDef.imageId != null && skillStatusDef.imageId != string.Empty)
                {
                    statusimgEffect = string.Empty;
                    // An image id of the form "a-b" uses only the part before the dash as the
                    // status icon.
                    if (skillStatusDef.imageId.Contains("-"))
                    {
                        string[] sep_;
                        sep_ = skillStatusDef.imageId.Split('-');
                        if (sep_ == null) continue;
                        statusimgEffect = sep_[0];
                    }
                    else
                    {
                        statusimgEffect = skillStatusDef.imageId;
                    }

                    if (statusimgEffect == string.Empty) continue;
                    // A buff of type 10038 is shown as icon "11" on a new turn, which also sets
                    // SelfRever. Otherwise it shows "11" when SelfRever is set and "201" when not.
                    if (item.Value.buffType == 10038)
                    {

                        if (!newTurnFresh)
                        {
                            if (m_Role.SelfRever)
                                statusimgEffect = "11";
                            else
                                statusimgEffect = "201";
                        }
                        else
                        {
                            statusimgEffect = "11";
                            m_Role.SelfRever = true;
                        }

                    }
                    addRoleEffectList.Add(statusimgEffect);
                }

                if (skillStatusDef.effect != null)
                {
                    if (skillStatusDef.effect.effectId > 0 ||
                        skillStatusDef.effect.particlId > 0)
                    {
                        InitBuffEffect(skillStatusDef.effect);
                    }
                }

                if (skillStatusDef.statusEffect != null)
                {
                    /*变身类*/
                    for (int i = 0; i < skillStatusDef.statusEffect.Count; i++)
                    {
                        // A status of Type48 makes para1 the transformation image; if several
                        // buffs have one, the last seen wins. Type49 means dismount.
                        if (skillStatusDef.statusEffect[i].statusType == Data.statusEffectType.Type48)
                        {
                            imageIdEX = skillStatusDef.statusEffect[i].para1;
                        }
                        /*落马*/
                        if (skillStatusDef.statusEffect[i].statusType == Data.statusEffectType.Type49)
                        {
                            haveLuaBole = true;
                        }
                    }
                }

                if (!roleNoShake && skillStatusDef.statusEffect != null)
                {
                    int statusType;
                    for (int i = 0; i < skillStatusDef.statusEffect.Count; i++)
                    {
                        statusType = (int)skillStatusDef.statusEffect[i].statusType;
                        // Any of these status types turns off hit shaking for both body and mount
                        // layers.
                        if (statusType == 2103 || statusType == 2104 || statusType == 2105 || statusType == 2107 || statusType == 2108)
                        {
                            roleNoShake = true;
                        }
                    }
                }
            }
        }
        // A role still marked SelfRever after its type 10038 buff has gone gets icon "200", except
        // on a new-turn refresh.
        if (!haveRevers && !newTurnFresh && m_Role.SelfRever)
        {
            addRoleEffectList.Add("200");
        }

        foreach (var item in addRoleEffectList)
        {
            {
                // Icons are passed as numbers, so every collected icon string must parse as an int
                // or Convert.ToInt32 throws.
                SingletonMono<BattleUIMgr>.Instance.SetRoleBattleStatus(this.gameObject, Convert.ToInt32(item),
                                                                        m_RoleBattleUIGo, Singleton<BattleLogic>
                                                                               .Instance.ThisSide(m_RoleBattlePos));
            }
        }

        RoleShowImageInfo roleShow = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShow = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShow != null)
        {
            roleShow.m_roleNoShake = roleNoShake;
        }

        if (rideShow != null)
        {
            rideShow.m_roleNoShake = roleNoShake;
        }

        // A remaining shield adds the fixed absorb effect 200053 as a buff sprite of effect type
        // 1.
        if (m_Role.shieldAbsorb > 0)
        {
            Data.buffEffect buffData = new Data.buffEffect();
            buffData.effectId = 200053;
            buffData.type = Data.effectType.effectType1; //精灵下吸收特效
            InitBuffEffect(buffData);
        }

        // Auras were removed by FreeBuffEffect above, so they are rebuilt here.
        InitNormalBattleEffect();
        /*克隆体不需要变身，落马,跳跃效果*/
        if (!m_IsClone)
        {
            /*变身*/
            if (imageIdEX > 0)
            {
                // Transforming stores the current image in m_rawImage and drops the mount. When no
                // transformation buff is left, the stored image comes back and m_rawImage returns
                // to 0.
                if (imageIdEX != m_Role.roleAttr.imageId)
                {
                    m_Role.m_rawImage = m_Role.roleAttr.imageId;
                    m_Role.roleAttr.imageId = imageIdEX;
                    m_Role.roleAttr.ridePetImage = 0;
                    ChangeImage();
                }
            }
            else
            {
                if (m_Role.m_rawImage > 0)
                {
                    m_Role.roleAttr.imageId = m_Role.m_rawImage;
                    m_Role.m_rawImage = 0;
                    ChangeImage();
                }
            }

            /*落马*/
            if (haveLuaBole)
            {
                FallHorse();
            }
        }
    }

    /// <summary>
    /// Runs at the turn boundary. While watching a battle with the old update path, each buff loses
    /// one turn and buffs at one turn or fewer are removed; for example, 3 becomes 2, and 1 is
    /// removed. Removal happens after the scan so the dictionary isn't modified while being
    /// enumerated. Then visuals and images are rebuilt.
    /// </summary>
    public void SubRoleBuffTurn(bool newTurnRefresh = false)
    {
        if (m_IsClone)
        {
            return;
        }

        /*被动结束*/
        if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.WatchBattle)
        {
            if ((SingletonTemplate<StateMachine>.Instance.CurrentState as WatchBattle).isOldBattleUpdate())
            {
                List<long> removeList = new List<long>();
                foreach (var item in m_Role.buffInfos)
                {
                    if (item.Value.buffTurn <= 1)
                    {
                        removeList.Add(item.Key);
                    }
                    else
                    {
                        item.Value.buffTurn -= 1;
                    }
                }

                for (int i = 0; i < removeList.Count; i++)
                {
                    if (m_Role.buffInfos.ContainsKey(removeList[i]))
                    {
                        m_Role.buffInfos.Remove(removeList[i]);
                    }
                }
            }
        }

        RefreshRoleBuffInfo(newTurnRefresh);
        ChangeImage();
    }

    /// <summary>
    /// A dead role's HP bar stays hidden even when asked to show.
    /// </summary>
    public void ShowHp(bool show = true)
    {
        if (show && m_Role.isBattleDie)
        {
            show = false;
        }

        roleScreen.SetBaseInfo(show);
    }


    public void showNameFlg(bool show)
    {
        if (roleScreen != null)
        {
            roleScreen.SetName(show);
        }
    }

    /// <summary>
    ///     显示护盾残余
    /// </summary>
    /// <param name="shieldAbsorb"></param>
    public void RefreshShieldAbsorb(int shieldAbsorb = -1)
    {
        if (m_IsClone)
        {
            return;
        }

        if (shieldAbsorb != -1)
        {
            m_Role.shieldAbsorb = shieldAbsorb;
        }

        if (m_Role.shieldAbsorb > 0)
        {
            float max = m_Role.roleAttr.hpMax * 1.0f;
            float shieldAbsorbProportion = m_Role.shieldAbsorb / (float)max;
            float hpProportion = m_Role.roleAttr.hp / (float)max;
            //护盾残余不能超过hpmax
            if (shieldAbsorbProportion + hpProportion > 1)
            {
                max = m_Role.shieldAbsorb + m_Role.roleAttr.hp;
            }
        }
    }

    /// <summary>
    ///     获取角色当前位置
    /// </summary>
    /// <returns></returns>
    public Vector3 GetBattleNowPos()
    {
        return m_curPos;
    }

    public int GetBattleNo()
    {
        return m_RoleBattlePos;
    }

    public ActionEnum GetAction()
    {
        return (ActionEnum)m_Role.roleAttr.action;
    }

    /// <summary>
    /// True when the role has reached its target slot, is away on an earth-round move, or has died
    /// or flown off. The slot must still be in BattleScene's role info map, otherwise the lookup
    /// throws.
    /// </summary>
    public bool CheckBackPos()
    {
        if (m_Role.earthRound)
        {
            return true;
        }

        Vector3 nowPos = SingletonTemplate<BattleScene>.Instance.m_roleInfos[this.m_RoleBattlePos].battleTargetPos;
        return (m_Role.battleNowPos.x == nowPos.x && m_Role.battleNowPos.y == nowPos.y) || m_DieFlying; /*乾坤袋未回复朝向*/
    }

    #endregion AnimatorEffect

    #region CallBack

    /// <summary>
    /// true shows the body layers and UI root, false hides them.
    /// </summary>
    private void HideSelfImage(bool showFlag)
    {
        m_RideBackImageGo.SetActive(showFlag);
        m_RideFrontImageGo.SetActive(showFlag);
        m_RideRoleImageGo.SetActive(showFlag);
        m_RoleBattleUIGo.SetActive(showFlag);
    }

    /// <summary>
    /// Hides the role and plays the summon effect 200092. The monster callback runs when the effect
    /// ends, and PlayComplate then shows the role again.
    /// </summary>
    public void PlayCallEffect(BattleMonsterCallCallback cb)
    {
        HideSelfImage(false);
        SetSelfEffect(200092, BattleEffectType.FRONT, new Vector3(0.0f, 0.2f), null, cb);
    }

    public bool isProtectGo()
    {
        return (null != m_ProtectGo);
    }

    private void PlayDialogComplete()
    {
        if (null != m_DialogCallback)
        {
            m_DialogCallback.Invoke();
            m_DialogCallback = null;
        }
    }

    /// <summary>
    /// Shows a chat bubble from str, or from the language text for languageId when str is null, for
    /// 1.5 s, then fires the callback. When there is no text, the callback fires at once.
    /// </summary>
    public void PlayDialog(long languageId, BattleDialogCallback cb = null, string str = null)
    {
        m_DialogCallback = cb;
        var strCon = string.Empty;
        if (str != null)
        {
            strCon = str;
        }
        else if (languageId > 0L)
        {
            strCon = Common.GetLanguageMsgByIDEx(languageId);
        }

        if (!string.IsNullOrEmpty(strCon))
        {
            if (sliceChatScheduler != null)
            {
                sliceChatScheduler.StartScheduler();
            }

            m_chatGo = SingletonMono<BattleUIMgr>.Instance.initBattleChat(this.gameObject, strCon);
            m_chatGo.transform.position = m_SliceChat.transform.position;
            sliceChatScheduler = Scheduler.DaleyScheduler(1.5f, () =>
            {
                PlayDialogComplete();
                m_chatGo?.SetActive(false);
            });
        }
        else
        {
            if (m_DialogCallback != null)
            {
                m_DialogCallback.Invoke();
                m_DialogCallback = null;
            }
        }
    }

    /// <summary>
    /// Like PlayDialog but with no callback and a configurable duration.
    /// </summary>
    public void PlayBattleDTip(string str, float time = 1.2f)
    {
        if (!string.IsNullOrEmpty(str))
        {
            if (sliceChatScheduler != null)
            {
                sliceChatScheduler.StartScheduler();
            }

            m_chatGo = SingletonMono<BattleUIMgr>.Instance.initBattleChat(this.gameObject, str);
            m_chatGo.transform.position = m_SliceChat.transform.position;
            sliceChatScheduler = Scheduler.DaleyScheduler(time, () => { m_chatGo?.SetActive(false); });
        }
    }

    private IEnumerator ReFlexFlyCallback(GameObject attackGo, GameObject defenseGo)
    {
        m_IsFlying = false;
        yield return null;
    }

    /// <summary>
    /// Move callback after flying away. The local player's own role leaves the battle state and
    /// reports play-over and escape-over to the server; another player's role is removed together
    /// with its pet in the slot five above, which escapes; any other role is just removed. The
    /// stored fly-over callback runs last.
    /// </summary>
    private IEnumerator FlyCallback(GameObject attackGo, GameObject defenseGo)
    {
        m_IsFlying = false;
        /*仅仅逃跑用户*/
        if (m_Role.roleAttr.roleType == (int)RoleType.ROLE)
        {
            /*当前用户逃跑*/
            if (m_Role.roleAttr.rid == Singleton<Role>.Instance.roleAttr.rid)
            {
                SingletonTemplate<StateMachine>.Instance.ChangeState<Gaming>(null, null);
                ClientSendProtocolMsg.SendBattleBattlePlayOver(0L);
                ClientSendProtocolMsg.SendBattleBattleEscapeOver(0L);
            }
            else
            {
                DeleteBattleRole();
                /*佣兵跟随飞走*/
                BattleScene sceneInfo = SingletonTemplate<BattleScene>.Instance;
                long rideSow = m_Role.roleBattlePos + 5;
                if (sceneInfo.m_roleInfos.ContainsKey(rideSow))
                {
                    if (sceneInfo.m_roleInfos[rideSow].roleAttr.roleType == (int)RoleType.PET)
                    {
                        sceneInfo.m_battleRoleGo[rideSow].GetComponent<RoleBattleEvent>().PlayEscape(null, true);
                    }
                }
            }
            /*clone体不可能逃跑*/
        }
        else
        {
            DeleteBattleRole();
        }

        if (null != m_flyOverCallBack)
        {
            m_flyOverCallBack.Invoke(attackGo);
            m_flyOverCallBack = null;
        }

        yield return null;
    }

    /// <summary>
    /// Knocks the role out of the fight. Random.Range(1, 100) yields 1 to 99, so values up to 30
    /// (30 of 99, about 30%) fly straight to the outer position; the rest follow a random path
    /// across screen edges while spinning. delay postpones the launch by 0.5 s.
    /// </summary>
    public void PlayFly(bool delay = false, NormalCallback flyOverCallBack = null)
    {
        if (null != flyOverCallBack)
        {
            m_flyOverCallBack = flyOverCallBack;
        }

        m_IsFlying = true;
        BattleFlyEffect flyEffect = BattleFlyEffect.FLY_TWO;
        Vector3[] path;
        if (UnityEngine.Random.Range(1, 100) <= 30)
        {
            flyEffect = BattleFlyEffect.FLY_ONE;
        }

        switch (flyEffect)
        {
            case BattleFlyEffect.FLY_ONE:
                var pos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(m_RoleBattlePos, true);
                if (delay)
                {
                    Scheduler.DaleyScheduler(0.5f,
                                             () =>
                                             {
                                                 MoveTo(pos, 3f, FlyCallback, null, false, false, false);
                                                 Sound.PlayImpl(
                                                     SoundEnum.FLY_ONE);
                                                 // 震屏音效
                                                 EventManager.OnShuiJiZhenDong.BroadcastMessage(20f,
                                                                                                20f,
                                                                                                200);
                                             });
                }
                else
                {
                    MoveTo(pos, 3f, FlyCallback, null, false, false, false);
                    Sound.PlayImpl(SoundEnum.FLY_ONE);
                    // 震屏音效
                    EventManager.OnShuiJiZhenDong.BroadcastMessage(20f, 20f, 200);
                }

                break;

            case BattleFlyEffect.FLY_TWO:
                // Random points on each screen edge, flattened to z = 0. A lower-side role flies
                // from the left edge through the top or bottom to a point one unit inside the
                // right edge; an upper-side role mirrors this.
                Vector3 up = m_ObjCamera.ViewportToWorldPoint(
                    new Vector2(UnityEngine.Random.Range(0.2f, 0.9f), 1));
                Vector3 buttom = m_ObjCamera.ViewportToWorldPoint(
                    new Vector2(UnityEngine.Random.Range(0.2f, 0.9f), 0));
                Vector3 right = m_ObjCamera.ViewportToWorldPoint(
                    new Vector2(1, UnityEngine.Random.Range(0.2f, 0.9f)));
                Vector3 left = m_ObjCamera.ViewportToWorldPoint(
                    new Vector2(0, UnityEngine.Random.Range(0.2f, 0.9f)));
                up.z = 0.0f;
                buttom.z = 0.0f;
                right.z = 0.0f;
                left.z = 0.0f;
                path = new Vector3[3];
                if (Singleton<BattleLogic>.Instance.ThisSide(m_RoleBattlePos) == BattleSide.SIDE_DOWN)
                {
                    path[0] = left;
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        path[1] = up;
                    }
                    else
                    {
                        path[1] = buttom;
                    }

                    Vector3 pos1 = right;
                    pos1.x -= 1;
                    pos1.y -= 1;
                    path[2] = pos1;
                }
                else
                {
                    path[0] = right;
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        path[1] = up;
                    }
                    else
                    {
                        path[1] = buttom;
                    }

                    Vector3 pos2 = left;
                    pos2.x += 1;
                    pos2.y += 1;
                    path[2] = pos2;
                }

                if (delay)
                {
                    Scheduler.DaleyScheduler(0.5f,
                                             () =>
                                             {
                                                 MoveTo(Vector3.zero,
                                                        0.5f,
                                                        FlyCallback,
                                                        null,
                                                        false,
                                                        false,
                                                        false,
                                                        path,
                                                        0.8f);
                                                 // 震屏音效
                                                 EventManager.OnShuiJiZhenDong.BroadcastMessage(20f,
                                                                                                20f,
                                                                                                200);
                                                 PlaySpin();
                                             });
                }
                else
                {
                    MoveTo(Vector3.zero, 0.5f, FlyCallback, null, false, false, false, path, 0.8f);
                    // 震屏音效
                    EventManager.OnShuiJiZhenDong.BroadcastMessage(20f, 20f, 200);
                    PlaySpin();
                }

                break;
        }

        // A flying role no longer counts as protected, so its protector's mark is cleared and the
        // link dropped.
        m_DieFlying = true;
        /*如果飞的时候处于保护倒下的，保护结束*/
        if (null != m_ProtectGo)
        {
            m_ProtectGo.GetComponent<RoleBattleEvent>().m_Role.toProtectFlag = false;
            m_ProtectGo = null;
        }
    }

    public bool isDieFlying()
    {
        // True only while the role has flown or died and has no hp left.
        return m_DieFlying && m_Role.roleAttr.hp <= 0;
    }

    public bool isFlying()
    {
        return m_DieFlying;
    }

    public bool isFlyingNow()
    {
        return m_IsFlying;
    }

    /// <summary>
    /// Starts the capture as a non-repeating attack on one target, so BeginCaptureCallback runs
    /// when the attack animation ends.
    /// </summary>
    public void PlayCapture(GameObject defenseGo, BattleCaptureOverCallback cb)
    {
        List<GameObject> _defenseGos = new List<GameObject> { defenseGo };
        m_CaptureCallback = cb;
        PlayAttack(_defenseGos, BeginCaptureCallback, true);
    }

    /// <summary>
    ///     捕获攻击动作完成回掉方法
    /// </summary>
    /// <param name="attackGo"></param>
    /// <param name="defenseGos"></param>
    /// <param name="damgeInfo"></param>
    private void BeginCaptureCallback(GameObject attackGo, List<GameObject> defenseGos,
                                      BattleScene.DamgeInfo damgeInfo = null)
    {
        MoveBack(null, false, 1f);
        defenseGos[0].GetComponent<RoleBattleEvent>().PlaySpin();
        var attackEvent = attackGo.GetComponent<RoleBattleEvent>();
        var defenseEvent = defenseGos[0].GetComponent<RoleBattleEvent>();
        Vector3 defenseTo = Singleton<BattleLogic>.Instance.GetBattleMoveToPos(defenseEvent.GetBattleNo(),
                                                                               attackEvent.GetBattleNo());
        defenseEvent.MoveTo(defenseTo, 1f, CaptureBackCallback, attackGo, false, false, false);
    }

    /// <summary>
    /// MoveOverCheck passes the moving target first and the capturer second, so the capture
    /// callback receives them swapped: (capturer, target).
    /// </summary>
    private IEnumerator CaptureBackCallback(GameObject attackGo, GameObject defenseGo)
    {
        if (null != m_CaptureCallback)
        {
            m_CaptureCallback.Invoke(defenseGo, attackGo);
        }

        yield return null;
    }

    /// <summary>
    /// Plays the damage pose and marks the ROLE layer as spinning; ShowRoleBattleImage then turns
    /// it one direction per frame until StopSpin.
    /// </summary>
    public void PlaySpin()
    {
        m_Role.roleAttr.action = (int)ActionEnum.DAMAGE; /*方向反过来*/
        ChangeAction();
        RoleShowImageInfo roleShowImage = GetRoleShowImageByType(RoleImageType.ROLE);
        if (roleShowImage != null)
        {
            roleShowImage.m_IsSpin = true;
        }
    }

    public void StopSpin()
    {
        RoleShowImageInfo roleShowImage = GetRoleShowImageByType(RoleImageType.ROLE);
        if (roleShowImage != null)
        {
            roleShowImage.m_IsSpin = false;
        }
    }

    /// <summary>
    /// Text 400000 is used for success and 400001 for failure, shown with the role facing its own
    /// side.
    /// </summary>
    public void PlayCaptureTip(bool isSuccess)
    {
        long languageId = 400000L;
        if (!isSuccess)
        {
            languageId = 400001L;
        }

        PlayDialog(languageId);
        FaceSelfPos();
    }

    /*宠物被召回，移动到前两个格子的玩家方向,播放捕获技能的飘字*/
    public void PlayCallback(GameObject defenseGo, RoleCallPetBackCallback cb)
    {
        m_RoleCallPetBackCallback = cb;
        Vector3 defenseTo = defenseGo.GetComponent<RoleBattleEvent>().GetBattleNowPos();
        if (m_DieFlying)
        {
            MoveTo(defenseTo, 0.5f, CallbackMoveOver, defenseGo, false, false, false);
        }
        else
        {
            MoveTo(defenseTo, 0.5f, CallbackMoveOver, defenseGo);
        }
    }

    private IEnumerator CallbackMoveOver(GameObject attackGo, GameObject defenseGo)
    {
        if (null != m_RoleCallPetBackCallback)
        {
            m_RoleCallPetBackCallback.Invoke(defenseGo);
        }

        DeleteBattleRole();
        yield return null;
    }

    /// <summary>
    /// Marks protectGo's role as protecting; PlayHurt, ShowDamageHeal and the move-back handlers
    /// then act on it.
    /// </summary>
    public void SetProtectGo(GameObject protectGo)
    {
        m_ProtectGo = protectGo;
        m_ProtectGo.GetComponent<RoleBattleEvent>().m_Role.toProtectFlag = true;
    }

    /// <summary>
    /// These setters only flag a transition; ShowDamageHealComplete performs it after the next
    /// floating numbers finish.
    /// </summary>
    public void SetOverDie()
    {
        m_OverDie = true;
    }

    public void SetOverFly()
    {
        m_OverFly = true;
    }

    public void SetOverToBag()
    {
        m_OverToBag = true;
    }

    public void SetDieOverToBag()
    {
        m_DieOverToBag = true;
    }

    public void SetOverReflexFly()
    {
        m_ReflexFly = true;
    }

    /// <summary>
    /// Plays the defense pose facing away with an equipment icon. After the icon's second,
    /// PalyEquipOver restores standing facing its own side and fires the callback once.
    /// </summary>
    public void PlayEquip(long equipItemId, RoleEquipCallback cb)
    {
        m_Role.roleAttr.action = (int)ActionEnum.DEFENSE; /*防御反击动画*/
        ChangeAction();
        FaceUnSelfPos();
        m_RoleEquipCallback = cb;
        PlayBattleRoleStatusImage("huangzhuang", PalyEquipOver);
    }

    private void PalyEquipOver()
    {
        if (null != m_RoleEquipCallback)
        {
            m_Role.roleAttr.action = (int)ActionEnum.STAND; /*待机动画*/
            FaceSelfPos();
            ChangeAction();
            m_RoleEquipCallback.Invoke();
            m_RoleEquipCallback = null;
        }
    }

    /// <summary>
    /// Sends the role to its outer position at speed 3 and marks it as away so CheckBackPos accepts
    /// it.
    /// </summary>
    public void PlayEarthRound(MoveBattleRoleCallBack cb)
    {
        MoveTo(Singleton<BattleLogic>.Instance.CacleBattleRolePosition(m_Role.roleBattlePos, true), 3f, cb);
        m_Role.earthRound = true;
    }

    public void FallHorse()
    {
        // Dismounts by clearing the mount id and restoring the raw body image, then rebuilds the
        // layers.
        Debug.LogError("落马：" + m_Role.roleAttr.rawImageId);

        m_Role.roleAttr.ridePetImage = 0;
        m_Role.roleAttr.imageId = m_Role.roleAttr.rawImageId;
        ChangeImage();
    }

    /// <summary>
    /// Shows the fixed language text 10000199 through PlaySkillName (which displays nothing without
    /// a callback), stores the escape callback on the ROLE layer, then shakes before escaping.
    /// </summary>
    public void PlayNoNoEscape(EscapeBattleRoleCallBack cb)
    {
        PlaySkillName(Common.GetLanguageMsgByIDEx(10000199));
        GetRoleShowImageByType(RoleImageType.ROLE).m_EscapeCallBack = cb;
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Battle, PlayNoNoShake(PlayNoNoShakeOver));
    }

    private void PlayNoNoShakeOver(GameObject go)
    {
        // The escape always succeeds here and reuses the callback stored by PlayNoNoEscape.
        RoleShowImageInfo roleImage = GetRoleShowImageByType(RoleImageType.ROLE);
        PlayEscape(this.gameObject, true, roleImage.m_EscapeCallBack);
    }

    /// <summary>
    /// Borrows or reuses the head-icon image, shows the named asset at native size and recycles the
    /// image after 1 s, then runs acion. The new timer replaces sliceChatScheduler.
    /// </summary>
    private void PlayBattleRoleStatusImage(string type, Action acion = null)
    {
        GetRoleUiImage();
        if (m_SliceChatImage != null)
        {
            m_SliceChatImage.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadBattleInImagedAsset(type);
            m_SliceChatImage.SetNativeSize();
            sliceChatScheduler = Scheduler.DaleyScheduler(1f, () =>
            {
                SingletonMono<BattleUIMgr>.Instance.recycleSliceChatImage(this.gameObject, m_SliceChatImage);
                m_SliceChatImage = null;
                acion?.Invoke();
            });
        }
    }
    /// <summary>
    /// Turns the role back and forth between left-up and right-down shakeCount times, 0.2 s per
    /// facing (0.8 s for the default 2), then faces its own side and invokes the callback. Both
    /// sides use the same pair.
    /// </summary>
    public IEnumerator PlayNoNoShake(NoNoCallback cb,int shakeCount = 2)
    {
        PlayBattleRoleStatusImage("nono");
        //设置不同方向，使他来回转动
        WaitForSeconds ws = WaitForSecondsCache.GetWaitForSeconds(0.2f);
        List<DirEnum> shakeDir;
        if (Singleton<BattleLogic>.Instance.ThisSide((int)m_Role.roleBattlePos) == BattleSide.SIDE_UP)
        {
            //其他角色看这里
            shakeDir = new List<DirEnum>() { DirEnum.LEFT_UP, DirEnum.RIGHT_DOWN };
        }
        else
        {
            //自己的角色看这里
            shakeDir = new List<DirEnum>() { DirEnum.LEFT_UP, DirEnum.RIGHT_DOWN };
        }

        for (int i = 0; i < shakeCount; ++i)
        {
            m_Role.roleAttr.dir = (int)shakeDir[0];
            ChangeDir();
            yield return ws;
            m_Role.roleAttr.dir = (int)shakeDir[1];
            ChangeDir();
            yield return ws;
        }

        FaceSelfPos();
        /*死神的眼神“慌张状态2秒”内对该目标的AI行为有效。*/
        if (null != cb)
        {
            cb.Invoke(this.gameObject);
        }
    }

    /// <summary>
    /// Runs to the target's slot. On arrival, TripMoveCallBack sends both toward the target's outer
    /// position; the target goes only when result is true and is deleted on arrival.
    /// </summary>
    public void PlayTrip(long defenseNo, bool result, TripOverCallback cb)
    {
        Vector3 defenseTo =
            Singleton<BattleLogic>.Instance.GetBattleMoveToPos((int)m_Role.roleBattlePos, (int)defenseNo);
        m_TripResult = result;
        m_TripCallback = cb;
        MoveTo(defenseTo, 1.5f, TripMoveCallBack, SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[defenseNo]);
    }

    /// <summary>
    /// Waits a frame, then moves toward the target slot's outer position at speed 3.
    /// TripMoveOutCallback fires the trip callback and deletes this role.
    /// </summary>
    private IEnumerator TripMoveCallBack(GameObject attackGo, GameObject defenseGo)
    {
        yield return null;
        long defenseNo = defenseGo.GetComponent<RoleBattleEvent>().m_Role.roleBattlePos;
        Vector3 pos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(defenseNo, true);
        if (m_TripResult)
        {
            defenseGo.GetComponent<RoleBattleEvent>().MoveTo(pos, 3f, null, null, true, false, false);
        }

        MoveTo(pos, 3f, TripMoveOutCallback);
    }

    private IEnumerator TripMoveOutCallback(GameObject attackGo, GameObject defenseGo)
    {
        yield return null;
        if (null != m_TripCallback)
        {
            m_TripCallback.Invoke();
        }

        DeleteBattleRole();
    }

    public void SendRever(bool isRever)
    {
        m_Role.SelfRever = isRever;
    }

    public void SetBattleCmdTip(bool set)
    {
        roleScreen.SetCmdTip(set);
    }

    /// <summary>
    /// Rebuilds the outline light effect when the id changed or reFresh is true. The rider renderer
    /// always gets it when the id is positive, and the back renderer as well while mounted.
    /// </summary>
    public void ChangeLightEffect(bool reFresh = false)
    {
        if (m_useLightEffectId == m_Role.roleAttr.lightEffectId && !reFresh)
            return;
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
            Data.LightEffectDefine data = Common.m_Configs.GetLightEffectByID(m_Role.roleAttr.lightEffectId);
            if (data != null)
            {
                if (m_RideRoleSpriteRender != null)
                {
                    m_BattleEffectObjectRole = SingletonMono<BattleEffectMgr>.Instance.ShowBattleEffect<OutLineAuraEffect>(data.stringName, Vector3.zero, -1f, m_RideRoleSpriteRender.transform, EUnityLayer.Role, new OutLineAuraEffectParam(BattleEffectMgr.OutLineAuraEffectParam));
                }

                if (m_Role.roleAttr.ridePetImage > 0)
                {
                    if (m_RideBackSpriteRender != null)
                    {
                        m_BattleEffectObjectRide = SingletonMono<BattleEffectMgr>.Instance.ShowBattleEffect<OutLineAuraEffect>(data.stringName, Vector3.zero, -1f, m_RideBackSpriteRender.transform, EUnityLayer.Role, new OutLineAuraEffectParam(BattleEffectMgr.OutLineAuraEffectParam));
                    }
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
    /// Keeps the head icon, when one is shown, at the chat anchor.
    /// </summary>
    private void setSliceChatImagePos(Vector3 _Vector3)
    {
        if (m_SliceChatImage != null)
        {
            m_SliceChatImage.gameObject.transform.position = _Vector3;
        }
    }

    /// <summary>
    /// Shows the chat icon asset "chat_" + sliceChatId above the head for 2 s, then recycles the
    /// image.
    /// </summary>
    public void NewPlaySliceChat(int sliceChatId)
    {
        GetRoleUiImage();
        if (m_SliceChatImage != null)
        {
            m_SliceChatImage.sprite = SingletonTemplate<AssetsBundleManager>.Instance
                                                                            .LoadChatIconAsset("chat_" + sliceChatId);
            m_SliceChatImage.SetNativeSize();
            setSliceChatImagePos(m_SliceChat.transform.position);
            sliceChatScheduler = Scheduler.DaleyScheduler(2f, () =>
            {
                SingletonMono<BattleUIMgr>.Instance.recycleSliceChatImage(this.gameObject, m_SliceChatImage);
                m_SliceChatImage = null;
            });
        }
    }

    /// <summary>
    /// Cancels any pending hide timer, then takes a new image from BattleUIMgr or re-shows the one
    /// already held. The Unity object test treats a destroyed image as missing.
    /// </summary>
    private void GetRoleUiImage()
    {
        if (sliceChatScheduler != null)
        {
            sliceChatScheduler.StopScheduler();
        }

        if (!m_SliceChatImage)
        {
            m_SliceChatImage = SingletonMono<BattleUIMgr>.Instance.getSliceChatImageInBattle(this.gameObject);
        }
        else
        {
            m_SliceChatImage.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Destroys the previously stored attack effect, then shows the named effect for 1 s on the
    /// TopUIRole layer.
    /// </summary>
    public void PlayParticleAttackEffect(PaticleAttackEffect id)
    {
        if (m_ParticalAttack != null)
        {
            SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(m_ParticalAttack);
            m_ParticalAttack = null;
        }

        SingletonMono<BattleEffectMgr>.Instance.ShowBattleEffect(id.ToString(), Vector3.zero, 1f, this.transform,
                                                                 EUnityLayer.TopUIRole);
    }

    public Vector3 getRemoteAttackPointTransformPos()
    {
        return m_RoleBattleUIGo.transform.position;
    }

    /// <summary>
    /// Creates a particle aura through RoleAruaMgr into the back or front slot, puts it on the
    /// "Battle" layer and reapplies sort orders. Any earlier manager in that slot must be cleared
    /// first, as InitNormalBattleEffect does.
    /// </summary>
    private void ChangeNewArua(int id, bool isFront)
    {
        if (!isFront)
        {
            m_AruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(gameObject, id, isFront);
            if (m_AruaOrderMgr != null)
            {
                m_AruaOrderMgr.SetRenderLayer("Battle");
            }
        }
        else
        {
            m_FrontAruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(gameObject, id, isFront);
            if (m_FrontAruaOrderMgr != null)
            {
                m_FrontAruaOrderMgr.SetRenderLayer("Battle");
            }
        }

        SetOrderLayer();
    }

    private void ChangeNewItemAruaA(int id, bool isFront)
    {
        if (!isFront)
        {
            m_ItemAruaOrderMgrA = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemAruaA(gameObject, id, isFront);
            if (m_ItemAruaOrderMgrA != null)
            {
                m_ItemAruaOrderMgrA.SetRenderLayer("Battle");
            }

            Debug.Log("m_ItemAruaOrderMgrA:" + (m_ItemAruaOrderMgrA != null));
        }
        else
        {
            m_ItemFrontAruaOrderMgrA = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemAruaA(gameObject, id, isFront);
            if (m_ItemFrontAruaOrderMgrA != null)
            {
                m_ItemFrontAruaOrderMgrA.SetRenderLayer("Battle");
            }
        }

        SetOrderLayer();
    }

    /// <summary>
    /// Releases both managers of the slot, front then back, and nulls the references so
    /// SetOrderLayer and OnEnable skip them.
    /// </summary>
    private void ClearNewItemAruaA()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemAruaA(gameObject, m_ItemFrontAruaOrderMgrA, true);
        m_ItemFrontAruaOrderMgrA = null;
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemAruaA(gameObject, m_ItemAruaOrderMgrA, false);
        m_ItemAruaOrderMgrA = null;
    }

    private void ChangeNewItemArua(int id, bool isFront)
    {
        if (!isFront)
        {
            m_ItemAruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemArua(gameObject, id, isFront);
            if (m_ItemAruaOrderMgr != null)
            {
                m_ItemAruaOrderMgr.SetRenderLayer("Battle");
            }
        }
        else
        {
            m_ItemFrontAruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewItemArua(gameObject, id, isFront);
            if (m_ItemFrontAruaOrderMgr != null)
            {
                m_ItemFrontAruaOrderMgr.SetRenderLayer("Battle");
            }
        }

        SetOrderLayer();
    }

    private void ClearNewItemArua()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemArua(gameObject, m_ItemFrontAruaOrderMgr, true);
        m_ItemFrontAruaOrderMgr = null;
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewItemArua(gameObject, m_ItemAruaOrderMgr, false);
        m_ItemAruaOrderMgr = null;
    }

    private void ClearNewArua()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(gameObject, m_FrontAruaOrderMgr, true);
        m_FrontAruaOrderMgr = null;
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(gameObject, m_AruaOrderMgr, false);
        m_AruaOrderMgr = null;
    }

    /*
     * 检查所有图片是否加载完成
     */
    public bool isAllSpriteLoaddingOk()
    {
        if (m_AllShowImageInfos.Count <= 0)
            return false;
        for (int i = 0; i < m_AllShowImageInfos.Count; ++i)
        {
            if (!m_AllShowImageInfos[i].m_loadingOk)
                return false;
        }

        return true;
    }

    /// <summary>
    /// hideAll hides all three hit animations. Otherwise "red" and "blue" are shown at half scale
    /// and "crit" at full scale; any other type does nothing.
    /// </summary>
    public void SetDamageEffect(string type, bool hideAll = false)
    {
        if (hideAll)
        {
            m_redAttackEffect.SetActive(false);
            m_blueAttackEffect.SetActive(false);
            m_critAttackEffect.SetActive(false);
            return;
        }

        if (type == "red")
        {
            m_redAttackEffect.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            m_redAttackEffect.SetActive(true);
        }
        else if (type == "blue")
        {
            m_blueAttackEffect.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            m_blueAttackEffect.SetActive(true);
        }
        else if (type == "crit")
        {
            m_critAttackEffect.transform.localScale = new Vector3(1f, 1f, 1f);
            m_critAttackEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Every role hears the global animator-end event, so each one checks whether the animator
    /// belongs to one of its own hit effects before hiding it. The crit animator is searched among
    /// children.
    /// </summary>
    private void OnAnimatorOverEvent(Animator _Animator)
    {
        if (_Animator == null)
            return;

        if (m_redAttackEffect.GetComponent<Animator>() == _Animator)
        {
            m_redAttackEffect.SetActive(false);
        }
        else if (m_blueAttackEffect.GetComponent<Animator>() == _Animator)
        {
            m_blueAttackEffect.SetActive(false);
        }
        else if (m_critAttackEffect.GetComponentInChildren<Animator>() == _Animator)
        {
            m_critAttackEffect.SetActive(false);
        }
    }

#endregion CallBack
}
