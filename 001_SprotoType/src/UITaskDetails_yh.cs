/*
 * Loads two skin sprites from the task details bundle into image slots 0 and 1 of huanPi_Yh when
 * the component wakes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UITaskDetails_yh : MonoBehaviour
{
	public UIImgHuanPi_yh huanPi_Yh;
	
	void Awake()
	{
		//左上角纹饰
		huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_anse-TONGYONG");
		//任务弹窗 背景图
		huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
			SingletonTemplate<UIAtlasManager>.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_renwu-dikuang");
	}
}
