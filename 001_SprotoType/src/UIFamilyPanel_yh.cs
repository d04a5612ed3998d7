/*
 * Skins a panel on wake by giving seven image slots of its huanPi_Yh reference the same sprite,
 * img_zanzhu_anse from the family bundle. Each assignment resolves the bundle name and loads the
 * sprite separately, and nothing else happens after Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyPanel_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    
    /// <summary>
    /// Awake runs once per component when its object first becomes active, so huanPi_Yh must
    /// already be assigned with at least seven images, indexes 0 to 6, or this throws.
    /// </summary>
    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zanzhu_anse");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zanzhu_anse");
        huanPi_Yh.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zanzhu_anse");
        huanPi_Yh.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zanzhu_anse");
        huanPi_Yh.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zanzhu_anse");
        huanPi_Yh.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zanzhu_anse");
        huanPi_Yh.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_family), "img_zanzhu_anse");
    }
}
