// Stand-in for TMPro.TMP_SpriteAsset: the emoji sprite sheet an asset bundle holds (a blank
// placeholder headless).
using UnityEngine;

namespace TMPro
{
    public class TMP_SpriteAsset : ScriptableObject { }
}
