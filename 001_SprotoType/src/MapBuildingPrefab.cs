/*
 * Sets up the sprite, collider and draw order of one map building, keyed by m_MapId. SetSprite
 * fits the BoxCollider2D to the sprite's bounds; when the sprite is null, it logs the id and moves
 * the object to (9999, 9999). SetOrder chooses the sorting layer and order from the id and m_Pos.
 */
using UnityEngine;

public class MapBuildingPrefab : MonoBehaviour
{
    public int m_MapId;
    public SpriteRenderer m_SpriteRender;
    public int m_xland;
    public int m_yland;
    public Vector3 m_Pos = Vector3.zero;

    public bool SetSprite(Sprite sprite)
    {
        if (sprite != null)
        {
            m_SpriteRender.sprite = sprite;
            BoxCollider2D collider = GetComponent<BoxCollider2D>();
            collider.offset = sprite.bounds.center;
            collider.size = sprite.bounds.size;
            return true;
        }
        else
        {
            Debug.LogError("地图建筑缺失id:" + m_MapId);
            transform.position = new Vector2(9999, 9999);
            return false;
        }
    }

    /// <summary>
    /// Tints white with alpha a, so only transparency changes; it uses the SpriteRenderer found on
    /// this object rather than m_SpriteRender.
    /// </summary>
    public void SetTransparent(float a)
    {
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, a);
    }

    /// <summary>
    /// True for ids up to 9939 and for each listed inclusive range.
    /// </summary>
    public bool isTileBuilding()
    {
        if ((m_MapId <= 9939) || (m_MapId >= 13523 && m_MapId <= 13633) || ((m_MapId >= 11423) && (m_MapId <= 11442))
            || (m_MapId >= 10947 && m_MapId <= 10957) || ((m_MapId >= 10880) && (m_MapId <= 10889))
            || (m_MapId >= 10681 && m_MapId <= 10723) || ((m_MapId >= 14000) && (m_MapId <= 14400)))
        {
            return true;
        }
        return false;
    }

    public void SetOrder()
    {
        int iOrder = 0;
        // Tile ids go on the Tile layer, ordered by truncated y. All others go on Building,
        // ordered by -(100x - 50y), or by -(100x - 5y) for the listed ids. For example, m_Pos (2,
        // 4) gives -(200 - 200) = 0, or -(200 - 20) = -180.
        if (isTileBuilding())
        {
            iOrder = (int)(m_Pos.y);
            m_SpriteRender.sortingLayerName = "Tile";
        }
        else
        {
            if (m_MapId == 15005 || m_MapId == 15001 || m_MapId == 15004
            || m_MapId == 15105 || m_MapId == 15101 || m_MapId == 15104
            || m_MapId == 15155 || m_MapId == 15151 || m_MapId == 15154
            || m_MapId == 15205 || m_MapId == 15201 || m_MapId == 15204
            || m_MapId == 15305 || m_MapId == 15301 || m_MapId == 15304
            || m_MapId == 15429 || m_MapId == 15432 || m_MapId == 15433
            || m_MapId == 15449 || m_MapId == 15452 || m_MapId == 15453
            || m_MapId == 15469 || m_MapId == 15472 || m_MapId == 15473
            || m_MapId == 15489 || m_MapId == 15492 || m_MapId == 15493
            || m_MapId == 15701 || m_MapId == 15704 || m_MapId == 15705)
            {
                iOrder = -(int)((m_Pos.x * 100) - (m_Pos.y * 5));
            }
            else
            {
                iOrder = -(int)((m_Pos.x * 100) - (m_Pos.y * 50));
            }
            m_SpriteRender.sortingLayerName = "Building";
        }

        m_SpriteRender.sortingOrder = iOrder;
    }
}
