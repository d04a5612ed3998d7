/*
 * On Awake, loads the same sprite, img_beijing from the uispr_melee bundle resolved through
 * UIAtlasManager, into image slots 0 to 5 of the assigned UIImgHuanPi_yh. The array must therefore
 * hold at least six entries, and the field must be set in the scene. No other behaviour is
 * defined.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;


public class UIMelee_yh : MonoBehaviour {


	public UIImgHuanPi_yh huanPi_Yh;

	/// <summary>
	/// Runs once when the component wakes, before any use of the images.
	/// </summary>
	void Awake () {

		huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_beijing");
		huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_beijing");
		huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_beijing");
		huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_beijing");
		huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_beijing");
		huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_beijing");

	}
}
