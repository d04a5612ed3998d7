/*
 * When the component wakes, it sets its first skin image to a family background sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyGift_melnorio : MonoBehaviour
{
	public UIImgHuanPi_melnorio huanPi_Melnorio;

	private void Awake()
	{
		huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_bg-TONGYONG");
	}
}
