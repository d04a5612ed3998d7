/*
 * On Awake, loads the same named sprite from the uispr_clanwars atlas bundle into images 0, 1 and
 * 2 of the attached reskin component, which must hold at least three entries.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
public class UIFamilyVideo_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zanzhu_anse");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zanzhu_anse");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zanzhu_anse");
    }
}
