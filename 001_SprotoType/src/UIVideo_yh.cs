/*
 * On Awake, swaps the first image of huanPi_Yh to a sprite loaded from the uispr_uivideo atlas
 * bundle.
 */
using UnityEngine;

public class UIVideo_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle( SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uivideo"),"img_anse-TONGYONG");
      
    }
}
