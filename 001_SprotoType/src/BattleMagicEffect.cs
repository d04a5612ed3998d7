/*
 * Plays a frame-by-frame magic effect on a SpriteRenderer, driven from Update. Init resets the
 * state through InitMagicEffect and chooses the battle side to anchor on, either from the target
 * side given or from the skill's target code. It then turns a battle-slot position into the
 * world-space pivot. Each frame, ShowMagicEffect waits for RoleCharImageMgr's txt info, then steps
 * through frame ids from RoleAnima at a fixed interval, caching sprites and applying per-frame
 * offsets and sounds. With a callback, the last frame (or a 3 s timeout while the info is missing)
 * resets the effect, invokes the callback with the attacker and deactivates the object; without
 * one the animation loops.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using Data;
/// <summary>
/// 魔法攻击效果
/// </summary>
public class BattleMagicEffect : MonoBehaviour
{
    AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;
    /// <summary>
    /// Sprites keyed by frame id. InitMagicEffect empties this cache each time the effect changes.
    /// </summary>
    Dictionary<long, Sprite> m_MagicEffectSprites = new Dictionary<long, Sprite>();
    RoleAnima m_RoleAnima = Singleton<RoleAnima>.Instance;
    Vector3 m_PrivotRolePos = Vector3.zero;
    GoManager m_GoManager = Singleton<GoManager>.Instance;
    BattleLogic m_BattleLogic = Singleton<BattleLogic>.Instance;
    MapLogic m_MapLogic = Singleton<MapLogic>.Instance;
    public SpriteRenderer m_MagicEffectSprite;
    long m_MagicEffectId;
    float m_MagicEffectNextPlay;//下次播放时间
    float m_overTime;//超时销毁
    List<int> m_MagicEffectFrameList;
    float m_MagicEffectPlayInterval;//下一帧时间
    int m_MagicEffectFrameIndex;
    SelfEffectBattleRoleCallBack m_MagicEffectCallBack;
    GameObject m_AttackGo;
    bool m_txtFlg = false;
    RoleShowImageInfo m_roleShowImageInfo;
    void Awake()
    {
        m_MagicEffectSprite.sortingOrder = 9999;
    }
    void Update()
    {
        ShowMagicEffect();
    }
    void OnDestroy()
    {
        if (SingletonTemplate<RoleCharImageMgr>.InstanceExsit())
            SingletonTemplate<RoleCharImageMgr>.Instance.UnLoadAsset(m_MagicEffectId, RoleImageType.NORMAL, RoleImageSizeType.BIGIMAGE, this.gameObject);
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(long effectId, GameObject attackGo = null, SelfEffectBattleRoleCallBack cb = null, SkillDefine skillInfo = null, BattleSide targetSide = BattleSide.SIDE_NONE, BattleSide defNoSide = BattleSide.SIDE_NONE)
    {
        InitMagicEffect(effectId);
        // The timeout is set after InitMagicEffect, because that call zeroes m_overTime.
        m_overTime = Time.realtimeSinceStartup + 3;
        m_MagicEffectCallBack = cb;
        m_AttackGo = attackGo;
        m_roleShowImageInfo = new RoleShowImageInfo();
        m_roleShowImageInfo.m_ImageType = RoleImageType.NORMAL;
        BattleSide side = targetSide;
        // With no explicit side, target codes 101 and 102 use the side opposite the attacker's,
        // and 301 uses defNoSide when one is given (otherwise it stays SIDE_NONE). Every other
        // code uses the attacker's own side. All of these read skillInfo, and all but 301 need a
        // RoleBattleEvent on attackGo.
        if (side == BattleSide.SIDE_NONE)
        {
            if (skillInfo.target == 101 || skillInfo.target == 102)//全体
                side = m_BattleLogic.FilpSide(m_AttackGo.GetComponent<RoleBattleEvent>().GetBattleNo());
            else if (skillInfo.target == 301)
            {
                if (defNoSide != BattleSide.SIDE_NONE)
                    side = defNoSide;
            }
            else if (skillInfo.target != 301)
                side = m_BattleLogic.ThisSide(m_AttackGo.GetComponent<RoleBattleEvent>().GetBattleNo());
            m_MagicEffectSprite.sortingOrder = 9999;
        }
        else
        {
            // An explicitly given target side draws the effect behind other renderers instead of
            // in front.
            m_MagicEffectSprite.sortingOrder = -9999;
        }
        // Down anchors on slot 0 shifted one map row down, up anchors on slot 20 shifted one row
        // up, and no side anchors on slot 5 shifted two rows up.
        if (side == BattleSide.SIDE_DOWN)
        {
            Vector3 targetPos = m_BattleLogic.CacleBattleRolePosition(0, false);
            targetPos.y -= 1;
            m_PrivotRolePos = m_MapLogic.MapToWorld(targetPos.x, targetPos.y);
        }
        else if (side == BattleSide.SIDE_UP)
        {
            Vector3 targetPos = m_BattleLogic.CacleBattleRolePosition(20, false);
            targetPos.y += 1;
            m_PrivotRolePos = m_MapLogic.MapToWorld(targetPos.x, targetPos.y);
        }
        else if (side == BattleSide.SIDE_NONE)
        {
            Vector3 targetPos = m_BattleLogic.CacleBattleRolePosition(5, false);
            targetPos.y = targetPos.y + 2;
            m_PrivotRolePos = m_MapLogic.MapToWorld(targetPos.x, targetPos.y);
        }
        base.transform.position = m_PrivotRolePos;
    }
    /// <summary>
    /// 设置待播放动作
    /// </summary>
    private void InitMagicEffect(long effectId = 0)
    {
        m_MagicEffectSprites.Clear();
        m_MagicEffectFrameList = null;
        m_MagicEffectSprite.sprite = null;
        if (m_MagicEffectId > 0)
            m_AssetBundleMgr.FreeCharSprite(this.gameObject, m_MagicEffectId);
        m_MagicEffectFrameIndex = 0;
        m_MagicEffectId = effectId;
        m_MagicEffectNextPlay = Time.realtimeSinceStartup;
        m_txtFlg = false;
        m_overTime = 0;
    }
    /// <summary>
    /// Offsets are in hundredths of a world unit, with y subtracted. For example, xoffset 150 and
    /// yoffset 50 move the pivot by +1.5 in x and -0.5 in y.
    /// </summary>
    Vector3 OffsetImage(int index, RoleAnimaFrameInfo frameInfo)
    {
        if (frameInfo == null)
            return m_PrivotRolePos;
        Vector3 pos = m_PrivotRolePos;
        pos.x = pos.x + (frameInfo.xoffset / 100f);
        pos.y = pos.y - (frameInfo.yoffset / 100f);
        return pos;
    }
    /// <summary>
    /// 删除魔法效果
    /// </summary>
    public void DeleteMagicEffect()
    {
        InitMagicEffect();
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 播放魔法效果
    /// </summary>
    public void ShowMagicEffect()
    {
        if (m_MagicEffectId <= 0 || m_roleShowImageInfo == null)
            return;
        // Effect ids of 99999 or less are never played.
        if (m_MagicEffectId <= 99999)
            return;
        if (!m_txtFlg)
        {
            // Polled every frame until the info becomes available.
            m_txtFlg = SingletonTemplate<RoleCharImageMgr>.Instance.GetTxtInfo(m_MagicEffectId, true);
            if (!m_txtFlg)
            {

                // Without a callback there is no timeout, and the object keeps polling.
                if (m_overTime <= Time.realtimeSinceStartup && m_MagicEffectCallBack != null)
                {
                    InitMagicEffect();
                    if (m_MagicEffectCallBack != null)
                    {
                        m_MagicEffectCallBack.Invoke(m_AttackGo);
                        m_MagicEffectCallBack = null;
                    }
                    gameObject.SetActive(false);
                }
                return;
            }
            return;
        }
        if (m_MagicEffectNextPlay > Time.realtimeSinceStartup)
            return;//还没到播放时间
        // The frame list is loaded once, and only after the txt info is ready. The interval is
        // read only when a list came back.
        if (m_MagicEffectFrameList == null)
        {
            if (m_MagicEffectId > 0)
                m_MagicEffectFrameList = m_RoleAnima.GetAnimaFrames((int)m_MagicEffectId, 0, 0);
            if (m_MagicEffectFrameList != null)
            {
                //初始化播放时间
                m_MagicEffectPlayInterval = m_RoleAnima.GetAnimaPlayTime((int)m_MagicEffectId, 0, 0);
            }
        }
        if (m_MagicEffectFrameList == null)
            return;
        // The index is always below Count here, because the end-of-list check below either wraps
        // it or stops playback.
        int frameId = m_MagicEffectFrameList[m_MagicEffectFrameIndex];
        Sprite sprite;
        // A frame whose sprite could not be loaded is not cached, so it is requested again the
        // next time that frame comes round.
        if (!m_MagicEffectSprites.TryGetValue(frameId, out sprite))
        {
            sprite = SingletonTemplate<RoleCharImageMgr>.Instance.GetRoleCharSprite(m_MagicEffectId, frameId, m_roleShowImageInfo,RoleImageSizeType.BIGIMAGE, gameObject);
            if (sprite != null)
            {
                m_MagicEffectSprites[frameId] = sprite;
            }
        }
        // When the sprite is null the frame still advances, and the previous sprite stays on
        // screen.
        if (sprite != null)
        {
            m_MagicEffectSprite.sprite = sprite;
            m_MagicEffectSprite.size = sprite.bounds.size;
            RoleAnimaFrameInfo roleAnimaFrameInfo = m_RoleAnima.GetRoleOffsetAndSound((int)m_MagicEffectId, frameId);
            transform.position = OffsetImage(m_MagicEffectFrameIndex, roleAnimaFrameInfo);
            if (roleAnimaFrameInfo != null && roleAnimaFrameInfo.soundNo > 0)
                Sound.PlayBattleSound(roleAnimaFrameInfo.soundNo);
        }
        m_MagicEffectNextPlay = Time.realtimeSinceStartup + m_MagicEffectPlayInterval;//下次播放时间
        ++m_MagicEffectFrameIndex;

        // With 4 frames, the index reaches 4 after the fourth frame shows, which ends or restarts
        // playback.
        if (m_MagicEffectFrameList.Count <= m_MagicEffectFrameIndex)
        {
            if (m_MagicEffectCallBack != null)
            {
                // The reset zeroes the effect id so later Updates return early. The callback
                // survives it because InitMagicEffect does not clear that field.
                InitMagicEffect();
                if (m_MagicEffectCallBack != null)
                {
                    m_MagicEffectCallBack.Invoke(m_AttackGo);
                    m_MagicEffectCallBack = null;
                }
                gameObject.SetActive(false);
            }
            else
            {
                m_MagicEffectFrameIndex = 0;
            }
        }
    }
}
