/*
 * On Awake, sets the first reskinnable image's sprite from the switch-role atlas bundle.
 */
using UnityEngine;

public class UINewSwitchRole_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiswitchrole"), "img_anse-TONGYONG");
    }
}
