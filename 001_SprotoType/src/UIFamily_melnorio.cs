using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Sets two skin sprites on Awake. Slot order in huanPi_Melnorio.images must match.
/// </summary>
public class UIFamily_melnorio : MonoBehaviour
{
    public UIImgHuanPi_melnorio huanPi_Melnorio;

    void Awake()
    {
        huanPi_Melnorio.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_anse-TONGYONG");
        huanPi_Melnorio.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "btn_129");
    }
}
