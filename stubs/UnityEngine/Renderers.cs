// Stands in for Unity's renderers and their settings (UnityEngine.Renderer, SpriteRenderer,
// MeshRenderer, SpriteMask, ParticleSystem, ParticleSystemRenderer, MaterialPropertyBlock, Light,
// LayerMask, UnityEngine.Rendering.SortingGroup, UnityEngine.U2D.SpriteAtlas). Headless: nothing is
// drawn; each keeps what is set on it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        /// <summary>
        /// sortingLayerID and sortingLayerName are stored apart here, so setting one leaves the
        /// other as it was; in Unity both name the same layer.
        /// </summary>
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        Material m_Material;
        public Material sharedMaterial { get => m_Material; set => m_Material = value; }
        // As in Unity, reading material gives this renderer its own copy.
        public Material material
        {
            get { if (m_Material != null && !m_Own) { m_Material = new Material(m_Material); m_Own = true; } return m_Material; }
            set { m_Material = value; m_Own = false; }
        }
        bool m_Own;
        MaterialPropertyBlock m_Block = new MaterialPropertyBlock();
        public void SetPropertyBlock(MaterialPropertyBlock properties) => m_Block = properties.Copy();
        public void GetPropertyBlock(MaterialPropertyBlock dest) => dest.CopyFrom(m_Block);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public Vector2 size { get; set; }
        public SpriteMaskInteraction maskInteraction { get; set; }
        public Bounds bounds
        {
            get
            {
                var b = sprite != null ? sprite.bounds : default;
                var s = transform.lossyScale;
                // Only position and scale are used here. Unity's bounds are the world box around
                // the rotated sprite, so they grow when the sprite turns, while these stay the
                // same.
                return new Bounds(transform.TransformPoint(b.center), Vector3.Scale(b.size, new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z))));
            }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SpriteMask : Renderer { }
    public class ParticleSystemRenderer : Renderer
    {
        public SpriteMaskInteraction maskInteraction { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        // Plays this system and, by default, the ones in its children.
        public void Play(bool withChildren = true)
        {
            isPlaying = true;
            if (withChildren) foreach (var p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = true;
        }
        /// <summary>
        /// Stops only this system, and there is no withChildren argument; Unity's Stop() also stops
        /// the systems in the children by default.
        /// </summary>
        public void Stop() => isPlaying = false;
    }

    public sealed class MaterialPropertyBlock
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public void Clear() => floats.Clear();
        internal MaterialPropertyBlock Copy() => new MaterialPropertyBlock { floats = new Dictionary<string, float>(floats) };
        internal void CopyFrom(MaterialPropertyBlock other) => floats = new Dictionary<string, float>(other.floats);
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }

    // Layers as the project's Tags and Layers settings name them: Unity's built-in ones, then the
    // game's own from index 8 on (Player.Layers).
    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        static string Name(int i) => i < builtIn.Length ? builtIn[i] : i - 8 >= 0 && i - 8 < StandIn.Player.Layers.Count ? StandIn.Player.Layers[i - 8] : "";
        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < 32; i++) if (Name(i) == layerName && layerName != "") return i;
            return -1;
        }
        public static string LayerToName(int layer) => Name(layer);
        public static int GetMask(params string[] layerNames) =>
            layerNames.Select(NameToLayer).Where(l => l >= 0).Aggregate(0, (m, l) => m | 1 << l);
    }
}

namespace UnityEngine.Rendering
{
    public enum BlendMode { Zero = 0, One = 1, SrcAlpha = 5, OneMinusSrcAlpha = 10 }
    public enum CullMode { Off = 0, Front = 1, Back = 2 }

    public class SortingGroup : Behaviour
    {
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }
}

namespace UnityEngine.U2D
{
    // A sprite atlas from an asset bundle: its sprites, found by name.
    public class SpriteAtlas : Object
    {
        internal readonly List<Sprite> sprites = new List<Sprite>();
        public int spriteCount => sprites.Count;
        /// <summary>
        /// Returns the stored sprite itself, the same object on every call, and GetSprites below
        /// hands out the stored sprites the same way; Unity's GetSprite and GetSprites return new
        /// clones named with "(Clone)".
        /// </summary>
        public Sprite GetSprite(string name) => sprites.FirstOrDefault(s => s.name == name || s.name == name + "(Clone)");
        public int GetSprites(Sprite[] result)
        {
            int n = System.Math.Min(result.Length, sprites.Count);
            sprites.CopyTo(0, result, 0, n);
            return n;
        }
    }
}
