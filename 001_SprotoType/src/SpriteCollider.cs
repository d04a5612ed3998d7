/*
 * Keeps a trigger BoxCollider2D, marked for use by a composite collider, matched each frame to the
 * current sprite's bounds, and disabled while no sprite is set.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
[RequireComponent(typeof(BoxCollider2D))]
public class SpriteCollider : MonoBehaviour {
    BoxCollider2D _collider2D;
    SpriteRenderer spriteRenderer;
    // Use this for initialization
    void Awake()
    {
        _collider2D = GetComponent<BoxCollider2D>();
        _collider2D.isTrigger = true;
        _collider2D.usedByComposite = true;
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    private void LateUpdate()
    {
        _collider2D.enabled = spriteRenderer.sprite != null;
        if (spriteRenderer.sprite != null)
        {
            _collider2D.size = spriteRenderer.sprite.bounds.size;
            // The offset shifts the box half its size right and down: a 2×1 sprite gives an offset
            // of (1, -0.5).
            _collider2D.offset = new Vector2(spriteRenderer.sprite.bounds.size.x / 2, -spriteRenderer.sprite.bounds.size.y / 2);
        }
    }
}
