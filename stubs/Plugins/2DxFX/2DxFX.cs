// Stands in for the 2DxFX sprite shader effects: one behaviour per effect that SpriteFxHelper adds to
// a SpriteRenderer, holding the float settings SpriteFxRegister reads and writes by name. Nothing is
// drawn by the headless engine.
using UnityEngine;

public class _2dxFX_Lightning : MonoBehaviour { public float _Value1, _Value2, _Alpha = 1; }
public class _2dxFX_LightningBolt : MonoBehaviour { public float _Value1, _Value2, _Alpha = 1; }
public class _2dxFX_Ice : MonoBehaviour { public float _Value1, _Value2, _Alpha = 1; }
public class _2dxFX_IcedFX : MonoBehaviour { public float Iced, _Alpha = 1; }
public class _2dxFX_GoldFX : MonoBehaviour { public float Gold, _Alpha = 1; }
public class _2dxFX_Fire : MonoBehaviour { public float _Value1, _Value2, _Alpha = 1; }
public class _2dxFX_FireAdditive : MonoBehaviour { public float _Alpha = 1; }
public class _2dxFX_NewTeleportation : MonoBehaviour { public float _HDR_Intensity, _Fade, _Alpha = 1; }
public class _2dxFX_CompressionFX : MonoBehaviour { public float Parasite, _Alpha = 1; }
public class _2dxFX_DestroyedFX : MonoBehaviour { public float Destroyed, Seed, _Alpha = 1; }
public class _2dxFX_GoldenFX : MonoBehaviour { public float Golden, _Alpha = 1; }
public class _2dxFX_Pixel : MonoBehaviour { public float _Offset, _Alpha = 1; }
public class _2dxFX_Waterfall : MonoBehaviour { public float Liquid, Speed, Light, EValue, TValue, _Alpha = 1; }
public class _2dxFX_PlasmaRainbow_Color : MonoBehaviour { public float _Colors, _Offset, Speed, _Alpha = 1; }
public class _2dxFX_PlasmaRainbow : MonoBehaviour { public float _Colors, _Offset, Speed, _Alpha = 1; }
public class _2dxFX_PlasmaShield : MonoBehaviour { public float _Offset, Speed, _Alpha = 1; }
public class _2dxFX_Shiny_Reflect : MonoBehaviour { public float AnimationSpeedReduction, LightSize, Intensity, OnlyLight, LightBump, _Alpha = 1; }
