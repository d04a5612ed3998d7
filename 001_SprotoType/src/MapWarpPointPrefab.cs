/*
 * Plays a looping frame animation for a warp point at a fixed map cell. FixedUpdate first waits
 * for the sprites to load, then steps through the animation's frame list on a real-time interval.
 * Each frame is shifted by per-frame offsets from RoleAnima, relative to the pivot set in Init.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;

public class MapWarpPointPrefab : MonoBehaviour
{
    private Vector3 m_Pos;
    private long m_AnimaId;//动态ID
    private float m_NextInterval;//下次 update 时间戳
    private float m_PlayInterval;//间隔;
    private int m_FrameIndex;//当前帧索引
    private List<int> m_FrameList;//动态播放帧集合
    private Dictionary<long, Sprite> m_Sprites;//图片集合
    private SpriteRenderer m_SpriteRenderer;
    private Vector3 m_PrivotPos;

    private MapLogic m_MapLogic = Singleton<MapLogic>.Instance;
    /// <summary>
    /// m_CharAnima and m_RoleAnima both hold the same RoleAnima singleton.
    /// </summary>
    private RoleAnima m_CharAnima = Singleton<RoleAnima>.Instance;
    private AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;
    private RoleAnima m_RoleAnima = Singleton<RoleAnima>.Instance;
    /// <summary>
    /// Converts the map coordinates to a world position and keeps that as the pivot that every
    /// frame offset is added to.
    /// </summary>
    public void Init(Vector3 _Pos, int _AnimaId)
    {
        this.m_Pos = _Pos;
        this.m_AnimaId = _AnimaId;
        gameObject.transform.position = m_MapLogic.MapToWorld(this.m_Pos.x, this.m_Pos.y);
        this.m_PrivotPos = gameObject.transform.position;
    }

    // Use this for initialization
    void Start()
    {
        this.m_NextInterval = Time.realtimeSinceStartup;
        m_FrameIndex = 0;
        m_SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// If loading fails, the anima id is set to 0, which stops FixedUpdate from trying again.
    /// </summary>
    void LoadSpriteCallBack(bool ret, long imageId)
    {
        if (!ret)
        {
            this.m_AnimaId = 0;
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (m_AnimaId <= 0) return;
        if (m_Sprites == null || m_Sprites.Count == 0)
        {
            // The load is requested on every fixed step while no sprites are present, and
            // animation waits until some exist.
            m_AssetBundleMgr.LoadCharSprite(m_AnimaId, gameObject, ref m_Sprites, 0, 0, LoadSpriteCallBack);
            return;
        }
        if (m_NextInterval <= Time.realtimeSinceStartup)
        {
            // m_PlayInterval is still 0 on the first due tick, so the frame list and play time are
            // fetched then, and later ticks use the real interval.
            m_NextInterval = Time.realtimeSinceStartup + m_PlayInterval;
            //获取动作帧集合
            if (m_FrameList == null)
            {
                m_FrameList = m_CharAnima.GetAnimaFrames(m_AnimaId, 0, 0);
                if (m_FrameList != null)
                {
                    m_PlayInterval = m_CharAnima.GetAnimaPlayTime(m_AnimaId, 0, 0);
                }
            }
            //播放动画
            if (m_FrameList != null)
            {
                // The index is advanced before use, so with three frames the order is 1, 2, 0, 1
                // and so on; a single frame always shows index 0.
                m_FrameIndex++;
                if (m_FrameList.Count <= m_FrameIndex) m_FrameIndex = 0;
                int frame = m_FrameList[m_FrameIndex];
                if (m_Sprites.ContainsKey(frame))
                {
                    Sprite sp = m_Sprites[frame];
                    if (sp)
                    {
                        m_SpriteRenderer.sprite = sp;
                        m_SpriteRenderer.size = sp.bounds.size;
                        //动态偏移
                        RoleAnimaFrameInfo info = this.m_RoleAnima.GetRoleOffsetAndSound((int)this.m_AnimaId,frame);
                        this.OffsetWarpPoint(info);
                    }
                }
            }
        }
    }

    private void OffsetWarpPoint(RoleAnimaFrameInfo frameInfo)
    {
        Vector3 PrivotPos = this.m_PrivotPos;
        //动态偏移
        PrivotPos.x += frameInfo.xoffset/100f;
        // Offsets are in hundredths of a world unit and y is inverted: xoffset 50 with yoffset 20
        // places the sprite at pivot + (0.5, -0.2).
        PrivotPos.y -= frameInfo.yoffset/100f;
        gameObject.transform.position = PrivotPos;
    }
}
