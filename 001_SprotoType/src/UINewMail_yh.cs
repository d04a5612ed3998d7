/*
 * Assigns sprites from the uispr_friend bundle to six image slots of a skin-swap component as soon
 * as the object awakes.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UINewMail_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    private void Awake()
    {
        // The images list must hold at least six entries; slots 0 and 1 share img_beijing, 2 and 4
        // share btn_57, and 3 and 5 share img_xiaolian.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_friend"), "img_beijing");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_friend"), "img_beijing");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_friend"), "btn_57");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_friend"), "img_xiaolian");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_friend"), "btn_57");
        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_friend"), "img_xiaolian");
    }
}
