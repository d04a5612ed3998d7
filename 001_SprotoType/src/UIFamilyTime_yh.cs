/*
 * On Awake, replaces the first huanPi_Yh image with a sprite loaded by name from the family UI
 * bundle.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyTime_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_tanchu_anse2");
    }
}
