/*
 * On Awake, sets the first huanPi_Yh image to a family-atlas sprite, so huanPi_Yh must already be
 * assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyManorPanel_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_zanzhu_anse");
    }
}
