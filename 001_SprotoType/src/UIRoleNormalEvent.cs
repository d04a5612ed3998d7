/*
 * Renders one role on the map or in a UI view from a Role record. Body, mount, wing, aura and
 * born-aura images are held as RoleShowImageInfo entries in one list that Update plays every
 * frame, and the name, title, status and talking widgets are placed from the loaded sprites. Init
 * must run first: it unloads old state, positions the object and then calls the Change* methods,
 * most of which compare a cached id with roleAttr and rebuild only when they differ or reFresh is
 * set. Particle auras, outline effects and titles come from pool and manager singletons and are
 * handed back in UnLoad, OnDisable and the Change* methods.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Data;
using System.Linq;
using System;
using Unity.Mathematics;
using UnityEngine.Rendering;
using UnityEngine.Playables;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = System.Random;

public class UIRoleNormalEvent : MonoBehaviour
{
    /// <summary>
    /// World-space anchor the image entries are drawn from. Update copies transform.position into
    /// it before playing frames, and InitRolePos and RoleUICheck also write it after moving the
    /// object.
    /// </summary>
    public Vector3 m_PrivotRolePos;
    private AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;
    private MapLogic m_MapLogic = Singleton<MapLogic>.Instance;
    private RoleAnima m_RoleAnima = Singleton<RoleAnima>.Instance;
    private MapMgr m_MapMgr = Singleton<MapMgr>.Instance;
    private MainLogic m_MainLogic = Singleton<MainLogic>.Instance;
    private NpcLogic m_NpcLogic = Singleton<NpcLogic>.Instance;
    private RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;
    private TaskLogic m_TaskLogic = Singleton<TaskLogic>.Instance;
    /// <summary>
    /// Every image layer currently played for this role. Lookups by RoleImageType return only the
    /// first entry of a type, so the Change* methods remove the old entry of a type before adding
    /// its replacement.
    /// </summary>
    private List<RoleShowImageInfo> m_AllShowImageInfos = new List<RoleShowImageInfo>();

    private GameObject m_RoleUIGo;
    private GameObject m_NameGo;
    private TextMeshProUGUI m_NameTextGo;
    private GameObject m_RideFrontImageGo;
    private GameObject m_RideRoleImageGo;
    private GameObject m_RideBackImageGo;
    private GameObject m_BackEffectGo;
    private GameObject m_FrontEffectGo;
    private GameObject m_AruaEffectGo;

    /// <summary>
    /// The front renderer carries the SpriteGlowEffect used by EnableMaskSpriteGlowEffect and
    /// InitRolePos and is handed to image entries as their mask renderer; while mounted, the back
    /// renderer shows the rider image and the RideRole renderer the mount.
    /// </summary>
    public SpriteRenderer m_RideFrontSpriteRender;
    public SpriteRenderer m_RideRoleSpriteRender;
    public SpriteRenderer m_RideBackSpriteRender;
    private SpriteRenderer m_FrontEffectSpriteRender;
    private SpriteRenderer m_BackEffectSpriteRender;
    private SpriteRenderer m_AruaEffectSpriteRender;
    /// <summary>
    /// Not looked up in Awake, so it has to be assigned on the component before ChangeWing,
    /// SetOrderWing or ChangeDir run.
    /// </summary>
    public SpriteRenderer m_WingSpriteRender;

    private Vector3[] m_MovePath;
    private AStarPathNode[,] m_SearchGrid;
    /// <summary>
    /// Twice MapLogic.m_SearchSize; Init sets m_SearchBorder to half of it, so a search size of 10
    /// gives 20 here and a border of 10.
    /// </summary>
    private int m_SearchSize = MapLogic.m_SearchSize * 2;
    private int m_SearchBorder;
    private bool m_NpcWallFlag = false;

    private List<RoleMovePoint> m_RoleMovePoints = new List<RoleMovePoint>();
    /// <summary>
    /// Pending path nodes. RoleMoveInit drains them in order into m_RoleMovePoints and m_MovePath,
    /// and InitRolePos and UnLoad clear them.
    /// </summary>
    private LinkedList<AStarPathNode> m_TargetMovePos = new LinkedList<AStarPathNode>();
    /// <summary>
    /// Current map tile of the role. RoleMoveInit measures the first step's direction from it, and
    /// the NPC branch of ClickRole builds neighbour tiles around it.
    /// </summary>
    public Vector2 m_curPos = Vector2.zero;
    public Vector2 m_LastPos = Vector2.zero;
    public Role m_Role;
    private TeamLogic m_TeamLogic = Singleton<TeamLogic>.Instance;
    private BattleLogic m_BattleLogic = Singleton<BattleLogic>.Instance;
    private BoxCollider2D m_BoxCollider2D;
    private RoleNormalEvent m_FollowRole;
    private GoManager m_GoManager = Singleton<GoManager>.Instance;
    private bool m_IsSee = true;
    private long m_LastTeamPos = 0;
    private long m_curLevel;
    private RoleStatus m_curStatus;
    private TextMeshProUGUI m_TaskStatusGo;
    private TextMeshProUGUI m_Tile;
    private TextMeshProUGUI m_StatusGo;
    private GameObject m_NpcTalkGo;
    private SpriteGlow.SpriteGlowEffect m_SpriteGlow;
    bool m_isMoveing;
    bool m_isFollowNpc;
    private GameObject m_TalkingGo;
    private TextMeshProUGUI m_TalkingText;
    private Camera m_UIRoleCamera;
    private Camera m_UICamera;
    private List<Data.taskNavigate> m_Navigate;
    private long m_NavigateNpcId = 0;
    private long m_MoveToNpc = 0;
    private float m_HideTalking = 0;
    private GameObject m_SliceChat;
    private TextMeshProUGUI m_SliceChatImage;
    private GameObject m_EditFamilyBuildGo;
    private long m_NavigateTaskId = 0;
    private int m_DigId = 0;
    private GameObject m_AruaGo;
    private long m_UseAruaId = 0;
    private long m_itemAruaUseId = 0;
    private long m_itemAruaUseIdA = 0;
    private long m_UseBornAruaId = 0;
    /// <summary>
    /// Height of the role's top above the object's origin, or -1 until ShowRoleText measures a
    /// positive height. ChangeImage and UnLoad set it back to -1 so a new image is measured again.
    /// </summary>
    float m_roleHight = -1;
    /// <summary>
    /// InitRolePos and UnLoad kill this tween; InitRolePos also calls DOKill on the transform,
    /// stopping every DOTween tween that targets it.
    /// </summary>
    private Tweener m_MoveTweener;
    public bool m_WarpMoveFlag = false;
    private bool m_IsDig = false;

    /// <summary>
    /// Caches child objects and renderers by path. transform.Find returns null for a missing child,
    /// and reading .gameObject or calling GetComponent on that throws, so the prefab must hold
    /// RoleUI with Name, TaskStatus, Status, Talking/Text, Tile and SliceChat/Image, plus
    /// RideNormalFront, RideRole, RideBack, BackEffect, FrontEffect, AruaEffect and AruaEffect1.
    /// </summary>
    private void Awake()
    {
        m_RoleUIGo = this.gameObject.transform.Find("RoleUI").gameObject;
        m_NameGo = m_RoleUIGo.transform.Find("Name").gameObject;
        m_NameTextGo = m_NameGo.GetComponent<TextMeshProUGUI>();
        m_TaskStatusGo = m_RoleUIGo.transform.Find("TaskStatus").gameObject.GetComponent<TextMeshProUGUI>();
        m_StatusGo = m_RoleUIGo.transform.Find("Status").gameObject.GetComponent<TextMeshProUGUI>();
        m_TalkingGo = m_RoleUIGo.transform.Find("Talking").gameObject;
        m_TalkingText = m_RoleUIGo.transform.Find("Talking/Text").GetComponent<TextMeshProUGUI>();
        m_Tile = m_RoleUIGo.transform.Find("Tile").GetComponent<TextMeshProUGUI>();

        m_RideFrontImageGo = this.gameObject.transform.Find("RideNormalFront").gameObject;
        m_RideRoleImageGo = this.gameObject.transform.Find("RideRole").gameObject;
        m_RideBackImageGo = this.gameObject.transform.Find("RideBack").gameObject;
        m_BackEffectGo = this.gameObject.transform.Find("BackEffect").gameObject;
        m_FrontEffectGo = this.gameObject.transform.Find("FrontEffect").gameObject;
        m_AruaEffectGo = this.gameObject.transform.Find("AruaEffect").gameObject;
        m_AruaEffectGo1 = this.gameObject.transform.Find("AruaEffect1").gameObject;

        m_FrontEffectSpriteRender = m_FrontEffectGo.GetComponent<SpriteRenderer>();
        m_BackEffectSpriteRender = m_BackEffectGo.GetComponent<SpriteRenderer>();
        m_RideFrontSpriteRender = m_RideFrontImageGo.GetComponent<SpriteRenderer>();
        m_RideRoleSpriteRender = m_RideRoleImageGo.GetComponent<SpriteRenderer>();
        m_RideBackSpriteRender = m_RideBackImageGo.GetComponent<SpriteRenderer>();
        m_AruaEffectSpriteRender = m_AruaEffectGo.GetComponent<SpriteRenderer>();
        m_AruaEffectSpriteRender1 = m_AruaEffectGo1.GetComponent<SpriteRenderer>();
        // The NpcTalk panel is looked up under the main canvas first and under the common canvas
        // mask as a fallback; it stays null if neither path exists.
        m_NpcTalkGo = GameObject.Find("MainCamera/UIRoot/MainCanvas/NpcTalk");
        if (m_NpcTalkGo == null)
        {
            m_NpcTalkGo = GameObject.Find("MainCamera/UIRoot/CommonCanvas/MaskBase/NpcTalk");
        }
        m_SliceChat = this.transform.Find("RoleUI/SliceChat").gameObject;
        m_SliceChatImage = this.transform.Find("RoleUI/SliceChat/Image").GetComponent<TextMeshProUGUI>();
        m_EditFamilyBuildGo = GameObject.Find("MainCamera/UIRoot/MainCanvas/EditFamilyBuild");
    }

    /// <summary>
    /// Re-shows what OnDisable only hid. The outline effects and the title effect are destroyed and
    /// nulled by OnDisable, so after a disable/enable cycle their checks find null and only the
    /// aura managers that still exist reappear; rebuilding the outline then needs
    /// ChangeLightEffect(true), because m_useLightEffectId still holds the old id.
    /// </summary>
    private void OnEnable()
    {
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

        if (m_ItemFrontAruaOrderMgr != null)
        {
            m_ItemFrontAruaOrderMgr.gameObject.SetActive(true);
        }

        if (m_ItemAruaOrderMgrA != null)
        {
            m_ItemAruaOrderMgrA.gameObject.SetActive(true);
        }

        if (m_ItemFrontAruaOrderMgrA != null)
        {
            m_ItemFrontAruaOrderMgrA.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Outline effects and both title objects are destroyed here and their fields nulled, while the
    /// aura managers are only deactivated so OnEnable can show them again. m_useTileId is kept, so
    /// ChangeTile with the same id returns early until reFresh is passed.
    /// </summary>
    private void OnDisable()
    {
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

        if (m_roleNewTile != null)
        {
            SingletonTemplate<RoleTileMgr>.Instance.ClearNewTile(this.gameObject, m_roleNewTile);
            m_roleNewTile = null;
        }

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
    }

    private void OnDestroy()
    {
        // Releases image entries, the pooled aura particle, the title and all aura managers when
        // the object goes away.
        UnLoad();
    }
    /// <summary>
    /// Turns the red outline on or off on the front renderer. Its object must carry a
    /// SpriteGlowEffect, since GetComponent returns null otherwise and setting enabled then throws;
    /// colour and width are set only when turning on.
    /// </summary>
    public void EnableMaskSpriteGlowEffect(bool isNo)
    {
        var effect = m_RideFrontSpriteRender.GetComponent<SpriteGlow.SpriteGlowEffect>();
        effect.enabled = isNo;
        if (effect.enabled)
        {
            effect.GlowColor = Color.red;
            effect.OutlineWidth = 2;
        }
    }

    /// <summary>
    /// Same as EnableMaskSpriteGlowEffect, but on the RideRole renderer.
    /// </summary>
    public void EnableRoleSpriteGlowEffect(bool isNo)
    {
        var effect = m_RideRoleSpriteRender.GetComponent<SpriteGlow.SpriteGlowEffect>();
        effect.enabled = isNo;
        if (effect.enabled)
        {
            effect.GlowColor = Color.red;
            effect.OutlineWidth = 2;
        }
    }
    /// <summary>
    /// Crops rect from the front sprite's whole texture and returns it as PNG bytes. rect is given
    /// with the origin at the top-left while GetPixels counts rows from the bottom, hence the
    /// flipped y: for a texture 256 pixels high, rect y 10 and height 50, reading starts at row 256
    /// - 50 - 10 = 196. The texture must be CPU-readable for GetPixels.
    /// </summary>
    public byte[] ScreenshotsMask(RectInt rect, bool isShow = false)
    {
        var y = m_RideFrontSpriteRender.sprite.texture.height - rect.height - rect.y; //纹理的像素数组是左下角到右上角，坐标写法正好相反，故height-rect.y
        var texture = m_RideFrontSpriteRender.sprite.texture
            .GetPixels(rect.x, y, rect.width, rect.height); 
        Texture2D mTexture = new Texture2D(rect.width, rect.height);//纹理的宽与高与新矩形的宽与高相同
        mTexture.SetPixels(texture);
        // EncodeToPNG works from the pixels just set, so the bytes are right without Apply; Apply
        // is needed only when the crop is shown on screen.
        var textureBytes = ImageConversion.EncodeToPNG(mTexture);

        if (isShow)
        {
            mTexture.Apply();
            // With isShow the crop replaces the front sprite, pivoted at its top-left corner (0,
            // 1).
            m_RideFrontSpriteRender.sprite = Sprite.Create(mTexture, new Rect(0, 0, rect.width, rect.height),
                new Vector2(0, 1));
        }

        return textureBytes;
    }

    /// <summary>
    /// default(Vector3) tells InitRolePos to place the role from roleAttr.nowPos instead of a world
    /// position.
    /// </summary>
    public void Init(Role _roleInfo)
    {
        Init(_roleInfo, default(Vector3));
    }

    public void Init(Role _roleInfo, Vector3 pos)
    {
        // A non-positive image id hides the RoleUI widgets; otherwise they and the ride children
        // are shown and the front child is put back at the local origin.
        if (_roleInfo.roleAttr.imageId <= 0)
        {
            m_RoleUIGo.SetActive(false);
        }
        else
        {
            m_RoleUIGo.SetActive(true);
            m_RideRoleImageGo.SetActive(true);
            m_RideBackImageGo.SetActive(true);
            m_RideFrontImageGo.transform.localPosition = Vector3.zero;
        }

        UnLoad();
        
        {
            RoleShowImageInfo roleInfo = GetRoleShowImageByType(RoleImageType.ROLE);
            RoleShowImageInfo rideInfo = GetRoleShowImageByType(RoleImageType.RIDE);
            if (roleInfo != null)
            {
                roleInfo.Clear();
                m_AllShowImageInfos.Remove(roleInfo);
            }

            if (rideInfo != null)
            {
                rideInfo.Clear();
                m_AllShowImageInfos.Remove(roleInfo);
            }
        }

        m_NpcWallFlag = false;
        // Ids above 99999 are animated frame sets, the same threshold ShowImageImpl uses, and they
        // start out looping. InitRolePos runs ChangeAction while the entry list is still empty, so
        // that call returns before touching isRepeat, and the flag survives until
        // InitRoleImageArgs passes it to the new entries.
        if (_roleInfo.roleAttr.imageId > 99999)
        {
            _roleInfo.isRepeat = true;
        }

        m_Role = _roleInfo;
        m_curLevel = m_Role.roleAttr.level;
        m_curStatus = (RoleStatus)m_Role.roleAttr.status;
        m_SearchBorder = m_SearchSize / 2;
        // Plain config NPCs, not pet NPCs and with no extra type, get roleAttr.name overwritten
        // with the name DataManager gives for the config ID; other roles keep the name they
        // arrived with.
        if (m_Role.roleAttr.roleType == (long)RoleType.NPC && m_Role.roleAttr.isPetNpc == false &&
            m_Role.roleAttr.npcExtraType==(long)NPCExtraType.NONE)
        {
            var n = Common.m_Configs.GetNpcByID(m_Role.roleAttr.rid);
            if (n != null)
            {
                m_Role.roleAttr.name = SingletonTemplate<DataManager>.Instance.GetNpcNameById(n.ID);
            } 
        }
        // Order matters: position and standing state come first, InitRoleImageArgs then builds the
        // ROLE/RIDE entries that ChangeImage, ChangeDir and ChangeAction look up, and the other
        // Change* calls add extras. UnLoad zeroed the aura, wing, born-aura and title caches, so
        // those rebuild whenever the role carries a non-zero id for them, while the image, trail
        // and light-effect caches are kept and those calls act only if the id differs from before.
        InitRolePos(pos);
        InitRoleImageArgs();
        ChangeImage();
        ChangeArua();
        ChangeWing();
        changeBornArua();
        ChangeDir();
        ChangeTile();
        ChangeTrail();
        // Renamed with the role id on each Init, e.g. rid 1001 gives "RoleUI:1001".
        this.name = "RoleUI:" + m_Role.roleAttr.rid;
        ChangeLightEffect();
    }

    /// <summary>
    /// Stops running tweens, places the object and puts the role back into a standing, non-moving,
    /// non-following state. Because default(Vector3) is the no-position marker, a caller cannot
    /// request the exact world origin through pos.
    /// </summary>
    public void InitRolePos(Vector3 pos = default(Vector3))
    {
        m_MoveTweener.Kill();
        this.transform.DOKill();
        
        if (pos != default(Vector3))
        {
            this.transform.position = pos;
        }
        else
        {
            if (m_Role.roleAttr.roleType == (long)RoleType.UIROLE)
            {
                    // UI roles keep nowPos in hundredths of a map unit: nowPos (1250, 800) is
                    // placed at MapToWorld(12.5, 8).
                    this.transform.position =  m_MapLogic.MapToWorld(m_Role.roleAttr.nowPos.x / 100f, m_Role.roleAttr.nowPos.y / 100f);
            }
            else
            {
                this.transform.position =  m_MapLogic.MapToWorld(m_Role.roleAttr.nowPos.x, m_Role.roleAttr.nowPos.y);
            }

        }

        m_PrivotRolePos = this.transform.position;
        m_Role.roleAttr.isWarp = false;
        m_isMoveing = false;
        m_Role.roleAttr.action = (long)ActionEnum.STAND;
        // ChangeAction only touches existing ROLE/RIDE entries; during Init the list is empty, so
        // this has no effect and the STAND action is picked up when the entries are created.
        ChangeAction();
        m_TargetMovePos.Clear();
        m_LastTeamPos = 0;
        m_WarpMoveFlag = false;
        m_FollowRole = null;
        m_RoleUIGo.transform.localPosition = Vector3.zero;

        // The glow component on the front child is cached once and kept across re-Inits.
        if (m_SpriteGlow == null)
        {
            m_SpriteGlow = m_RideFrontImageGo.GetComponent<SpriteGlow.SpriteGlowEffect>();
        }

        UpdateOrderLayer();
    }

    /// <summary>
    /// Creates an entry through RoleShowImageInfo.GetRoleShowImageInfo and appends it to
    /// m_AllShowImageInfos, so from the next Update it is played by ShowImageImpl. The last three
    /// arguments passed on are fixed at false, 0 and false.
    /// </summary>
    RoleShowImageInfo NewOneRoleShowImageInfo(SpriteRenderer spriteRender, long imageId, bool isRepeat,
        RoleImageType imageType, DirEnum dir, ActionEnum action, bool isOverDelete, GameObject spriteGo,
        bool isMainRole,
        SpriteRenderer spriteMaskGo, SpriteRenderer backSpriteRender, ActionEnum rideAction,
        BoxCollider2D boxCollider2D, bool isBaseRidePet, RoleShowImageInfo rideRoleShow, long ridePetImage = 0)
    {
        RoleShowImageInfo info = RoleShowImageInfo.GetRoleShowImageInfo(spriteRender, imageId, isRepeat, imageType, dir,
            action, isOverDelete, spriteGo, isMainRole, spriteMaskGo,
            backSpriteRender, rideAction, boxCollider2D, isBaseRidePet, rideRoleShow, false, 0, false);

        m_AllShowImageInfos.Add(info);
        
        return info;
    }

    /// <summary>
    /// Turns an image id into a character key by finding the row of RoleDefine.m_RoleImageIdList
    /// that holds it; row i maps to the i-th name below, so an id in row 2 gives "bianzinan". The
    /// break leaves only the inner loop, so if an id appears in several rows the last row wins. An
    /// id found nowhere, or a row past the twelve names, gives "none".
    /// </summary>
    string getRoleCharatorNo(long imageId)
    {
        List<string> charators = new List<string>();
        charators.Add("douding");
        charators.Add("saiyaren");
        charators.Add("bianzinan");
        charators.Add("kuge");
        charators.Add("xiongp");
        charators.Add("panzi");
        charators.Add("doudingnv");
        charators.Add("xiongpinv");
        charators.Add("maozinv");
        charators.Add("duanfajianv");
        charators.Add("shotaonv");
        charators.Add("lamei");

        int roleIndex = -1;
        for (int i = 0; i < RoleDefine.m_RoleImageIdList.GetLength(0); i++)
        {
            for (int j = 0; j < RoleDefine.m_RoleImageIdList.GetLength(1); j++)
            {
                if (imageId == RoleDefine.m_RoleImageIdList[i, j])
                {
                    roleIndex = i;
                    break;
                }
            }
        }

        if (roleIndex != -1 && charators.Count > roleIndex)
        {
            return charators[roleIndex];
        }

        return "none";
    }

    /// <summary>
    /// Non-positive ids mean no mount and return null without a config lookup.
    /// </summary>
    Data.RideDefine GetRidData(long ridePetImage)
    {
        if (ridePetImage <= 0)
        {
            return null;
        }
        return Common.m_Configs.GetRideByID((int)ridePetImage);
    }

    /// <summary>
    /// Reads the ride config's per-character value for the character key of imageId. The result is
    /// 0 when the ride has no config or the key is "none", which is not in the dictionary;
    /// ChangeImage treats a positive value as a whole replacement image that drops the mount.
    /// </summary>
    long GetSpRide(long ridePetImage, long imageId)
    {
        Data.RideDefine ridData = Common.m_Configs.GetRideByID((int)ridePetImage);
        if (ridData == null)
        {
            return 0;
        }
        
        Dictionary<string, int> dt = new Dictionary<string, int>();
        dt["douding"] = ridData.douding;
        dt["saiyaren"] = ridData.saiyaren;
        dt["doudingnv"] = ridData.doudingnv;
        dt["bianzinan"] = ridData.bianzinan;
        dt["kuge"] = ridData.kuge;
        dt["xiongp"] = ridData.xiongp;
        dt["panzi"] = ridData.panzi;
        dt["xiongpinv"] = ridData.xiongpinv;
        dt["maozinv"] = ridData.maozinv;
        dt["duanfajianv"] = ridData.duanfajianv;
        dt["shotaonv"] = ridData.shotaonv;
        dt["lamei"] = ridData.lamei;
        string roleCharator = getRoleCharatorNo(imageId);
        if (dt.ContainsKey(roleCharator))
        {
            return dt[roleCharator];
        }

        return 0;
    }

    /// <summary>
    /// Builds the first ROLE, and for mounts RIDE, entries from roleAttr. Without a mount one ROLE
    /// entry shows imageId. A mount id with no ride config still shows imageId alone, without the
    /// front mask. A configured mount gets a RIDE entry on the back renderer showing the rider
    /// image adjusted by GetSpecilRideImage with the ride's action type, and a ROLE entry showing
    /// the mount image, marked as base ride pet and linked to that RIDE entry.
    /// </summary>
    void InitRoleImageArgs()
    {
        RideDefine ridData = null;
        
        if (m_Role.roleAttr.ridePetImage > 0)
        {
            ridData = GetRidData(m_Role.roleAttr.ridePetImage);
            if (ridData == null)
            {
                NewOneRoleShowImageInfo(m_RideRoleSpriteRender, m_Role.roleAttr.imageId, m_Role.isRepeat,
                    RoleImageType.ROLE, (DirEnum)m_Role.roleAttr.dir,
                    (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo, m_Role.isMainRole,
                    null, m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, false, null);
                return;
            }
            long charactorImageId = m_Role.roleAttr.imageId;
            charactorImageId = RoleLogic.GetSpecilRideImage(charactorImageId, ridData);

            //基础行为的坐骑绑定角色信息
            RoleShowImageInfo rideRoleShow = NewOneRoleShowImageInfo(m_RideBackSpriteRender, charactorImageId, true,
                RoleImageType.RIDE, (DirEnum)m_Role.roleAttr.dir,
                (ActionEnum)m_Role.roleAttr.action, false, m_RideRoleImageGo, false,
                m_RideFrontSpriteRender, m_RideBackSpriteRender, (ActionEnum)ridData.rideType.type,
                null, false, null, m_Role.roleAttr.ridePetImage);

            NewOneRoleShowImageInfo(m_RideRoleSpriteRender, m_Role.roleAttr.ridePetImage, m_Role.isRepeat,
                RoleImageType.ROLE, (DirEnum)m_Role.roleAttr.dir,
                (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo, m_Role.isMainRole,
                m_RideFrontSpriteRender, m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, true,
                rideRoleShow);
        }
        else
        {
            NewOneRoleShowImageInfo(m_RideRoleSpriteRender, m_Role.roleAttr.imageId, m_Role.isRepeat,
                RoleImageType.ROLE, (DirEnum)m_Role.roleAttr.dir,
                (ActionEnum)m_Role.roleAttr.action, false, m_RideFrontImageGo, m_Role.isMainRole,
                m_RideFrontSpriteRender, m_RideBackSpriteRender, ActionEnum.MIN, m_BoxCollider2D, false,
                null);
        }
    }

    /// <summary>
    /// Static-image path for ids 1 to 99999: the sprite comes from NpcAtlasManager, masking is
    /// turned off and the widgets are placed from its bounds. Bounds are in world units and the
    /// name offset multiplies by 100, so a sprite 1.5 units tall puts the name at y = -170.
    /// </summary>
    void LoadCharMap(RoleShowImageInfo roleShowImageInfo)
    {
        var i = m_MapMgr.GetMapImageInfo((int)roleShowImageInfo.m_ImageId);
        var targetSp = SingletonTemplate<NpcAtlasManager>.Instance.GetNpcStaticSprite((int) roleShowImageInfo.m_ImageId);
        roleShowImageInfo.m_SpriteRenderer.sprite = targetSp;
        roleShowImageInfo.m_SpriteRenderer.maskInteraction = SpriteMaskInteraction.None;

        m_NameGo.transform.localPosition = new Vector2(0, -targetSp.bounds.size.y * 100 - 20);
        m_RoleUIGo.transform.localPosition = new Vector2(roleShowImageInfo.m_SpriteRenderer.sprite.bounds.size.x / 2,
            roleShowImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 4);

        // The collider is sized to the sprite, or 70% of it for dragon-gate icons, and its centre
        // shifted to (width / 2, -height / 2), placing the box below and right of the object's
        // origin.
        if (roleShowImageInfo.m_BoxCollider2D != null)
        {
            if (m_Role.roleAttr.roleType == (long)RoleType.DRAGON_GATE_ICON)
            {
                m_BoxCollider2D.size = roleShowImageInfo.m_SpriteRenderer.sprite.bounds.size * 0.7f;
            }
            else
            {
                m_BoxCollider2D.size = roleShowImageInfo.m_SpriteRenderer.sprite.bounds.size;
            }

            m_BoxCollider2D.offset = new Vector2(roleShowImageInfo.m_SpriteRenderer.sprite.bounds.size.x / 2, -roleShowImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2);
        }
    }

    /// <summary>
    /// Reports whether the role's position projects outside the screen through CameraMgr's object
    /// camera; points exactly on the border count as outside, and with no camera the answer is
    /// false.
    /// </summary>
    bool IsOverSceen()
    {
        if (SingletonMono<CameraMgr>.Instance.ObjCamera == null)
        {
            return false;
        }

        Vector2 screenPos = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(transform.position);
        if (screenPos.x > 0 &&
            screenPos.x < Screen.width &&
            screenPos.y > 0 &&
            screenPos.y < Screen.height)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// ShowImageInfo draws from m_PrivotRolePos, so it is refreshed first; RoleUICheck may then
    /// move a UI role again, and the next frame's refresh picks that position up.
    /// </summary>
    private void Update()
    {
        m_PrivotRolePos = this.transform.position;
        ShowImageInfo();
        RoleUICheck();
    }

    //ui 人物坐标进行限制
    void RoleUICheck()
    {
        // Only UI roles tied to a UIRoleGo are handled: each frame their map position is
        // recomputed from the main and UI-role cameras, stored in hundredths and converted back to
        // world space.
        if (m_Role.roleAttr.roleType == (long)RoleType.UIROLE && m_Role.UIRoleGo != null)
        {
            m_Role.roleAttr.nowPos = Common.GetUIRoleMapPos(SingletonMono<CameraMgr>.Instance.MainCamera,
                SingletonMono<CameraMgr>.Instance.UIRoleCamera, m_Role.UIRoleGo);
            this.transform.position =
                m_MapLogic.MapToWorld(m_Role.roleAttr.nowPos.x / 100f, m_Role.roleAttr.nowPos.y / 100f);
            m_PrivotRolePos = this.transform.position;

            // Static images are shifted by their map image offsets, also in hundredths: xoffset 30
            // and yoffset 50 move the object 0.3 right and 0.5 down.
            if (m_Role.roleAttr.imageId <= 99999)
            {
                var pos = m_PrivotRolePos;
                var img = m_MapMgr.GetMapImageInfo((int) m_Role.roleAttr.imageId);
                if (img != null)
                {
                    pos.y = m_PrivotRolePos.y - img.yoffset / 100f;
                    pos.x = m_PrivotRolePos.x + img.xoffset / 100f;
                    this.transform.position = pos;
                }
            }
        }
    }

    void SetZ(Transform transform, int order)
    {
        var pos = transform.position;
        pos.z = order;
        transform.position = pos;
    }

    public void UpdateOrderLayer()
    {
        SetOrderLayer();
    }

    /// <summary>
    /// Direction values 0, 1 and 7 put the wing one order behind the RideRole renderer; every other
    /// direction draws it three orders in front.
    /// </summary>
    void SetOrderWing()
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
    /// Gives each aura manager and the title effect a fixed order, back auras at -10, -1 and 0, the
    /// title and front auras at 7, 8 and 9, then sets the wing order. It runs after each new aura
    /// manager is created and on every frame for static images.
    /// </summary>
    public void SetOrderLayer()
    {
        if (m_AruaOrderMgr != null)
        {
            m_AruaOrderMgr.SetOrder(-10);
        }

        if (m_ItemAruaOrderMgr != null)
        {
            m_ItemAruaOrderMgr.SetOrder(-1);
        }

        if (m_ItemAruaOrderMgrA != null)
        {
            m_ItemAruaOrderMgrA.SetOrder(0);
        }

        if (m_roleTile != null)
        {
            m_roleTile.UpdateOrder(7);
        }

        if (m_FrontAruaOrderMgr != null)
        {
            m_FrontAruaOrderMgr.SetOrder(7);
        }

        if (m_ItemFrontAruaOrderMgr != null)
        {
            m_ItemFrontAruaOrderMgr.SetOrder(8);
        }

        if (m_ItemFrontAruaOrderMgrA != null)
        {
            m_ItemFrontAruaOrderMgrA.SetOrder(9);
        }

        SetOrderWing();
    }

    /// <summary>
    /// Frame offsets are in hundredths with y counted downward: pivot (2, 3) with xoffset 40 and
    /// yoffset 20 gives (2.4, 2.8). A null frame gives Vector3.zero, not the pivot.
    /// </summary>
    Vector3 OffsetImage(int index, RoleAnimaFrameInfo frameInfo)
    {
        if (frameInfo == null)
        {
            return Vector3.zero;
        }

        Vector3 pos = m_PrivotRolePos;
        pos.x += (frameInfo.xoffset / 100.0f);
        pos.y -= (frameInfo.yoffset / 100.0f);

        return pos;
    }


    //刷新
    public void ShowImageInfo(bool force = false, bool next = false, bool prev = false)
    {
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            ShowImageImpl(m_AllShowImageInfos[i], force, next, prev);
        }
    }

    /// <summary>
    /// Manual stepping for all entries; each moves its next automatic play time one interval ahead
    /// so playback does not step again straight away.
    /// </summary>
    public void ShowNextFrame()
    {
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            NextImage(m_AllShowImageInfos[i]);
        }
    }

    /// <summary>
    /// Steps every entry back one frame, with the same delay on automatic playback as
    /// ShowNextFrame.
    /// </summary>
    public void ShowLastFrame()
    {
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            LastImage(m_AllShowImageInfos[i]);
        }
    }

    /// <summary>
    /// Puts every entry on the same frame index; the index is not range-checked here.
    /// </summary>
    public void ShowCurFrame(int frameIndex)
    {
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            SetImage(m_AllShowImageInfos[i], frameIndex);
        }
    }

    //获取当前帧数
    public int GetCurFrame(int index = 1)
    {
        // Reads the entry at index, by default the second, which in the mounted layout from
        // InitRoleImageArgs is the ROLE entry; with fewer than index + 1 entries the list indexer
        // throws.
        return m_AllShowImageInfos[index].m_RoleFrameIndex;
    }

    private void NextImage(RoleShowImageInfo showImageInfo)
    {
        showImageInfo.m_RoleFrameIndex++;
        showImageInfo.m_RoleImageNextPlay =
            Time.realtimeSinceStartup + showImageInfo.m_RoleImagePlayInterval;
        ShowImageImpl(showImageInfo, true, false, false);
    }

    private void LastImage(RoleShowImageInfo showImageInfo)
    {
        showImageInfo.m_RoleFrameIndex--;
        showImageInfo.m_RoleImageNextPlay =
            Time.realtimeSinceStartup + showImageInfo.m_RoleImagePlayInterval;
        ShowImageImpl(showImageInfo, true, false, false);
    }

    private void SetImage(RoleShowImageInfo showImageInfo, int frameIndex)
    {
        showImageInfo.m_RoleFrameIndex = frameIndex;
        showImageInfo.m_RoleImageNextPlay =
            Time.realtimeSinceStartup + showImageInfo.m_RoleImagePlayInterval;
        ShowImageImpl(showImageInfo, true, false, false);
    }

    /// <summary>
    /// 999 marks the wing offset as not computed, so the next ShowRoleText pass measures it again;
    /// ChangeDir and UnLoad call this.
    /// </summary>
    public void resetWingPos()
    {
        m_WingX = 999;
        m_WingY = 999;
    }

    /// <summary>
    /// 翅膀位置处理
    /// </summary>
    float m_WingX = 999;
    /// <summary>
    /// Together with m_WingX, the wing's offset from the object's position, measured once after
    /// each reset and then reused every frame.
    /// </summary>
    float m_WingY = 999;

    public float GetRoleHigh()
    {
        return m_roleHight;
    }

    /// <summary>
    /// While true, ShowRoleText repositions the widgets on every frame instead of only on frame 0.
    /// It is cleared once a frame-0 pass has run, and ChangeTile sets it after creating a title.
    /// </summary>
    bool m_refreshPos = true;

    /// <summary>
    /// Places the title, status and talking widgets above the loaded sprite and tracks the role
    /// height and wing position. It waits until the entry, and for a mounted role its linked RIDE
    /// entry, has finished loading.
    /// </summary>
    private void ShowRoleText(RoleShowImageInfo showImageInfo)
    {
        if (!showImageInfo.m_loadingOk)
        {
            return;
        }

        if (showImageInfo.m_IsBaseRidePet == true && showImageInfo.m_RideRoleShow != null)
        {
            if (!showImageInfo.m_RideRoleShow.m_loadingOk)
            {
                return;
            }
        }
        
        float fHight = -9999;
        float fPetHight=-9999;
        // Widgets move only on frame 0 or while m_refreshPos is set, so they do not jump with
        // every animation frame's size.
        if (showImageInfo.m_RoleFrameIndex == 0 || m_refreshPos==true)
        {
            if (showImageInfo.m_SpriteRenderer.sprite != null)
            {
                m_NameGo.transform.localPosition = new Vector2(0,
                    -showImageInfo.m_SpriteRenderer.sprite.bounds.size.y * 100 - 20);
                m_RoleUIGo.transform.localPosition = new Vector2(0,
                    showImageInfo.m_SpriteRenderer.sprite.bounds.size.y);
            }

            // For a mounted role the heights come from the RIDE entry, whose renderer shows the
            // rider; the title goes 0.4 above it and status and talking 0.2 above. The mount's own
            // height is measured as well.
            if (showImageInfo.m_IsBaseRidePet == true)
            {
                if (showImageInfo.m_RideRoleShow != null)
                {   
                    m_Tile.transform.position = new Vector2(m_Tile.transform.position.x+m_roleTileOffsetX, showImageInfo.m_RideRoleShow.m_SpriteRenderer.transform.position.y + 0.4f+m_roleTileOffsetY);
                    m_StatusGo.transform.position = new Vector2(m_StatusGo.transform.position.x,
                        showImageInfo.m_RideRoleShow.m_SpriteRenderer.transform.position.y + 0.2f);
                    m_TalkingGo.transform.position = new Vector2(m_TalkingGo.transform.position.x,
                        showImageInfo.m_RideRoleShow.m_SpriteRenderer.transform.position.y + 0.2f);
                    fHight = showImageInfo.m_RideRoleShow.m_SpriteRenderer.transform.position.y - gameObject.transform.position.y;
                    fPetHight=showImageInfo.m_SpriteRenderer.transform.position.y-gameObject.transform.position.y;
                }
            }
            else
            {
                m_Tile.transform.position = new Vector2(m_Tile.transform.position.x+m_roleTileOffsetX,
                    showImageInfo.m_SpriteRenderer.transform.position.y + 0.4f+m_roleTileOffsetY);
                m_StatusGo.transform.position = new Vector2(m_StatusGo.transform.position.x,
                    showImageInfo.m_SpriteRenderer.transform.position.y + 0.2f);
                m_TalkingGo.transform.position = new Vector2(m_TalkingGo.transform.position.x,
                    showImageInfo.m_SpriteRenderer.transform.position.y + 0.2f);
                fHight = showImageInfo.m_SpriteRenderer.transform.position.y - gameObject.transform.position.y;
            }
        }
        // The stored height is the larger of rider and mount, and only a positive measurement
        // replaces it: rider 1.2 and mount 1.5 give 1.5, while the -9999 defaults of a skipped
        // pass leave the old value.
        if (fHight > 0 || fPetHight > 0)
        {
            m_roleHight = fHight;
            if (fPetHight > fHight)
            {
                m_roleHight = fPetHight;
            }
        }

        Vector2 dd;
        
        // Wing placement runs only while a wing is in use: a base point is chosen per direction
        // from the sprite's bounds, then per-direction offsets from the fix-wing config are added.
        if (m_UseWingId > 0)
        {
            switch (m_Role.roleAttr.dir)
            {
                case (long) DirEnum.RIGHT:
                {
                    dd = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x +
                                     showImageInfo.m_SpriteRenderer.sprite.bounds.size.x,
                        this.transform.position.y + showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2 + 0.2f);
                }
                    break;
                case (long) DirEnum.LEFT_UP:
                {
                    dd = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x +
                                     showImageInfo.m_SpriteRenderer.sprite.bounds.size.x,
                        showImageInfo.m_SpriteRenderer.transform.position.y -
                        showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2);
                }
                    break;
                case (long) DirEnum.RIGHT_UP:
                {
                    dd = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x +
                                     showImageInfo.m_SpriteRenderer.sprite.bounds.size.x,
                        showImageInfo.m_SpriteRenderer.transform.position.y -
                        showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2);
                }
                    break;
                case (long) DirEnum.RIGHT_DOWN:
                {
                    dd = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x,
                        showImageInfo.m_SpriteRenderer.transform.position.y -
                        showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2);
                }
                    break;
                case (long) DirEnum.LEFT_DOWN:
                {
                    dd = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x,
                        showImageInfo.m_SpriteRenderer.transform.position.y -
                        showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2);
                }
                    break;
                case (long) DirEnum.LEFT:
                {
                    dd = new Vector3(showImageInfo.m_SpriteRenderer.transform.position.x,
                        this.transform.position.y + showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2 + 0.2f);
                }
                    break;
                default:
                {
                    dd = new Vector3(this.transform.position.x,
                        showImageInfo.m_SpriteRenderer.transform.position.y -
                        showImageInfo.m_SpriteRenderer.sprite.bounds.size.y / 2 + 0.1f);
                }
                    break;
            }

            // The config is first looked up by image id * 1000 + wing id, e.g. image 100123 with
            // wing 5 gives 100123005, falling back to the wing id alone. The STAND offset for the
            // current direction is added if present, and while walking a matching WALK offset is
            // added on top of it.
            var fixWigdat =
                Common.m_Configs.GetFixWingByID(showImageInfo.m_ImageId * 1000 + m_UseWingId);
            if (fixWigdat != null)
            {
                for (int i = 0; i < fixWigdat.fixWingPos.Count; i++)
                {
                    if (m_Role.roleAttr.dir == fixWigdat.fixWingPos[i].dir
                        && fixWigdat.fixWingPos[i].action == (int)ActionEnum.STAND)
                    {
                        Vector2 newPos = new Vector2(fixWigdat.fixWingPos[i].x, fixWigdat.fixWingPos[i].y);
                        dd = dd + newPos;
                        break;
                    }
                }

                if (m_Role.roleAttr.action == (int)ActionEnum.WALK)
                {
                    for (int i = 0; i < fixWigdat.fixWingPos.Count; i++)
                    {
                        if (m_Role.roleAttr.dir == fixWigdat.fixWingPos[i].dir
                            && m_Role.roleAttr.action == fixWigdat.fixWingPos[i].action)
                        {
                            Vector2 newPos = new Vector2(fixWigdat.fixWingPos[i].x, fixWigdat.fixWingPos[i].y);
                            dd = dd + newPos;
                            break;
                        }
                    }
                }
            }
            else
            {
                fixWigdat =
                    Common.m_Configs.GetFixWingByID(m_UseWingId);
                if (fixWigdat != null)
                {
                    for (int i = 0; i < fixWigdat.fixWingPos.Count; i++)
                    {
                        if (m_Role.roleAttr.dir == fixWigdat.fixWingPos[i].dir
                            && fixWigdat.fixWingPos[i].action == (int)ActionEnum.STAND)
                        {
                            Vector2 newPos = new Vector2(fixWigdat.fixWingPos[i].x, fixWigdat.fixWingPos[i].y);
                            dd = dd + newPos;
                            break;
                        }
                    }
                    if (m_Role.roleAttr.action == (int)ActionEnum.WALK)
                    {
                        for (int i = 0; i < fixWigdat.fixWingPos.Count; i++)
                        {
                            if (m_Role.roleAttr.dir == fixWigdat.fixWingPos[i].dir
                                && m_Role.roleAttr.action == fixWigdat.fixWingPos[i].action)
                            {
                                Vector2 newPos = new Vector2(fixWigdat.fixWingPos[i].x, fixWigdat.fixWingPos[i].y);
                                dd = dd + newPos;
                                break;
                            }
                        }
                    }
                }
            }

            // The offset from the object is stored only on the first pass after a reset, so the
            // wing keeps a steady place relative to the object though frame sprites change size;
            // m_WingPos is rebuilt from the current object position each pass and handed to
            // NewShowImage.
            if (m_WingX == 999)
            {
                m_WingX = dd.x - gameObject.transform.position.x;
            }

            if (m_WingY == 999)
            {
                m_WingY = dd.y - gameObject.transform.position.y;
            }

            m_WingPos = new Vector2(this.gameObject.transform.position.x + m_WingX, this.gameObject.transform.position.y + m_WingY);
        }

        // The title object made by RoleTileMgr follows the Tile widget's position on every loaded
        // pass.
        SingletonTemplate<RoleTileMgr>.Instance.SetNewTilePos(m_roleNewTile, m_Tile.transform.position);

        // A refresh requested mid-animation keeps repositioning until the animation next reaches
        // frame 0.
        if (m_refreshPos == true && showImageInfo.m_RoleFrameIndex == 0)
        {
            m_refreshPos = false;
        }
    }

    /// <summary>
    /// True when every entry has finished loading; an empty list counts as loaded because 0 &gt;=
    /// 0.
    /// </summary>
    public bool imageIsLoadOk()
    {
        int nTmpCount = 0;
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            if (m_AllShowImageInfos[i].m_loadingOk)
            {
                nTmpCount++;
            }
        }

        if (nTmpCount >= m_AllShowImageInfos.Count)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ids above 99999 play as animated frames through NewShowImage, which also takes the wing
    /// position, or ShowImage, chosen by DataManager.m_isNewImageShow; entries flagged to delete at
    /// their end are dropped in the callback, and ROLE entries then place the widgets. Ids 1 to
    /// 99999 load a static sprite once and afterwards reapply sort orders each frame; ids 0 and
    /// below do nothing.
    /// </summary>
    private void ShowImageImpl(RoleShowImageInfo showImageInfo, bool force, bool next, bool prev)
    {
        if (showImageInfo.m_ImageId > 99999 )
        {
            if (DataManager.m_isNewImageShow)
            {
                //翅膀目前只支持动态图片
                showImageInfo.NewShowImage(m_Role, m_PrivotRolePos, (showImageInfoCallBack) =>
                {
                    if (showImageInfoCallBack.m_OverDelete)
                    {
                        m_AllShowImageInfos.Remove(showImageInfoCallBack);
                    }
                }, false,m_WingPos);
            }
            else
            {
                showImageInfo.ShowImage(m_Role, m_PrivotRolePos, (showImageInfoCallBack) =>
                {
                    if (showImageInfoCallBack.m_OverDelete)
                    {
                        m_AllShowImageInfos.Remove(showImageInfoCallBack);
                    }
                },false);
            }

            if (showImageInfo.m_ImageType == RoleImageType.ROLE)
            {
                ShowRoleText(showImageInfo);
            }
        }
        else if (showImageInfo.m_ImageId <= 99999 && showImageInfo.m_ImageId > 0)
        {
            if (showImageInfo.m_SpriteRenderer.sprite == null)
            {
                LoadCharMap(showImageInfo);       
            }
            else
            {
                SetOrderLayer();
            }
        }
    }

    //角色被点击操作
    public void ClickRole(bool force = false)
    {
        // Clicks on anything but a UI role are ignored while a UI is open, unless force is set.
        if (m_Role.roleAttr.roleType != (long) RoleType.UIROLE && force == false && Common.EnterUI() == true)
        {
            return;
        }

        // Clicking another player opens its role menu; clicking the player's own role does
        // nothing.
        if (m_Role.roleAttr.roleType == (long) RoleType.ROLE)
        {
            if (m_Role.roleAttr.rid != Singleton<Role>.Instance.roleAttr.rid)
            {
                m_RoleLogic.ShowRoleMenu(m_Role.roleAttr.rid);
            }
        }
        else if (m_Role.roleAttr.roleType == (long) RoleType.UIROLE)
        {
            //主界面，人物原地调整方向
            m_Role.roleAttr.dir++;
            // Directions cycle through 0 to 7, so 7 wraps back to 0.
            if (m_Role.roleAttr.dir >= 8)
            {
                m_Role.roleAttr.dir = 0;
            }
            ChangeDir();
        }
        else if (m_Role.roleAttr.roleType == (long) RoleType.NPC)
        {
            // For an NPC, CheckFrontNpc decides the reaction from its map position and facing; a
            // team member gets no reaction when it returns false.
            Vector3 nextPos = Vector3.zero;
            //判断当前朝向有没有NPC在对话
            var ret = m_NpcLogic.CheckFrontNpc(new Vector3(m_Role.roleAttr.nowPos.x, m_Role.roleAttr.nowPos.y),
                m_Role.roleAttr.dir);

            if (ret == false)
            {
                if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER)
                {
                    return;
                }

                List<Vector2> dis = new List<Vector2>();
                dis.Add(new Vector2(m_curPos.x, m_curPos.y - 1));
                dis.Add(new Vector2(m_curPos.x, m_curPos.y + 1));
                dis.Add(new Vector2(m_curPos.x + 1, m_curPos.y));
                dis.Add(new Vector2(m_curPos.x + 1, m_curPos.y + 1));
                dis.Add(new Vector2(m_curPos.x + 1, m_curPos.y - 1));
                dis.Add(new Vector2(m_curPos.x - 1, m_curPos.y));
                dis.Add(new Vector2(m_curPos.x - 1, m_curPos.y + 1));
                dis.Add(new Vector2(m_curPos.x - 1, m_curPos.y + 1));
                dis.Add(new Vector2(m_curPos.x, m_curPos.y - 2));
                dis.Add(new Vector2(m_curPos.x, m_curPos.y + 2));
                dis.Add(new Vector2(m_curPos.x + 2, m_curPos.y));
                dis.Add(new Vector2(m_curPos.x + 2, m_curPos.y + 2));
                dis.Add(new Vector2(m_curPos.x + 2, m_curPos.y - 2));
                dis.Add(new Vector2(m_curPos.x - 2, m_curPos.y));
                dis.Add(new Vector2(m_curPos.x - 2, m_curPos.y + 2));
                dis.Add(new Vector2(m_curPos.x - 2, m_curPos.y + 2));
            }
            else if (ret == true)
            {
                //对话框显示
                var npcInfo = Common.m_Configs.GetNpcByID(m_Role.roleAttr.rid);
                // A configured NPC whose tip text is not empty opens the NPC menu; otherwise the
                // shared NpcTalk panel found in Awake is shown.
                if (npcInfo != null && npcInfo.npcAction.tip != string.Empty)
                {
                    m_NpcLogic.GetNpcMenu((int)m_Role.roleAttr.rid, false, m_Role.roleAttr.isPetNpc, m_Role.roleAttr);
                }
                else
                {
                    m_NpcTalkGo.SetActive(true);
                }
            }
        }
        else if (m_Role.roleAttr.roleType == (long) RoleType.UIROLE)
        {
            NextDir();
        }
    }

    /// <summary>
    /// Maps the step from (fx, fy) to (tx, ty) onto eight directions by the signs of the two
    /// differences: (5, 5) to (4, 6) is DOWN and (3, 3) to (4, 3) is RIGHT_UP. Comparisons are
    /// exact, so identical points give NONE.
    /// </summary>
    private DirEnum GetRoleMoveDir(float fx, float fy, float tx, float ty)
    {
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

    /// <summary>
    /// Turns the pending path into move points and world positions. Each point's direction is
    /// measured from the previous point, starting at m_curPos: (3, 3) through (4, 3) to (5, 4)
    /// gives RIGHT_UP then RIGHT. The action switches to WALK and the facing to the first step only
    /// when they differ, so ChangeAction and ChangeDir are not called again when nothing changes.
    /// </summary>
    private void RoleMoveInit()
    {
        if (m_TargetMovePos.Count > 0)
        {
            // Running tweens on the transform are stopped before the new path replaces m_MovePath.
            this.transform.DOKill();
            m_MovePath = new Vector3[m_TargetMovePos.Count];
            m_RoleMovePoints.Clear();

            int nCount = m_TargetMovePos.Count;
            Vector3 start = m_curPos;
            for (int i = 0; i < nCount; i++)
            {
                RoleMovePoint rmp = new RoleMovePoint();
                rmp.mapPos.x = m_TargetMovePos.First.Value.X;
                rmp.mapPos.y = m_TargetMovePos.First.Value.Y;
                rmp.dir = GetRoleMoveDir(start.x, start.y, rmp.mapPos.x, rmp.mapPos.y);

                m_RoleMovePoints.Add(rmp);
                start = rmp.mapPos;
                m_TargetMovePos.RemoveFirst();

                m_MovePath[i] = m_MapLogic.MapToWorld(rmp.mapPos.x, rmp.mapPos.y);
            }

            m_TargetMovePos.Clear();
            if (m_Role.roleAttr.action != (long) ActionEnum.WALK)
            {
                m_Role.roleAttr.action = (long) ActionEnum.WALK;
                ChangeAction();
            }

            if (m_Role.roleAttr.dir != (int)m_RoleMovePoints[0].dir)
            {
                m_Role.roleAttr.dir = (int)m_RoleMovePoints[0].dir;
                ChangeDir();
            }
        }
    }

    /// <summary>
    /// Returns the first entry of the given type, or null.
    /// </summary>
    RoleShowImageInfo GetRoleShowImageByType(RoleImageType type)
    {
        for (int i = 0; i < m_AllShowImageInfos.Count; i++)
        {
            if (m_AllShowImageInfos[i].m_ImageType == type)
            {
                return m_AllShowImageInfos[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Turns only the ROLE and RIDE entries; wing and aura entries keep the direction they were
    /// created with. The wing offset is reset so ShowRoleText measures it for the new facing, and
    /// the wing order follows the direction. Nothing happens until a ROLE entry exists.
    /// </summary>
    public void ChangeDir()
    {
        RoleShowImageInfo roleShow = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShow = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShow == null)
        {
            return;
        }

        roleShow.ChangeDir((DirEnum) m_Role.roleAttr.dir);
        if (rideShow != null)
        {
            rideShow.ChangeDir((DirEnum) m_Role.roleAttr.dir);
        }
        resetWingPos();
        
        SetOrderWing();
    }

    private void NextDir()
    {
        m_Role.roleAttr.dir++;
        if (m_Role.roleAttr.dir >= 8)
        {
            m_Role.roleAttr.dir = 0;
        }
        ChangeDir();
    }

    /// <summary>
    /// Looks up the image effect for the mount image first and the character image second. A
    /// rebuild is skipped when the same non-zero born effect is already shown and reFresh is false;
    /// otherwise both born-aura renderers are switched off, old BORNARUA and BORNFRONTARUA entries
    /// are removed, and looping entries facing DOWN are added for the aura's back and front images.
    /// m_UseBornAruaId ends as the effect id or 0.
    /// </summary>
    public void changeBornArua(string layer = "Role", bool reFresh = false)
    {
        var info = Common.m_Configs.GetImageEffectByID(m_Role.roleAttr.ridePetImage);
        if (info == null)
        {
            info = Common.m_Configs.GetImageEffectByID(m_Role.roleAttr.imageId);
        }

        if (info != null && info.bornEffectId > 0 && m_UseBornAruaId == info.bornEffectId && reFresh == false)
        {
            return;
        }

        if (m_BornAruaEffectSpriteRender.enabled)
        {
            GameObjectEx.SetActiveEx(m_BornAruaEffectSpriteRender, false);
        }
        
        if (m_BornAruaEffectSpriteRender1.enabled)
        {
            GameObjectEx.SetActiveEx(m_BornAruaEffectSpriteRender1, false);
        }

        {
            RoleShowImageInfo roleInfo = GetRoleShowImageByType(RoleImageType.BORNARUA);
            RoleShowImageInfo roleInfo1 = GetRoleShowImageByType(RoleImageType.BORNFRONTARUA);
            if (roleInfo != null || roleInfo1 != null)
            {
                if (roleInfo != null)
                {
                    roleInfo.Clear();
                    m_AllShowImageInfos.Remove(roleInfo);
                }

                if (roleInfo1 != null)
                {
                    roleInfo1.Clear(); 
                    m_AllShowImageInfos.Remove(roleInfo1);
                }
            }
        }

        if (info != null && info.bornEffectId > 0)
        {
            var auraInfo = Common.m_Configs.GetAruaByID(info.bornEffectId);
            if (auraInfo != null)
            {
                if (auraInfo.imageId > 0)
                {
                    GameObjectEx.SetActiveEx(m_BornAruaEffectSpriteRender, true);
                    NewOneRoleShowImageInfo(m_BornAruaEffectSpriteRender, auraInfo.imageId, true, RoleImageType.BORNARUA,
                        DirEnum.DOWN, ActionEnum.ATTACK, false, m_BornAruaEffectSpriteRender.gameObject, false, null, null, ActionEnum.ATTACK, null,
                        false, null);
                }
                
                if (auraInfo.frontImageId > 0)
                {
                    GameObjectEx.SetActiveEx(m_BornAruaEffectSpriteRender1, true);
                    NewOneRoleShowImageInfo(m_BornAruaEffectSpriteRender1, auraInfo.frontImageId,
                        true, RoleImageType.BORNFRONTARUA, DirEnum.DOWN, ActionEnum.ATTACK, false, m_BornAruaEffectSpriteRender1.gameObject, false,
                        null, null, ActionEnum.ATTACK, null, false, null);
                }
            }

            m_UseBornAruaId = info.bornEffectId;
        }
        else
        {
            m_UseBornAruaId = 0;
        }
    }

    /// <summary>
    /// Hands the front and back aura managers back to RoleAruaMgr, the front one with the true
    /// flag, and drops the references, so the next ChangeNewArua starts from empty fields.
    /// </summary>
    private void ClearNewArua()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(this.gameObject, this.m_FrontAruaOrderMgr, true);
        this.m_FrontAruaOrderMgr = null;

        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(this.gameObject, this.m_AruaOrderMgr);
        this.m_AruaOrderMgr = null;
    }

    /// <summary>
    /// Releases the first item-aura slot's front and back managers the same way.
    /// </summary>
    private void ClearItemNewArua()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(this.gameObject, this.m_ItemFrontAruaOrderMgr, true);
        this.m_ItemFrontAruaOrderMgr = null;

        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(this.gameObject, this.m_ItemAruaOrderMgr);
        this.m_ItemAruaOrderMgr = null;
    }

    /// <summary>
    /// Gets a manager from RoleAruaMgr for the given particle id, moves it to layer, parents it
    /// under this object and reapplies the fixed orders. It overwrites the field for that side
    /// without releasing the previous manager, so callers clear first, as ChangeArua does.
    /// </summary>
    private void ChangeNewArua(int id, bool isFront,EUnityLayer layer=EUnityLayer.NewUiRole)
    {
        if (isFront == false)
        {
            this.m_AruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(this.gameObject, id, isFront);
            GameObjectEx.SetLayer(this.m_AruaOrderMgr.gameObject, layer);
            Common.SetParent(this.m_AruaOrderMgr.gameObject, this.gameObject);
        }
        else
        {
            this.m_FrontAruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(this.gameObject, id, isFront);
            GameObjectEx.SetLayer(this.m_FrontAruaOrderMgr.gameObject, layer);
            Common.SetParent(this.m_FrontAruaOrderMgr.gameObject, this.gameObject);
        }

        this.SetOrderLayer();
    }

    /// <summary>
    /// Same as ChangeNewArua, for the first item-aura slot.
    /// </summary>
    private void ChangeNewItemArua(int id, bool isFront,EUnityLayer layer=EUnityLayer.NewUiRole)
    {
        if (isFront == false)
        {
            this.m_ItemAruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(this.gameObject, id, isFront);
            GameObjectEx.SetLayer(this.m_ItemAruaOrderMgr.gameObject, layer);
            Common.SetParent(this.m_ItemAruaOrderMgr.gameObject, this.gameObject);
        }
        else
        {
            this.m_ItemFrontAruaOrderMgr = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(this.gameObject, id, isFront);
            GameObjectEx.SetLayer(this.m_ItemFrontAruaOrderMgr.gameObject, layer);
            Common.SetParent(this.m_ItemFrontAruaOrderMgr.gameObject, this.gameObject);
        }

        this.SetOrderLayer();
    }

    /// <summary>
    /// Releases the second item-aura slot, the A fields, the same way ClearNewArua releases the
    /// main one.
    /// </summary>
    private void ClearItemNewAruaA()
    {
        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(this.gameObject, this.m_ItemFrontAruaOrderMgrA, true);
        this.m_ItemFrontAruaOrderMgrA = null;

        SingletonTemplate<RoleAruaMgr>.Instance.ClearRoleNewArua(this.gameObject, this.m_ItemAruaOrderMgrA);
        this.m_ItemAruaOrderMgrA = null;
    }

    /// <summary>
    /// Same as ChangeNewArua, for the second item-aura slot.
    /// </summary>
    private void ChangeNewItemAruaA(int id, bool isFront,EUnityLayer layer=EUnityLayer.NewUiRole)
    {
        if (isFront == false)
        {
            this.m_ItemAruaOrderMgrA = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(this.gameObject, id, isFront);
            GameObjectEx.SetLayer(this.m_ItemAruaOrderMgrA.gameObject, layer);
            Common.SetParent(this.m_ItemAruaOrderMgrA.gameObject, this.gameObject);
        }
        else
        {
            this.m_ItemFrontAruaOrderMgrA = SingletonTemplate<RoleAruaMgr>.Instance.InitNewArua(this.gameObject, id, isFront);
            GameObjectEx.SetLayer(this.m_ItemFrontAruaOrderMgrA.gameObject, layer);
            Common.SetParent(this.m_ItemFrontAruaOrderMgrA.gameObject, this.gameObject);
        }

        this.SetOrderLayer();
    }

    /// <summary>
    /// Rebuilds the wing when useWingId differs from the shown one or reFresh is set: the WING
    /// entry is removed and, if the wing config has an image, a looping entry facing the current
    /// direction is added. The id is cached even when the config is missing, so that id is not
    /// looked up again without reFresh.
    /// </summary>
    public void ChangeWing(bool reFresh = false)
    {
        if (m_UseWingId == m_Role.roleAttr.useWingId && reFresh == false)
        {
            return;
        }

        m_WingSpriteRender.gameObject.SetActive(false);

        {
            RoleShowImageInfo showImageInfo = GetRoleShowImageByType(RoleImageType.WING);
            if (showImageInfo != null)
            {
                showImageInfo.Clear();
                m_AllShowImageInfos.Remove(showImageInfo);
            }
        }

        if (m_Role.roleAttr.useWingId > 0)
        {
            var wingDef = Common.m_Configs.GetWingByID(m_Role.roleAttr.useWingId);
            if (wingDef != null)
            {
                if (wingDef.imageId > 0)
                {
                    m_WingSpriteRender.gameObject.SetActive(true);
                    NewOneRoleShowImageInfo(m_WingSpriteRender, wingDef.imageId, true, RoleImageType.WING,
                        (DirEnum) m_Role.roleAttr.dir,
                        ActionEnum.ATTACK, false, m_WingSpriteRender.gameObject, false, null, null, ActionEnum.ATTACK,
                        null, false, null);
                }
            }
        }

        m_UseWingId = m_Role.roleAttr.useWingId;
    }

    /// <summary>
    /// Rebuilds auras when the main or either item aura id changed, or on reFresh. All
    /// particle-name managers are released first. Old image or pooled-particle auras are torn down
    /// using the config of the previously applied id; if that config is missing while old aura
    /// objects remain, the method stops there, leaving the new ids unapplied and the caches
    /// unchanged.
    /// </summary>
    public void ChangeArua(string layer = "Role", bool reFresh = false, EUnityLayer _layer=EUnityLayer.NewUiRole)
    {
        if (m_UseAruaId == m_Role.roleAttr.useAruaId && reFresh == false
            && m_Role.roleAttr.itemAruaUseId == m_itemAruaUseId
            && m_Role.roleAttr.itemAruaUseIdA == m_itemAruaUseIdA)
        {
            return;
        }

        {
            ClearItemNewArua();
            ClearItemNewAruaA();
            ClearNewArua();
            
            RoleShowImageInfo rideShowImage = GetRoleShowImageByType(RoleImageType.ARUA);
            RoleShowImageInfo showImageInfo = GetRoleShowImageByType(RoleImageType.FRONTARUA);
            if (m_AruaGo != null || rideShowImage != null || showImageInfo != null)
            {
                var aruaInfo = Common.m_Configs.GetAruaByID(m_UseAruaId);
                if (aruaInfo == null)
                {
                    return;
                }

                if (aruaInfo.particleId > 0)
                {
                    m_GoManager.PushParticle(aruaInfo.particleId, m_AruaGo);
                    m_AruaGo = null;
                }
                else if (aruaInfo.imageId > 0)
                {
                    if (rideShowImage != null)
                    {
                        rideShowImage.Clear();
                        m_AllShowImageInfos.Remove(rideShowImage);
                    }
                }

                if (aruaInfo.frontImageId > 0)
                {
                    if (showImageInfo != null)
                    {
                        showImageInfo.Clear();
                        m_AllShowImageInfos.Remove(showImageInfo);
                    }
                }
            }
        }

        // Both aura renderers are switched off and turned on again only for images the new config
        // uses. A pooled particle takes priority over the back image; the front image and the
        // particle-name managers are added independently, the pooled particle on the layer named
        // by layer and the managers on _layer.
        GameObjectEx.SetActiveEx(m_AruaEffectSpriteRender, false);
        GameObjectEx.SetActiveEx(m_AruaEffectSpriteRender1, false);
        if (m_Role.roleAttr.useAruaId > 0)
        {
            var auraInfo = Common.m_Configs.GetAruaByID(m_Role.roleAttr.useAruaId);
            if (auraInfo != null)
            {
                if (auraInfo.particleId > 0)
                {
                    m_AruaGo = m_GoManager.PopParticle(auraInfo.particleId);
                    Common.SetParent(m_AruaGo, this.gameObject);
                    m_AruaGo.layer = LayerMask.NameToLayer(layer);
                }
                else if (auraInfo.imageId > 0)
                {
                    GameObjectEx.SetActiveEx(m_AruaEffectSpriteRender, true);
                    NewOneRoleShowImageInfo(m_AruaEffectSpriteRender, auraInfo.imageId, true, RoleImageType.ARUA,
                        DirEnum.DOWN, ActionEnum.ATTACK, false, m_AruaEffectGo, false, null, null, ActionEnum.ATTACK,
                        null, false, null);
                }
                if (auraInfo.frontImageId > 0)
                {
                    GameObjectEx.SetActiveEx(m_AruaEffectSpriteRender1, true);
                    NewOneRoleShowImageInfo(m_AruaEffectSpriteRender1, auraInfo.frontImageId, true,
                        RoleImageType.FRONTARUA,
                        DirEnum.DOWN, ActionEnum.ATTACK, false, m_AruaEffectGo1, false, null, null, ActionEnum.ATTACK,
                        null, false, null);
                }

                if (auraInfo.frontparticleName > 0)
                {
                    ChangeNewArua(auraInfo.frontparticleName, true, _layer);
                }
                if (auraInfo.particleName > 0)
                {
                    ChangeNewArua(auraInfo.particleName, false, _layer);
                }
            }
        }

        // The item aura slots use only the particle-name fields of their configs; image and
        // pooled-particle fields are not read for them.
        if (m_Role.roleAttr.itemAruaUseId > 0)
        {
            var auraInfo = Common.m_Configs.GetAruaByID(m_Role.roleAttr.itemAruaUseId);
            if (auraInfo != null)
            {
                if (auraInfo.frontparticleName > 0)
                {
                    ChangeNewItemArua(auraInfo.frontparticleName, true, _layer);
                }
                if (auraInfo.particleName > 0)
                {
                    ChangeNewItemArua(auraInfo.particleName, false, _layer);
                }
            }
        }

        if (m_Role.roleAttr.itemAruaUseIdA > 0)
        {
            var auraInfo = Common.m_Configs.GetAruaByID(m_Role.roleAttr.itemAruaUseIdA);
            if (auraInfo != null)
            {
                if (auraInfo.frontparticleName > 0)
                {
                    ChangeNewItemAruaA(auraInfo.frontparticleName, true, _layer);
                }
                if (auraInfo.particleName > 0)
                {
                    ChangeNewItemAruaA(auraInfo.particleName, false, _layer);
                }
            }
        }

        // Written last, so the next call's early-return check compares against these values.
        m_UseAruaId = m_Role.roleAttr.useAruaId;
        m_itemAruaUseId = m_Role.roleAttr.itemAruaUseId;
        m_itemAruaUseIdA = m_Role.roleAttr.itemAruaUseIdA;
    }

    /// <summary>
    /// Last applied title and trail ids; ChangeTile and ChangeTrail do nothing while roleAttr holds
    /// the same id and reFresh is false. UnLoad resets only the title id.
    /// </summary>
    private long m_useTileId = 0;
    private long m_useTrailId = 0;

    public Transform roleHudPos;

    /// <summary>
    /// Shows the trail for a positive id or hides it for 0, through Common; the layer defaults to
    /// Role here, while auras and outlines default to NewUiRole.
    /// </summary>
    public void ChangeTrail(bool reFresh = false, EUnityLayer unityLayer = EUnityLayer.Role)
    {
        if (this.m_useTrailId == this.m_Role.roleAttr.useTrailId && reFresh == false)
        {
            return;
        }

        if (this.m_Role.roleAttr.useTrailId > 0)
        {
            Common.ShowRoleTrailEffect(this.gameObject, (int) this.m_Role.roleAttr.useTrailId, unityLayer);
        }
        else
        {
            Common.HideRoleTrailEffect(this.gameObject);
        }

        this.m_useTrailId = this.m_Role.roleAttr.useTrailId;
    }

    /// <summary>
    /// Outline effects on the RideRole and RideBack renderers, created and destroyed through
    /// BattleEffectMgr.
    /// </summary>
    BattleEffectObject m_BattleEffectObjectRole;
    BattleEffectObject m_BattleEffectObjectRide;
    private long m_useLightEffectId;

    /// <summary>
    /// Recreates the outline when the light effect id changed or on reFresh. Both old outlines are
    /// destroyed first; for a positive id with a config, an OutLineAuraEffect is attached to the
    /// RideRole renderer and, for a mounted role, another to the RideBack renderer.
    /// </summary>
    public void ChangeLightEffect(bool reFresh = false, EUnityLayer unityLayer = EUnityLayer.NewUiRole)
    {
        if (m_useLightEffectId == m_Role.roleAttr.lightEffectId && reFresh == false)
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
            Data.LightEffectDefine _LightEffectInfo =
                Common.m_Configs.GetLightEffectByID(m_Role.roleAttr.lightEffectId);

            if (_LightEffectInfo != null)
            {
                if (this.m_RideRoleSpriteRender != null)
                {
                    this.m_BattleEffectObjectRole =
                        SingletonMono<BattleEffectMgr>.Instance.ShowBattleEffect<OutLineAuraEffect>(
                            _LightEffectInfo.stringName,
                            Vector3.zero, -1, m_RideRoleSpriteRender.transform, param:
                            new OutLineAuraEffectParam(BattleEffectMgr.OutLineAuraEffectParam),
                            unityLayer: unityLayer);
                }

                if (m_Role.roleAttr.ridePetImage > 0 && this.m_RideBackSpriteRender != null)
                {
                    this.m_BattleEffectObjectRide =
                        SingletonMono<BattleEffectMgr>.Instance.ShowBattleEffect<OutLineAuraEffect>(
                            _LightEffectInfo.stringName,
                            Vector3.zero, -1, m_RideBackSpriteRender.transform, param:
                            new OutLineAuraEffectParam(BattleEffectMgr.OutLineAuraEffectParam),
                            unityLayer: unityLayer);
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
    /// m_roleTile is a title effect destroyed through BattleEffectMgr in OnDisable; m_roleNewTile
    /// is the title object RoleTileMgr makes in ChangeTile. ShowRoleText adds the two offsets to
    /// the Tile widget's position.
    /// </summary>
    RoleTileEffect m_roleTile;
    float m_roleTileOffsetX= 0f;
    float m_roleTileOffsetY= 0f;
    GameObject m_roleNewTile;

    /// <summary>
    /// For a positive id whose config has an animation name, a title is created under RoleUI and
    /// m_refreshPos is set so ShowRoleText places it; id 0 removes the current title.
    /// </summary>
    public void ChangeTile(bool reFresh = false)
    {
        if (m_useTileId == m_Role.roleAttr.useTileId && reFresh == false)
        {
            return;
        }

        if (m_Role.roleAttr.useTileId > 0)
        {
            Data.TileDefine tile = Common.m_Configs.GetTileByID(m_Role.roleAttr.useTileId);
            if (!string.IsNullOrEmpty(tile.animaName))
            {
                m_roleNewTile = SingletonTemplate<RoleTileMgr>.Instance.InitNewTileForUI(this.gameObject, tile.animaName, m_RoleUIGo.transform);
                m_refreshPos = true;
            }
        }
        else if (m_roleNewTile != null)
        {
            SingletonTemplate<RoleTileMgr>.Instance.ClearNewTile(this.gameObject, m_roleNewTile);
            m_roleNewTile = null;
        }

        m_useTileId = m_Role.roleAttr.useTileId;
    }

    public void ChangeAction()
    {
        RoleShowImageInfo roleShow = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideShow = GetRoleShowImageByType(RoleImageType.RIDE);
        if (roleShow == null)
        {
            return;
        }

        // Looping is decided from the new action in roleAttr. Damage, defense, sit, dead, MIN, and
        // sad while mounted play once; everything else loops.
        ActionEnum action = (ActionEnum) m_Role.roleAttr.action;
        if (action == ActionEnum.DAMAGE || action == ActionEnum.DEFENSE ||
            action == ActionEnum.SIT || action == ActionEnum.DEAD ||
            action == ActionEnum.MIN ||
            (action == ActionEnum.SAD && rideShow != null))
        {
            m_Role.isRepeat = false;
        }
        else
        {
            m_Role.isRepeat = true;
        }

        // Both entries get the same loop flag and action so mount and rider stay in step;
        // m_Role.isRepeat is written back as well and is passed to entries created later.
        roleShow.m_IsRepeat = m_Role.isRepeat;
        roleShow.ChangeAction((ActionEnum) m_Role.roleAttr.action);
        if (rideShow != null)
        {
            rideShow.m_IsRepeat = m_Role.isRepeat;
            rideShow.ChangeAction((ActionEnum) m_Role.roleAttr.action);
        }
    }

    /// <summary>
    /// Image ids ChangeImage last applied; after a character-specific ride override, m_RoleImageId
    /// holds the override image and m_RoleRidePetImageId is 0.
    /// </summary>
    long m_RoleImageId = 0;
    long m_RoleRidePetImageId = 0;

    /// <summary>
    /// Builds the rich-text label for the role type. Pet NPCs show roleAttr.name as is; NPCs with
    /// an extra type, and dragon-gate icons, store a language id in name, which Convert.ToInt64
    /// parses and throws on if it is not numeric.
    /// </summary>
    private string GetRoleName()
    {
        if (m_Role.roleAttr.roleType == (long) RoleType.NPC)
        {
            if (m_Role.roleAttr.isPetNpc)
            {
                return $"<so c=black>{m_Role.roleAttr.name}";
            }
            else
            {
                if (m_Role.roleAttr.npcExtraType > 0)
                {
                    return $"<so c=black>{Common.GetLanguageMsgByIDEx(Convert.ToInt64(m_Role.roleAttr.name))}";
                }
                if (m_Role.roleAttr.teamStatus == 1)
                {
                    return
                        $"<face n=3>#r#r#r#r#r#r<so c=black>{m_NpcLogic.GetNpcName((int)m_Role.roleAttr.rid)}";
                }
                else
                {
                    return $"<so c=black>{m_NpcLogic.GetNpcName((int)m_Role.roleAttr.rid)}";
                }
            }
        }
        else if (m_Role.roleAttr.roleType == (long) RoleType.DRAGON_GATE_ICON)
        {
            if (!string.IsNullOrEmpty(m_Role.roleAttr.name))
            {
                var head = Convert.ToInt64(m_Role.roleAttr.name);
                return $"<so c=black>{Common.GetLanguageMsgByIDEx(head)}";
            }
            else
            {
                return string.Empty;
            }
        }
        else if (m_Role.roleAttr.roleType == (long) RoleType.ROLE)
        {
            // For players only the opening tag is returned unless the local ShowName setting is 1,
            // in which case the guild line, when in a guild, and the name coloured by trans are
            // appended.
            StringBuilder builder = new StringBuilder("<so c=black>");

            var roleName =
                $"#[{Common.GetColorByTrans((int) m_Role.roleAttr.trans)}]{m_Role.roleAttr.name}";
            var navText = string.Empty;
            var levText = string.Empty;
            var roleText = string.Empty;
            var levTextGrad = string.Empty;
            var statusText = string.Empty;
            var teamStatusText = string.Empty;
            var guildText = string.Empty;
            var firstHistoryText = string.Empty;
            var vipTypeText = string.Empty;
            var style = new Random().Next(1, 20);
            var sprName = "ee_vs" + style;
            if (m_Role.roleAttr.status == (long) RoleStatus.ROLE_BATTLE_STATUS_FAIL)
            {
                statusText = "<sprite n=" + sprName + ">";
            }
            else if (m_Role.roleAttr.status == (long) RoleStatus.ROLE_BATTLE_STATUS_FAILHANDLE ||
                     m_Role.roleAttr.status == (long) RoleStatus.ROLE_BATTLE_STATUS_QUIT ||
                     m_Role.roleAttr.status == (long) RoleStatus.ROLE_BATTLE_STATUS_COMPLETE)
            {
            }
            else if (m_Role.roleAttr.status == (long) RoleStatus.ROLE_BATTLE_STATUS_WIN)
            {
                style = new Random().Next(1, 21);
                sprName = "ee_vs" + style;
                statusText = "<sprite n=" + sprName + "><sprite n=ee_setup1 w=20 h=20>";
            }

            if (m_Role.roleAttr.guildId > 0)
            {
                guildText = $"<RectSprite n={m_Role.roleAttr.guildIcon} w=40 h=40 px=0 py=-5>" +
                            $"#[{Common.GetColorByTrans((int) m_Role.roleAttr.trans)}]" +
                            $"#<{m_Role.roleAttr.guildName}#>#r";
            }

            if (LocalStore.GetIntValue(LocalName.ShowName, 0) == 1)
            {
                builder.Append(guildText);
                builder.Append(roleName);
            }

            return builder.ToString();
        }
        else
            return string.Empty;
    }

    /// <summary>
    /// Swaps the role and mount images when imageId or ridePetImage changed. The caches are updated
    /// before the ROLE entry is checked, so a call made with no entries still marks the ids as
    /// applied.
    /// </summary>
    public void ChangeImage()
    {
        if (m_RoleImageId == m_Role.roleAttr.imageId && m_RoleRidePetImageId == m_Role.roleAttr.ridePetImage)
        {
            return;
        }

        m_RoleImageId = m_Role.roleAttr.imageId;
        m_RoleRidePetImageId = m_Role.roleAttr.ridePetImage;

        // A positive character-specific ride value replaces the whole look: if the ride config
        // gives 100500 for this character, the role is shown unmounted with image 100500.
        long specilRideImage = GetSpRide(m_Role.roleAttr.ridePetImage, m_Role.roleAttr.imageId);
        if (specilRideImage > 0)
        {
            m_RoleImageId = specilRideImage;
            m_RoleRidePetImageId = 0;
        }
        
            // All three renderers are blanked before the entries change.
            m_RideFrontSpriteRender.sprite = null;
        m_RideBackSpriteRender.sprite = null;
        m_RideRoleSpriteRender.sprite = null;

        RoleShowImageInfo roleInfo = GetRoleShowImageByType(RoleImageType.ROLE);
        RoleShowImageInfo rideInfo = GetRoleShowImageByType(RoleImageType.RIDE);

        if (roleInfo == null)
        {
            return;
        }

        // 当转职后镜像状态变化了再改
        var isMainRoleMirror = m_RoleRidePetImageId > 0;
        // isMainRoleMirror means a mount should be shown; isSameMirror is true when the entries
        // already match that, i.e. a RIDE entry exists exactly when mounted.
        var isSameMirror = isMainRoleMirror == (rideInfo != null);

        long roleCharator = 0;
        // Same layout: images are swapped in place, and an unchanged image ends the call early.
        // Mounted, the ROLE entry takes the mount image and the RIDE entry the rider image
        // adjusted by GetSpecilRideImage, with the ride's action type.
        if (isSameMirror == true)
        {
            if (isMainRoleMirror && rideInfo.m_ImageId == m_RoleRidePetImageId)
            {
                return;
            }

            if (isMainRoleMirror == false && roleInfo.m_ImageId == m_RoleImageId)
            {
                return;
            }

            if (isMainRoleMirror == true)
            {
                var rideInof = GetRidData((int)m_RoleRidePetImageId);
                if (rideInof == null || rideInof.ID == 0)
                {
                    return;
                }

                roleCharator = RoleLogic.GetSpecilRideImage(m_RoleImageId, rideInof);
                roleInfo.ChangeImage(m_RoleRidePetImageId);
                rideInfo.ChangeRideAction((ActionEnum)rideInof.rideType.type);
                rideInfo.ChangeImage(roleCharator);
            }
            else
            {
                roleInfo.ChangeImage(m_RoleImageId);
            }
        }
        else
        {
            // Layout change. Mounting adds a RIDE entry for the rider and turns the ROLE entry
            // into the base ride pet linked to it; dismounting removes the RIDE entry and makes
            // the ROLE entry the main role again, without a mask.
            if (isMainRoleMirror)
            {
                //镜像 m_Role.roleAttr.imageId  人物图片 m_Role.roleAttr.ridePetImage 镜像图片
                var rideInof = GetRidData((int)m_RoleRidePetImageId);
                if (rideInof == null || rideInof.ID == 0)
                {
                    return;
                }

                roleCharator = RoleLogic.GetSpecilRideImage(m_RoleImageId, rideInof);
                //基础行为的坐骑绑定角色信息
                RoleShowImageInfo rideRoleShow = NewOneRoleShowImageInfo(m_RideBackSpriteRender, roleCharator, true,
                    RoleImageType.RIDE, (DirEnum) m_Role.roleAttr.dir,
                    (ActionEnum) rideInof.rideType.type, false, m_RideRoleImageGo, false,
                    m_RideFrontSpriteRender, m_RideBackSpriteRender, (ActionEnum)rideInof.rideType.type,
                    null,
                    false, null, m_RoleRidePetImageId);

                roleInfo.m_IsMainRole = false;
                roleInfo.m_IsBaseRidePet = true;
                roleInfo.m_RideRoleShow = rideRoleShow;
                roleInfo.ChangeImage(m_RoleRidePetImageId);
            }
            else
            {
                rideInfo.Clear();
                m_AllShowImageInfos.Remove(rideInfo);

                roleInfo.m_IsMainRole = true;
                roleInfo.m_IsBaseRidePet = false;
                roleInfo.ChangeImage(m_RoleImageId);
                roleInfo.m_SpriteRenderer.maskInteraction = SpriteMaskInteraction.None;
            }
        }

        // The born aura depends on the image ids, so it is looked up again; the height is reset so
        // ShowRoleText measures the new sprite.
        changeBornArua("Role");

        m_roleHight = -1;
    }
    /// <summary>
    /// Clears every image entry, stops movement and tweens, returns the pooled aura particle using
    /// the cached aura config, and releases the title and all aura managers. The aura, item-aura,
    /// wing, born-aura and title caches go back to 0 so later Change* calls rebuild them; the
    /// image, trail and light-effect caches are left as they are.
    /// </summary>
    public void UnLoad()
    {
        foreach (var info in m_AllShowImageInfos)
        {
            info.Clear();
        }

        m_AllShowImageInfos.Clear();

        m_FollowRole = null;
        m_TargetMovePos.Clear();
        m_RideBackSpriteRender.sprite = null;
        m_RideRoleSpriteRender.sprite = null;
        m_RideFrontSpriteRender.sprite = null;

        // If the cached aura id has no config, the particle reference is dropped without being
        // pushed back to the pool.
        if (m_AruaGo != null)
        {
            var aruaInfo = Common.m_Configs.GetAruaByID(m_UseAruaId);
            if (aruaInfo != null)
            {
                m_GoManager.PushParticle(aruaInfo.particleId, m_AruaGo);
            }
            m_AruaGo = null;
        }
        
        m_UseAruaId = 0;
        m_itemAruaUseId = 0;
        m_itemAruaUseIdA = 0;
        m_UseWingId = 0;
        m_UseBornAruaId = 0;
        m_useTileId = 0;
        if (m_MoveTweener != null)
        {
            m_MoveTweener.Kill();
            m_MoveTweener = null;
        }

        if (m_roleNewTile != null)
        {
            SingletonTemplate<RoleTileMgr>.Instance.ClearNewTile(this.gameObject, m_roleNewTile);
            m_roleNewTile = null;
        }

        m_roleHight = -1;
        this.resetWingPos();
        ClearNewArua();
        ClearItemNewArua();
        ClearItemNewAruaA();
    }

    private SpriteRenderer m_AruaEffectSpriteRender1;
    private GameObject m_AruaEffectGo1;
    /// <summary>
    /// Not looked up in Awake; both must be assigned on the component before changeBornArua runs,
    /// since it reads their enabled state.
    /// </summary>
    public SpriteRenderer m_BornAruaEffectSpriteRender;
    public SpriteRenderer m_BornAruaEffectSpriteRender1;
    /// <summary>
    /// Particle-name aura managers from RoleAruaMgr: main back and front, then two item slots,
    /// plain and A. OnEnable and OnDisable toggle them, SetOrderLayer orders them and the Clear*
    /// methods release them.
    /// </summary>
    private AruaOrderMgr m_AruaOrderMgr;
    private AruaOrderMgr m_FrontAruaOrderMgr;
    private AruaOrderMgr m_ItemAruaOrderMgr;
    private AruaOrderMgr m_ItemFrontAruaOrderMgr;
    private AruaOrderMgr m_ItemAruaOrderMgrA;
    private AruaOrderMgr m_ItemFrontAruaOrderMgrA;
    public SortingGroup m_SortingGroup;
    public int xy;
    public int sortIndex;
    private int order;
    /// <summary>
    /// World position of the wing computed by ShowRoleText and passed to NewShowImage.
    /// </summary>
    Vector2 m_WingPos = new Vector2();
    /// <summary>
    /// Wing id last applied by ChangeWing; ShowRoleText places the wing only while it is positive.
    /// </summary>
    private long m_UseWingId;
}
