/*
 * Holds one map tile's walkability flag, sprite and map position, and turns a click on it into a
 * move order for the main role. MoveRole applies the team, walk-ban and battle-state rules before
 * handing the tile position to MainLogic.
 */
using UnityEngine;

public class MapTilePrefab : MonoBehaviour
{
    public bool m_WalkAble = true;
    public int m_MapId;
    public Vector3 m_Pos = Vector3.zero;

    static GameObject m_ClickTileEffect = null;

    public SpriteRenderer m_SpriteRender;

    public void UnWalkAble()
    {
        this.m_WalkAble = false;
    }

    public void WalkAble()
    {
        this.m_WalkAble = true;
    }

    public bool IsWalkAble()
    {
        return this.m_WalkAble;
    }

    public void SetSprite(Sprite sprite)
    {
        if (sprite != null)
        {
            this.m_SpriteRender.sprite = sprite;
        }
        else
        {
            Debug.LogError("地图图片缺失id:"+this.m_MapId);
            // A tile with a missing image is logged and pushed far away, off the visible map area.
            this.transform.position = new Vector2(9999, 9999);
        }
    }

    public void ClearSprite()
    {
        this.m_SpriteRender.sprite = null;
    }

    private void PlayClickEffect()
    {
        SingletonMono<RoleUIMgr>.Instance.ShowRoadTip(this.m_Pos);
    }

    /// <summary>
    /// Team members are never moved here. A walk ban or the OUT_BATTLE status blocks the move
    /// unless isNoLimitWalk is set. Self-NPC mode ignores the tile's own walkable flag, and
    /// Common.EnterUI must be false.
    /// </summary>
    public void MoveRole(bool isNoLimitWalk = false)
    {
        bool isSelfNPCMode = Singleton<MapLogic>.Instance.m_CurMapInfo.isSelfNPCMode;
        if (Singleton<Role>.Instance.roleAttr.teamIndex > 0 && Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER)
        {
            return;
        }
        if (Singleton<Role>.Instance.forbidWalk || Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            if (isNoLimitWalk == false)
            {
                return;
            }
        }
        bool walkable = m_WalkAble || isSelfNPCMode;
        if (!Common.EnterUI() && walkable)
        {
            this.PlayClickEffect();
            Singleton<MainLogic>.Instance.MainRoleMove(this.m_Pos);


        }
    }
}
