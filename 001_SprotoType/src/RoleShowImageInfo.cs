/*
 * Plays frame-by-frame sprite animation for one character layer (role, ride, wing and so on), on a
 * timer measured in real time and scaled by Time.timeScale. GetRoleShowImageInfo builds an
 * instance, and the caller then calls NewShowImage or ShowImage on each update. Each call advances
 * at most one frame: it loads the frame list from RoleAnima and sprites from RoleCharImageMgr or
 * AssetBundleMgr, places the sprite, mask and collider, and plays frame sounds. ChangeDir,
 * ChangeAction, ChangeImage and ChangeRideAction drop the cached frame list so the next tick
 * reloads it for the new state. Clear releases loaded sprites and any particle and zeroes the
 * image id, so later show calls return at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoleShowImageInfo
{
    //角色播放下一帧的时间间隔
    public float m_RoleImageNextPlay = 0;

    //播放的时间间隔
    public float m_RoleImagePlayInterval = 0;

    /// <summary>
    /// Frame ids in play order for the current image, direction and action. Null means the next
    /// tick must fetch them again, and every Change method relies on that to trigger a reload.
    /// </summary>
    public List<int> m_RoleFrameList = null;

    /// <summary>
    /// A position within m_RoleFrameList, not a frame id. It is wrapped into range with
    /// Mathf.Repeat before each lookup.
    /// </summary>
    public int m_RoleFrameIndex = 0;

    public SpriteRenderer m_SpriteRenderer;

    //角色图片ID
    public long m_ImageId;

    /// <summary>
    /// Decides what happens when the list ends: false holds the last frame, true restarts at index
    /// 0. It is never reached if m_OverDelete is set, because Clear runs first.
    /// </summary>
    public virtual bool m_IsRepeat { get; set; }

    public DirEnum m_Dir;

    public ActionEnum m_Action;

    public RoleImageType m_ImageType;
    public GameObject m_Go;
    /// <summary>
    /// When set, reaching the end of the frame list calls Clear right after playComplate, and the
    /// instance stops drawing.
    /// </summary>
    public bool m_OverDelete = false;

    public GameObject m_SpriteGo;

    public bool m_IsMainRole = false;

    public SpriteRenderer m_SpriteMaskRender;

    public SpriteMask m_SpriteMask = null;

    public SpriteRenderer m_BackSpriteRender;

    public ActionEnum m_RideAction;

    public BoxCollider2D m_BoxCollider2D;

    public bool m_IsBaseRidePet = false;
    /// <summary>
    /// A linked instance whose renderer is moved each frame by a ROLE instance with m_IsBaseRidePet
    /// set. Its image id also selects the ride offset and mask data.
    /// </summary>
    public RoleShowImageInfo m_RideRoleShow;

    public BattleEffectType m_EffectType;

    public bool m_IsSpin;

    public bool m_isDelete = false;

    /// <summary>
    /// When set and the action is not DEAD, NewShowImage draws frame index 0 on every tick instead
    /// of stepping through the list.
    /// </summary>
    public bool m_roleNoShake;

    /// <summary>
    /// A pooled particle handed back to GoManager, with m_ParticalGo, when Clear runs.
    /// </summary>
    public long m_ParticalId = 0;
    public GameObject m_ParticalGo = null;

    public SelfEffectBattleRoleCallBack m_SelfEffectCallBack; //自我攻击效果回调
    public BattleMonsterCallCallback m_MonsterCallCallback; //放怪回调
    public AttackBattleRoleCallBack m_AttackCallBack; //攻击回调,飞行攻击效果使用
    public BattleScene.DamgeInfo m_AttackCallBackDamageInfo; //飞行攻击回调,伤害效果
    public EscapeBattleRoleCallBack m_EscapeCallBack; //消失回调

    /// <summary>
    /// Sprite cache used only by ShowImage, keyed direction → action → frame id. LoadCharRideSprite
    /// fills the innermost dictionary, and it is emptied whenever the image changes.
    /// </summary>
    public Dictionary<DirEnum, Dictionary<ActionEnum, Dictionary<long, Sprite>>> m_CharSprites = new Dictionary<DirEnum, Dictionary<ActionEnum, Dictionary<long, Sprite>>>();
    /// <summary>
    /// Ride mask sprites keyed by frame id. ShowImage fills it once per frame so the mask asset is
    /// loaded only on the first visit.
    /// </summary>
    public Dictionary<int, Sprite> m_SpriteMaskList = new Dictionary<int, Sprite>();
    /// <summary>
    /// The last mask offset computed for each frame id; both show methods write it.
    /// </summary>
    public Dictionary<int, Vector3> m_SpriteMaskOffsetList = new Dictionary<int, Vector3>();
    /// <summary>
    /// An extra world offset added after the per-frame pivot offset, for every image type except
    /// WING.
    /// </summary>
    public Vector3 m_OffsetEx = Vector3.zero;
    private GoManager m_GoManager = Singleton<GoManager>.Instance;
    public List<GameObject> m_DefenseGos;
    private RoleAnima m_RoleAnima = Singleton<RoleAnima>.Instance;

    /// <summary>
    /// Frame indexes whose slow-attack sound point was already handled in the current loop. It is
    /// cleared at the end of each pass through the list, so the point can trigger again next loop.
    /// </summary>
    private Dictionary<int, bool> m_playSoundSave = new Dictionary<int, bool>();

    //是否慢攻击-标记攻击起手音效是基于同步机制做的
    public bool m_isSlowAttack = false;

    private Dictionary<int, Sprite> m_spriteCaleList = new Dictionary<int, Sprite>();

    private AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;

    //是否骑乘动画
    private bool m_isRideImage = false;

    //是否停止播放
    public bool m_StopRun = false;

    //序列帧是否创建出来
    public bool m_loadingOk = false;

    //骨骼动画是否创建出来
    public bool isSpine = false;

    /// <summary>
    /// Caches a successful RoleCharImageMgr.GetTxtInfo result, so NewShowImage keeps asking only
    /// until it succeeds. Every Change method resets it to force a fresh check.
    /// </summary>
    public bool m_txtFlg = false;

    /// <summary>
    /// Forwarded to GetTxtInfo by NewShowImage.
    /// </summary>
    public bool m_isInBattle = false;


    /// <summary>
    /// Builds a fresh instance from the given renderers and state. spriteRender must be non-null
    /// because its maskInteraction is written at once. The frame list stays null, so the first show
    /// call loads it.
    /// </summary>
    public static RoleShowImageInfo GetRoleShowImageInfo(SpriteRenderer spriteRender, long imageId, bool isRepeat, RoleImageType imageType, DirEnum dir, ActionEnum action, bool isOverDelete, GameObject spriteGo, bool isMainRole, SpriteRenderer spriteMaskGo, SpriteRenderer backSpriteRender, ActionEnum rideAction, BoxCollider2D boxCollider2D, bool isBaseRidePet, RoleShowImageInfo rideRoleShow, bool stopRun = false, long ridePetImage = 0, bool isOnBattle = false)
    {
        RoleShowImageInfo controller = new RoleShowImageInfo();

        controller.m_SpriteRenderer = spriteRender;
        // The renderer starts outside any sprite mask.
        spriteRender.maskInteraction = SpriteMaskInteraction.None;
        controller.m_ImageId = imageId;
        controller.m_IsRepeat = isRepeat;
        controller.m_ImageType = imageType;
        controller.m_Dir = dir;
        controller.m_Action = action;
        // m_Go and m_SpriteGo both receive spriteGo.
        controller.m_Go = spriteGo;
        controller.m_OverDelete = isOverDelete;
        controller.m_SpriteGo = spriteGo;
        controller.m_IsMainRole = isMainRole;
        controller.m_BackSpriteRender = backSpriteRender;
        controller.m_RideAction = rideAction;
        controller.m_BoxCollider2D = boxCollider2D;
        controller.m_IsBaseRidePet = isBaseRidePet;
        controller.m_RideRoleShow = rideRoleShow;
        controller.m_loadingOk = false;
        controller.m_isInBattle = isOnBattle;
        controller.m_txtFlg = false;
        controller.m_playComplateOverTime = 0;

        // The image id is cast to int for the config lookup; ChangeImage repeats this check.
        controller.m_isRideImage = Common.m_Configs.GetRideByID((int)imageId, null) != null;
        controller.m_StopRun = stopRun;

        // The mask renderer is optional. When present, its SpriteMask component is cached
        // alongside it.
        if (spriteMaskGo != null)
        {
            controller.m_SpriteMaskRender = spriteMaskGo;
            controller.m_SpriteMask = spriteMaskGo.GetComponent<SpriteMask>();
        }
        return controller;
    }

    //切换方向
    public virtual void ChangeDir(DirEnum dir)
    {
        // Ignores a repeat of the current direction and values outside the open range between NONE
        // and MAX.
        if (m_Dir != dir && dir < DirEnum.MAX && dir > DirEnum.NONE)
        {
            m_Dir = dir;
            m_RoleFrameList = null;
            m_RoleFrameIndex = 0;
            m_loadingOk = false;
            m_txtFlg = false;
            // Setting the next play time to now makes the new direction show on the very next show
            // call.
            m_RoleImageNextPlay = Time.realtimeSinceStartup;
        }
    }

    public virtual bool ChangeAction(ActionEnum action, bool mustChange = false)
    {
        // Accepts ATTACK up to, but not including, MAX. mustChange restarts the current action
        // from frame 0. Returns true only when the state was reset.
        if (action < ActionEnum.MAX && action >= ActionEnum.ATTACK && (m_Action != action || mustChange))
        {
            m_Action = action;
            m_RoleFrameList = null;
            m_RoleFrameIndex = 0;
            m_loadingOk = false;
            m_txtFlg = false;
            m_RoleImageNextPlay = Time.realtimeSinceStartup;
            // The interval is reset to 0 so no wait applies before the new action's timing is
            // loaded.
            m_RoleImagePlayInterval = 0;
            m_playComplateOverTime = 0;
            return true;
        }

        return false;
    }

    //切换角色图片
    public virtual void ChangeImage(long imageId)
    {
        if (m_ImageId != imageId)
        {
            // The old assets are freed before m_ImageId is overwritten, because both release calls
            // identify them by the old id and action.
            m_AssetBundleMgr.FreeCharSprite(m_Go, (int)m_ImageId);
            SingletonTemplate<RoleCharImageMgr>.Instance.UnLoadAsset(m_ImageId, m_ImageType, (int)m_Action, m_Go);
            m_ImageId = imageId;
            m_isRideImage = Common.m_Configs.GetRideByID((int)imageId, null) != null;
            m_RoleFrameList = null;
            m_RoleFrameIndex = 0;
            m_playComplateOverTime = 0;
            m_loadingOk = false;
            m_txtFlg = false;
            m_RoleImageNextPlay = Time.realtimeSinceStartup;
            //移除数据缓存
            m_CharSprites.Clear();
            // These caches are keyed by frame ids of the old image and would return wrong sprites
            // for the new one.
            m_SpriteMaskList.Clear();
            m_SpriteMaskOffsetList.Clear();
            m_spriteCaleList.Clear();
        }
    }

    public void ChangeRideAction(ActionEnum rideAction)
    {
        // Unlike ChangeAction, this does not reset the frame index or timer. Playback continues at
        // the current index, which the next show call wraps into the new list; for example, index
        // 6 on a 4-frame list becomes 2.
        m_RideAction = rideAction;
        m_RoleFrameList = null;
        m_loadingOk = false;
        m_playComplateOverTime = 0;
        m_txtFlg = false;
    }

    public virtual void Clear()
    {
        m_RoleFrameList = null;
        m_CharSprites.Clear();
        m_SpriteMaskList.Clear();
        m_SpriteMaskOffsetList.Clear();
        m_spriteCaleList.Clear();
        // Releasing only runs while an id is held. Because m_ImageId is zeroed afterwards, a
        // second Clear skips this block, and later show calls fail their id check.
        if (m_ImageId > 0)
        {
            if (m_SpriteRenderer != null && m_SpriteRenderer.sprite != null)
            {
                m_SpriteRenderer.sprite = null;
            }
            // Passes the ride action to the release call as well as the image id.
            m_AssetBundleMgr.FreeCharSprite(m_Go, m_ImageId, (long)m_RideAction);
            SingletonTemplate<RoleCharImageMgr>.Instance.UnLoadAsset(m_ImageId, m_ImageType, (int)m_Action, m_Go);
            m_ImageId = 0;
        }
        if (m_ParticalId > 0)
        {
            // The particle goes back to the GoManager pool, and both fields are reset so a repeat
            // Clear does not push it twice.
            m_GoManager.PushParticle(m_ParticalId, m_ParticalGo);
            m_ParticalGo = null;
            m_ParticalId = 0;
        }

        // Marks the instance as removed. The flag is only set here; nothing in this class reads
        // it.
        m_isDelete = true;
    }

    //加载角色图片回调
    public void LoadCharSpriteCallBack(bool ret, long imageId)
    {
        // Only a failed load is handled; success does nothing here.
        if (!ret)
        {
            Debug.LogError("LoadCharSpriteCallBack:" + imageId.ToString());
            RoleNormalEvent go = m_Go.GetComponent<RoleNormalEvent>();
            if (go != null)
            {
                // The role's image id is set to 100000, which passes the show methods'
                // greater-than-99999 check, and then the owning component reloads its image.
                go.m_Role.roleAttr.imageId = 100000;
                go.ChangeImage();
            }
            else
            {
                RoleBattleEvent goB = m_Go.GetComponent<RoleBattleEvent>();
                if (goB != null)
                {
                    BattleScene scene = SingletonTemplate<BattleScene>.Instance;
                    // In battle, the scene's role record is updated only if one exists for this
                    // battle position, but ChangeImage is called either way.
                    if (scene.m_roleInfos.ContainsKey(goB.m_RoleBattlePos))
                    {
                        scene.m_roleInfos[goB.m_RoleBattlePos].roleAttr.imageId = 100000;
                    }

                    goB.ChangeImage();
                }
            }
        }
    }

    //偏移

    private Vector3 OffsetImage(int index, RoleAnimaFrameInfo frameInfo, Vector3 PrivotRolePos)
    {
        // With no frame data the pivot is returned unchanged.
        if (frameInfo == null)
        {
            return PrivotRolePos;
        }
        if (PrivotRolePos == default(Vector3))
        {
            PrivotRolePos = Vector3.zero;
        }

        Vector3 vPos = PrivotRolePos;
        // Offsets are scaled by 1/100 and y is subtracted. For example, xoffset 50 and yoffset 30
        // on pivot (1, 2, 0) give (1.5, 1.7, 0).
        vPos.x += frameInfo.xoffset / 100f;
        vPos.y -= frameInfo.yoffset / 100f;

        return vPos;
    }

    private int getSpecilSound(int soundNo)
    {
        // Codes from 10100 up are shifted down by 100 so they share the table below; for example,
        // 10102 becomes 10002 and maps to 251.
        if (soundNo >= 10100)
        {
            soundNo = soundNo - 100;
        }

        // Only 10000–10007 are remapped. Any other code, including shifted ones outside that
        // range, is returned unchanged.
        switch (soundNo)
        {
            case 10000: //冲击
                soundNo = 250;
                break;
            case 10001: //弱点
                soundNo = 254;
                break;
            case 10002: //防御
                soundNo = 251;
                break;
            case 10003: //防反
                soundNo = 251;
                break;
            case 10004: //格挡
                soundNo = 252;
                break;
            case 10005: //闪避
                // These cases map to -1 rather than a sound number.
                soundNo = -1;
                break;
            case 10006: //遁走
                soundNo = -1;
                break;
            case 10007: //魔神暴击
                soundNo = 254;
                break;
        }
        return soundNo;
    }

    /// <summary>
    /// Reset by the factory and by the Change methods; the shown code never reads it.
    /// </summary>
    float m_playComplateOverTime = 0;

    /// <summary>
    /// Toggles on each DAMAGE frame, so the sprite alternates between two positions 0.04 apart in x
    /// and 0.02 in y.
    /// </summary>
    bool xshake = false;

    public void NewShowImage(Role m_Role, Vector3 m_PrivotRolePos, Action<RoleShowImageInfo> playComplate,
        bool isShowBig = false, Vector3 wingPos = default)
    {
        // Image ids of 99999 and below are never drawn. This also stops drawing after Clear has
        // zeroed the id.
        if (m_ImageId <= 99999)
        {
            return;
        }

        // A paused game (timeScale 0) draws nothing. Otherwise a frame is drawn only once the
        // scheduled real time has passed.
        if ((m_RoleImageNextPlay <= Time.realtimeSinceStartup) && Time.timeScale > 0)
        {
            // Dividing by timeScale keeps the playback rate tied to game speed; for example, a 0.1
            // s interval at timeScale 2 waits 0.05 s of real time.
            m_RoleImageNextPlay = Time.realtimeSinceStartup + m_RoleImagePlayInterval / Time.timeScale;

            // A RIDE layer always plays its ride action, except when dead.
            if (m_ImageType == RoleImageType.RIDE)
            {
                if (m_Action == ActionEnum.DEAD)
                {
                    m_Action = ActionEnum.DEAD;
                }
                else
                {
                    m_Action = m_RideAction;
                }
            }

            // An out-of-range direction falls back to DOWN before any lookup uses it.
            if (m_Dir == DirEnum.MAX || m_Dir == DirEnum.NONE)
            {
                m_Dir = DirEnum.DOWN;
            }

            //本地没有资源加载过后台资源.
            if (!m_txtFlg)
            {
                // The assignment also stores the result in m_txtFlg, so a success is not asked for
                // again.
                bool isJsonLoaded = m_txtFlg = SingletonTemplate<RoleCharImageMgr>.Instance.GetTxtInfo(m_ImageId, m_isInBattle);
                if (!isJsonLoaded)
                {
                    // While the image is still downloading, a placeholder egg sprite is shown at
                    // its own size. The method returns either way until the data is available.
                    if(SingletonTemplate<RoleCharImageMgr>.Instance.CheckImageIdIsDownloading(m_ImageId))
                    {
                        Debug.LogWarning("角色下载中:" + m_ImageId);
                        Sprite egg = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "icon_wh_egg");
                        GameObjectEx.SetActiveEx(m_SpriteRenderer, true);
                        m_SpriteRenderer.sprite = egg;
                        m_SpriteRenderer.size = egg.bounds.size;
                    }
                    return;
                }
            }
            
            //----------json数据加载完成--------
            if (m_RoleFrameList == null)
            {
                // Fetched once per direction, action and image. If no frames exist, the method
                // returns and the fetch is retried on the next due tick.
                m_RoleFrameList = m_RoleAnima.GetAnimaFrames(m_ImageId, (int)m_Dir, (int)m_Action);
                if (m_RoleFrameList != null)
                {
                    m_RoleImagePlayInterval = m_RoleAnima.GetAnimaPlayTime(m_ImageId, (int)m_Dir, (int)m_Action);
                }
                else
                {
                    return;
                }
            }

            //打击效果不循环,死亡固定位置
            if (m_roleNoShake && m_Action != ActionEnum.DEAD)
            {
                // Forcing index 0 here, with the increment below, keeps a non-DEAD no-shake action
                // on its first frame. A one-frame list therefore completes on every tick.
                m_RoleFrameIndex = 0;
            }
            else
            {
                // Wraps any stale index into range; for example, index 7 on a 5-frame list becomes
                // 2.
                m_RoleFrameIndex = (int)Mathf.Repeat(m_RoleFrameIndex, m_RoleFrameList.Count);
            }

            //加载资源
            int j = m_RoleFrameList[m_RoleFrameIndex];
            // The sprite may still be loading and come back null. In that case the renderer is
            // hidden for this tick, but the frame index still advances below.
            Sprite sp = SingletonTemplate<RoleCharImageMgr>.Instance.GetRoleCharSprite(m_ImageId, j, this, (int)m_Action, m_Go);
            GameObjectEx.SetActiveEx(m_SpriteRenderer, sp != null);
            //----------texture资源加载完成--------
            if (sp != null)
            {
                RoleAnimaFrameInfo frameInfo = m_RoleAnima.GetRoleOffsetAndSound((int)m_ImageId, j);
                
                m_SpriteRenderer.sprite = sp;
                // The renderer size follows each frame's sprite bounds, since frames can differ in
                // size.
                m_SpriteRenderer.size = sp.bounds.size;

                Vector3 tmpPoint = m_PrivotRolePos;
                //如果配置了动画是localPostion，则应用到GameObject,这里测试过  -1.84  -4.4  0 的localPosition，动画播放是不移动的
                if (frameInfo != null && frameInfo.isLocalPos > 0)
                {
                    // Here the raw offsets, not divided by 100, become the local position, and the
                    // world position is not written.
                    m_SpriteGo.transform.localPosition = new Vector3(frameInfo.xoffset, frameInfo.yoffset, 0);
                }
                else
                {
                    // Wings are offset from the given wingPos rather than the role pivot, and
                    // m_OffsetEx is not added.
                    if (m_ImageType != RoleImageType.WING)
                    {
                        tmpPoint = OffsetImage(m_RoleFrameIndex, frameInfo, m_PrivotRolePos) + m_OffsetEx;
                    }
                    else
                    {
                        tmpPoint = OffsetImage(m_RoleFrameIndex, frameInfo, wingPos);
                    }
                    //打击抖动
                    if (m_Action == ActionEnum.DAMAGE)
                    {
                        // Each DAMAGE frame alternates +0.02/+0.01 and −0.02/−0.01 around the
                        // computed point.
                        if (!xshake)
                        {
                            tmpPoint.x += 0.02f;
                            tmpPoint.y += 0.01f;
                        }
                        else
                        {
                            tmpPoint.x -= 0.02f;
                            tmpPoint.y -= 0.01f;
                        }

                        xshake = !xshake;
                    }


                    // A RIDE layer's transform is not moved here. Other layers move the sprite
                    // and, if present, the mask to the point.
                    if (m_ImageType != RoleImageType.RIDE)
                    {
                        if (m_SpriteMaskRender != null)
                        {
                            m_SpriteMaskRender.transform.position = tmpPoint;
                        }
                        m_SpriteRenderer.transform.position = tmpPoint;
                    }

                    if (m_BoxCollider2D != null)
                    {
                        // The box spans rightward by the sprite width and downward by its height
                        // from the transform origin; for example, a 1.2×2.0 sprite gets offset
                        // (0.6, −1.0).
                        m_BoxCollider2D.size = sp.bounds.size;
                        m_BoxCollider2D.offset = new Vector2((sp.bounds.size.x) / 2, -(sp.bounds.size.y) / 2);
                    }

                    if (m_ImageType == RoleImageType.ROLE)
                    {
                        if (m_IsBaseRidePet == true)
                        {
                            // The offsets come from this frame's id together with the linked
                            // ride's image id.
                            RoleRideAnimaOffsetInfo animaOffsetInfo = m_RoleAnima.GetRideAnimaOffsetInfo((int)m_ImageId, j, (int)m_RideRoleShow.m_ImageId);
                            if (animaOffsetInfo != null)
                            {
                                if (animaOffsetInfo.maskWidth > 0 && animaOffsetInfo.maskHeight > 0)
                                {
                                    Sprite maskSprite = SingletonTemplate<RoleCharImageMgr>.Instance.LoadRideMask(m_ImageId, j, m_RideRoleShow.m_ImageId, (int)m_Action);
                                    if (maskSprite != null)
                                    {
                                        Vector3 offsetMask = Vector3.zero;
                                        // Mask position 2 anchors the mask to the sprite's right
                                        // edge. The width is in pixels, so it is divided by 100.
                                        if (animaOffsetInfo.maskPos == 2)
                                        {
                                            offsetMask.x = sp.bounds.size.x - animaOffsetInfo.maskWidth / 100.0f;
                                        }
                                        offsetMask.x = offsetMask.x + animaOffsetInfo.maskOffsetX / 100.00f;
                                        offsetMask.y = offsetMask.y + animaOffsetInfo.maskOffsetY / 100.00f;
                                        // The offset is clamped to x ≥ 0 and y ≤ 0. For example,
                                        // width 2.0, maskWidth 80 and maskOffsetX −10 give x 1.1,
                                        // and maskOffsetY 20 gives y 0.2, which is clamped to 0.
                                        if (offsetMask.x < 0)
                                        {
                                            offsetMask.x = 0;
                                        }
                                        if (offsetMask.y > 0)
                                        {
                                            offsetMask.y = 0;
                                        }
                                        m_SpriteMaskOffsetList[j] = offsetMask;
                                        m_SpriteMaskRender.sprite = maskSprite;
                                        // The offset is added to the mask position that was just
                                        // set to the frame point above. Without that reset each
                                        // frame, the offset would build up frame after frame.
                                        m_SpriteMaskRender.transform.position = m_SpriteMaskRender.transform.position + offsetMask;
                                        GameObjectEx.SetActiveEx(m_SpriteMaskRender, true);
                                    }
                                }
                                else
                                {
                                    // Frames with no mask size turn the mask off completely.
                                    m_SpriteMaskRender.maskInteraction = SpriteMaskInteraction.None;
                                    m_SpriteMaskRender.sprite = null;
                                    GameObjectEx.SetActiveEx(m_SpriteMaskRender, false);
                                }
                                if (m_RideRoleShow != null)
                                {
                                    // The linked ride renderer is placed at this frame's point
                                    // plus the configured role offset, divided by 100.
                                    Vector3 offsetRole = new Vector2(animaOffsetInfo.roleOffsetX / 100f, animaOffsetInfo.roleOffsetY / 100f);
                                    m_RideRoleShow.m_SpriteRenderer.transform.position = tmpPoint + offsetRole;
                                }
                            }
                        }
                        else
                        {
                            // A ROLE without a ridden pet clears its back layer sprite.
                            m_BackSpriteRender.sprite = null;
                        }
                    }


                    //攻击使音效
                    if (frameInfo != null && frameInfo.soundNo > 0 && m_Action != ActionEnum.STAND)
                    {
                        int soundNo = frameInfo.soundNo;
                        // Sounds play on any non-STAND frame that has a sound number; the number
                        // is first remapped by getSpecilSound.
                        Sound.PlayBattleSound(getSpecilSound(frameInfo.soundNo));

                        if (m_isSlowAttack && m_AttackCallBack != null && m_Action == ActionEnum.ATTACK &&
                            frameInfo.attackPlaySoundFrame == m_RoleFrameIndex &&
                            !m_playSoundSave.ContainsKey(m_RoleFrameIndex))
                        {
                            Debug.Log("m_isSlowAttack:" + sp.name + "#" + m_RoleFrameIndex + "#" + m_RoleFrameList.Count);

                            //增大间隔时间 播起手音效-发射攻击动画-攻击延时20帧
                            m_RoleImageNextPlay = Time.realtimeSinceStartup + m_RoleImagePlayInterval*20 / Time.timeScale;
                            // The next frame is delayed by 20 intervals, for example 2 s at a 0.1
                            // s interval and timeScale 1. Recording the index and clearing
                            // m_isSlowAttack makes this happen once.
                            m_playSoundSave[m_RoleFrameIndex] = true;
                            m_isSlowAttack = false;
                        }
                    }
                }

                //框架图层已经创建出来
                if (!m_loadingOk)
                {
                    // Set the first time a sprite is actually drawn.
                    m_loadingOk = true;
                }
            }


            //继续播放
            m_RoleFrameIndex++;
            //播放完成则回收
            if (m_RoleFrameList.Count <= m_RoleFrameIndex)
            {
                // Once the index passes the end, playComplate runs before any cleanup. With a
                // non-repeating list held on its last frame, it runs again on every later tick.
                if (playComplate != null)
                {
                    playComplate(this);
                }
                //播放完成则回收
                if (m_OverDelete)
                {
                    Clear();
                    return;
                }

                //播放到最后一帧
                if (!m_IsRepeat)
                {
                    // Stepping back keeps showing the final frame, because the next tick
                    // increments past the end again.
                    m_RoleFrameIndex--;
                }
                else
                {
                    m_RoleFrameIndex = 0;
                }
                // Forgetting the recorded sound frames lets the slow-attack point fire again on
                // the next loop.
                m_playSoundSave.Clear();
            }
        }
    }

    /// <summary>
    /// Plays animation from the m_CharSprites cache, which AssetBundleMgr fills with
    /// LoadCharSpriteCallBack as the failure handler. Unlike NewShowImage, it also stops while
    /// m_StopRun is set.
    /// </summary>
    public void ShowImage(Role m_Role, Vector3 m_PrivotRolePos, Action<RoleShowImageInfo> playComplate,bool isShowBig = false)
    {
        if (m_ImageId > 99999 && !m_StopRun)
        {
            if ((m_RoleImageNextPlay <= Time.realtimeSinceStartup) && Time.timeScale > 0)
            {
                m_RoleImageNextPlay = Time.realtimeSinceStartup + m_RoleImagePlayInterval / Time.timeScale;

                if (m_ImageType == RoleImageType.RIDE)
                {
                    if (m_Action == ActionEnum.DEAD)
                    {
                        m_Action = ActionEnum.DEAD;
                    }
                    else
                    {
                        m_Action = m_RideAction;
                    }
                }

                // Only MAX is replaced here; NONE passes through to the lookups.
                if (m_Dir == DirEnum.MAX)
                {
                    m_Dir = DirEnum.DOWN;
                }
                // Creates the nested cache levels on demand, so the lookups below can index them
                // directly.
                if (m_CharSprites.TryGetValue(m_Dir, out Dictionary<ActionEnum, Dictionary<long, Sprite>> directionSprite) == false)
                {
                    directionSprite = new Dictionary<ActionEnum, Dictionary<long, Sprite>>();
                    m_CharSprites[m_Dir] = directionSprite;
                }

                if (directionSprite.TryGetValue(m_Action, out Dictionary<long, Sprite> actionSprite) == false)
                {
                    actionSprite = new Dictionary<long, Sprite>();
                    directionSprite[m_Action] = actionSprite;
                }

                if (actionSprite.Count == 0)
                {
                    // An empty action cache is filled through the ref argument. If it is still
                    // empty, nothing is drawn until a later tick finds sprites.
                    m_AssetBundleMgr.LoadCharRideSprite(m_ImageId, m_Go, ref actionSprite, (int)m_Dir, (int)m_Action, LoadCharSpriteCallBack, this);
                    if (actionSprite.Count == 0)
                    {
                        return;
                    }
                }

                if (m_RoleFrameList == null)
                {
                    if (m_ImageId > 0)
                    {
                        // If no frames exist, the action and direction fall back to ATTACK and
                        // DOWN, and the list stays null so the next tick retries with them.
                        m_RoleFrameList = m_RoleAnima.GetAnimaFrames(m_ImageId, (int)m_Dir, (int)m_Action);
                        if (m_RoleFrameList != null)
                        {
                            m_RoleImagePlayInterval = m_RoleAnima.GetAnimaPlayTime(m_ImageId, (int)m_Dir, (int)m_Action);
                        }
                        else
                        {
                            m_Action = ActionEnum.ATTACK;
                            m_Dir = DirEnum.DOWN;
                        }
                    }
                }

                if (m_RoleFrameList != null)
                {
                    m_RoleFrameIndex = (int)Mathf.Repeat(m_RoleFrameIndex, m_RoleFrameList.Count);

                    int i = m_RoleFrameList[m_RoleFrameIndex];

                    // A frame id missing from the cache is skipped silently, but the index still
                    // advances.
                    if (m_CharSprites[m_Dir][m_Action].ContainsKey(i))
                    {
                        Sprite sp = m_CharSprites[m_Dir][m_Action][i];
                        GameObjectEx.SetActiveEx(m_SpriteRenderer, sp != null);
                        if (sp)
                        {

                            RoleAnimaFrameInfo frameInfo = m_RoleAnima.GetRoleOffsetAndSound((int)m_ImageId, i);

                            m_SpriteRenderer.sprite = sp;
                            m_SpriteRenderer.size = sp.bounds.size;

                            Vector3 tmpPoint = m_PrivotRolePos;
                            //如果配置了动画是localPostion，则应用到GameObject,这里测试过  -1.84  -4.4  0 的localPosition，动画播放是不移动的
                            if (frameInfo != null && frameInfo.isLocalPos > 0)
                            {
                                m_SpriteGo.transform.localPosition = new Vector3(frameInfo.xoffset, frameInfo.yoffset, 0);
                            }
                            else
                            {
                                tmpPoint = OffsetImage(m_RoleFrameIndex, frameInfo, m_PrivotRolePos) + m_OffsetEx;
                                //打击抖动
                                if (m_Action == ActionEnum.DAMAGE)
                                {
                                    if (!xshake)
                                    {
                                        tmpPoint.x += 0.02f;
                                        tmpPoint.y += 0.01f;
                                    }
                                    else
                                    {
                                        tmpPoint.x -= 0.02f;
                                        tmpPoint.y -= 0.01f;
                                    }

                                    xshake = !xshake;
                                }


                                if (m_ImageType != RoleImageType.RIDE)
                                {
                                    if (m_SpriteMaskRender != null)
                                    {
                                        m_SpriteMaskRender.transform.position = tmpPoint;
                                    }
                                    m_SpriteRenderer.transform.position = tmpPoint;
                                }
                            }

                            
                            if (m_BoxCollider2D != null)
                            {
                                m_BoxCollider2D.size = sp.bounds.size;
                                m_BoxCollider2D.offset = new Vector2((sp.bounds.size.x) / 2, -(sp.bounds.size.y) / 2);
                            }

                            if (m_ImageType == RoleImageType.ROLE)
                            {
                                if (m_IsBaseRidePet == true)
                                {
                                    RoleRideAnimaOffsetInfo animaOffsetInfo = m_RoleAnima.GetRideAnimaOffsetInfo((int)m_ImageId, i, (int)m_RideRoleShow.m_ImageId);
                                    if (animaOffsetInfo != null)
                                    {
                                        if (animaOffsetInfo.maskWidth > 0 && animaOffsetInfo.maskHeight > 0)
                                        {
                                            // A mask sprite is loaded only once per frame id. If
                                            // loading fails, the method returns before the index
                                            // advances, so this frame is tried again next tick.
                                            if (m_SpriteMaskList.ContainsKey(i) == false)
                                            {
                                                Sprite maskSprite = m_AssetBundleMgr.LoadRideMask(m_ImageId, i, m_RideRoleShow.m_ImageId);
                                                if (maskSprite != null)
                                                {
                                                    m_SpriteMaskList[i] = maskSprite;
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                            Vector3 offsetMask = Vector3.zero;
                                            if (animaOffsetInfo.maskPos == 2)
                                            {
                                                
                                                offsetMask.x = sp.bounds.size.x - animaOffsetInfo.maskWidth / 100.0f;
                                                
                                            }
                                            offsetMask.x = offsetMask.x + animaOffsetInfo.maskOffsetX / 100.00f;//真正设置
                                            offsetMask.y = offsetMask.y + animaOffsetInfo.maskOffsetY / 100.00f;
                                            if (offsetMask.x < 0)
                                            {
                                                offsetMask.x = 0;
                                            }
                                            if (offsetMask.y > 0)
                                            {
                                                offsetMask.y = 0;
                                            }
                                            m_SpriteMaskOffsetList[i] = offsetMask;
                                            m_SpriteMaskRender.sprite = m_SpriteMaskList[i];
                                            m_SpriteMaskRender.transform.position = m_SpriteMaskRender.transform.position + offsetMask;
                                            GameObjectEx.SetActiveEx(m_SpriteMaskRender, true);
                                        }
                                        else
                                        {
                                            m_SpriteMaskRender.maskInteraction = SpriteMaskInteraction.None;
                                            m_SpriteMaskRender.sprite = null;
                                            GameObjectEx.SetActiveEx(m_SpriteMaskRender, false);
                                        }
                                        if (m_RideRoleShow != null)
                                        {
                                            Vector3 offsetRole = new Vector2(animaOffsetInfo.roleOffsetX / 100f, animaOffsetInfo.roleOffsetY / 100f);
                                            m_RideRoleShow.m_SpriteRenderer.transform.position = tmpPoint + offsetRole;
                                        }
                                    }
                                }
                                else
                                {
                                    m_BackSpriteRender.sprite = null;
                                }
                            }


                            //攻击使音效
                            if (frameInfo != null && frameInfo.soundNo > 0 && m_Action != ActionEnum.STAND)
                            {
                                int soundNo = frameInfo.soundNo;
                                Sound.PlayBattleSound(getSpecilSound(frameInfo.soundNo));

                                // The index is recorded and the flag cleared once, but unlike
                                // NewShowImage no extra delay is added.
                                if (m_isSlowAttack && m_AttackCallBack != null && m_Action == ActionEnum.ATTACK &&
                                    frameInfo.attackPlaySoundFrame == m_RoleFrameIndex)
                                {
                                    if (!m_playSoundSave.ContainsKey(m_RoleFrameIndex))
                                    {
                                        m_isSlowAttack = false;
                                        m_playSoundSave[m_RoleFrameIndex] = true;
                                    }
                                }
                            }
                        }
                    }

                    // Loading counts as done once frame index 0 has been processed, whether or not
                    // its sprite was found.
                    if (m_RoleFrameIndex == 0)
                    {    
                        if (!m_loadingOk)
                            m_loadingOk = true;
                    }

                    m_RoleFrameIndex++;

                    // Same end-of-list handling as NewShowImage: callback, then Clear, hold or
                    // restart.
                    if (m_RoleFrameList.Count <= m_RoleFrameIndex)
                    {
                        if (playComplate != null)
                        {
                            playComplate(this);
                        }
                        //播放完成则回收
                        if (m_OverDelete)
                        {
                            Clear();
                            return;
                        }

                        //播放到最后一帧
                        if (!m_IsRepeat)
                        {
                            m_RoleFrameIndex--;
                        }
                        else
                        {
                            m_RoleFrameIndex = 0;
                        }
                        m_playSoundSave.Clear();
                    }
                }
            }
        }
    }
}
