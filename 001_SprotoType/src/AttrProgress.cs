/*
 * Shows an attribute icon beside a horizontal fill bar. Awake loads four sprites from the shared
 * bundle into the list, then Init picks the icon by casting type to an index and sets the fill
 * from the serialized progress.
 */
using Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AttrProgress : UIBehaviour
{
    public List<Sprite> sprites;
    public Image imgAttr;
    public Image imgProgress;
    [Range(0, 1)]
    [SerializeField]
    private float progress;
    public EAttrProgressType type;
    protected override void Awake()
    {
        // Overwrites entries 0 to 3, so the list must already hold at least four elements, and
        // each enum value used for type must fall in that range.
        sprites[0] = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
        sprites[1] = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        sprites[2] = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
        sprites[3] = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        Init();
    }
    public void Init()
    {
        imgProgress.type = Image.Type.Filled;
        imgProgress.fillMethod = Image.FillMethod.Horizontal;
        imgAttr.sprite = sprites[(int)type];
        imgProgress.fillAmount = progress;
    }

    /// <summary>
    /// Changes only the fill and not the progress field, so a later Init or Apply resets the bar to
    /// the serialized value.
    /// </summary>
    public void SetProgress(float v)
    {
        imgProgress.fillAmount = v;
    }

    [ContextMenu("Apply")]
    private void Apply()
    {
        Init();
    }
}
