/*
 * When the component wakes, it sets its first skin image to a family background sprite.
 */
using UnityEngine;

public class UIFamilyGift_yh : MonoBehaviour
{
	public UIImgHuanPi_yh huanPi_Yh;

	private void Awake()
	{
		huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_beijing");
	}
}
