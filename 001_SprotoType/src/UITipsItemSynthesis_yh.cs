/*
 * On Awake, sets the first huanPi image and places one copy of an animated arrow prefab under each
 * of the up and down anchors.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITipsItemSynthesis_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    public Transform up;
    public Transform down;
    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "img_zhuangshi_paihangbang2");
        GameObject tf = Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up);
        if(tf)
        {
            // Puts the copy at its anchor's origin at unit scale, whatever the prefab's own
            // transform was.
            tf.transform.localPosition = Vector3.zero;
            tf.transform.localScale = Vector3.one;
        }

        GameObject tf1 = Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down);
        if(tf1)
        {
            tf1.transform.localPosition = Vector3.zero;
            tf1.transform.localScale = Vector3.one;
        }
    }
}
