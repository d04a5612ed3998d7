// Stands in for SpriteGlow's SpriteGlowEffect (namespace SpriteGlow), the outline-glow shader behaviour
// on a SpriteRenderer: its glow colour and outline width. Nothing is drawn by the headless engine.
using UnityEngine;

namespace SpriteGlow
{
    public class SpriteGlowEffect : MonoBehaviour
    {
        public Color GlowColor = Color.white;
        public int OutlineWidth = 1;
    }
}
