/*
 * On Awake, sets the first huanPi_Yh image to the family atlas background; huanPi_Yh needs at
 * least one image.
 */
using UnityEngine;

public class UIFamilyApply_yh : MonoBehaviour
{
	public UIImgHuanPi_yh huanPi_Yh;

	private void Awake()
	{
		huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_beijing");
	}
}
