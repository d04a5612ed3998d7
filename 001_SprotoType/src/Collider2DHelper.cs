/*
 * Resizes a BoxCollider2D to the largest sprite its SpriteRenderer has shown, doubling each side
 * for NPC roles. It raises the collider by half its height so the collider's bottom sits at the
 * local origin.
 */
using UnityEngine;

public class Collider2DHelper : MonoBehaviour
{
    public BoxCollider2D collider2D;
    public SpriteRenderer spriteRenderer;

    /// <summary>
    /// Largest area applied so far; it starts at the serialized value, and the collider grows only
    /// when a sprite beats it, never shrinking.
    /// </summary>
    public float colliderArea;
    RoleNormalEvent roleNormalEvent;
    /// <summary>
    /// Set in Start only when a RoleNormalEvent exists and its role type is NPC.
    /// </summary>
    bool doubleArea;
    void Start()
    {
        roleNormalEvent = transform.GetComponent<RoleNormalEvent>();
        if (roleNormalEvent != null)
        {
            if (roleNormalEvent.m_Role.roleAttr.roleType == (int)RoleType.NPC)
            {
                doubleArea = true;
            }
        }
    }

    void Update()
    {
        if (spriteRenderer.sprite != null)
        {
            var area = spriteRenderer.sprite.bounds.size.x * spriteRenderer.sprite.bounds.size.y;
    
            if (doubleArea)
            {
                // A 1x2 sprite gives area 2, doubled to 4; size becomes 2x4, localPosition y 2,
                // and colliderArea stores 4.
                if (area * 2 > colliderArea)
                {
                    collider2D.size = spriteRenderer.sprite.bounds.size * 2;
                    collider2D.transform.localPosition = new Vector2(0, collider2D.size.y / 2);
                    colliderArea = area * 2;
                }
            }
            else
            {
                if (area > colliderArea)
                {
                    collider2D.size = spriteRenderer.sprite.bounds.size;
                    collider2D.transform.localPosition = new Vector2(0, collider2D.size.y / 2);
                    colliderArea = area;
                }
            }
        }
    }

}
