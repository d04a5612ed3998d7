/*
 * A MonoBehaviour that, in Awake, puts two activity-atlas sprites into entries 0 and 1 of its
 * image group. huanPi_Yh must be assigned and must hold at least two entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILianCongHuoDong_yh : MonoBehaviour {
      public UIImgHuanPi_yh huanPi_Yh;
    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
 ( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_bg13");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            (SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_paiming_kuang");
    }
}
