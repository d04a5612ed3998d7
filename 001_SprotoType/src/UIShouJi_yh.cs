/*
 * On Awake, loads sprites from the "uispr_petshow" bundle into the skin component. Images 0 and 1
 * get two different sprites, and images 2 through 13 share one background sprite, so the list
 * needs at least 14 entries.
 */
using UnityEngine;

public class UIShouJi_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    
    private void Awake()
    {
        var atlasManager = SingletonTemplate<UIAtlasManager>.Instance;
        huanPi_Yh.images[0].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_petshow"), "img_zuzhan_caizhi");
        huanPi_Yh.images[1].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_petshow"), "img_paihangbang_zhuangshi");
        for (int i = 2; i <= 13; i++)
        {
            huanPi_Yh.images[i].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_petshow"), "img_beijing");
        }
    }
}
