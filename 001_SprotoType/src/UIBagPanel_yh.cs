/*
 * Skins the bag panel once when it wakes. Four images of the huanPi_Yh component get sprites that
 * the UIAtlasManager singleton loads from asset bundles. One arrow prefab from the animation
 * bundle is then created under each of the up and down anchors.
 */
using UnityEngine;

public class UIBagPanel_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    public Transform up;
    public Transform down;
    private void Awake()
    {
        // Indexes 0 to 3 are used directly, so huanPi_Yh.images must hold at least four entries
        // with an image assigned.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibagpanel"), "img_renwubeijing");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "bangding");
        huanPi_Yh.images[2].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "bangding");
        huanPi_Yh.images[3].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "bangding");

        GameObject upPre = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"),up);
        // Positions and scales the arrow only if Unity reports the created object as alive.
        if (upPre)
        {
            upPre.transform.localPosition = Vector3.zero;
            // A Y scale of -1 mirrors the same arrow prefab vertically, so the up arrow is the
            // flipped copy of the down arrow, which keeps Vector3.one.
            upPre.transform.localScale = new Vector3(1,-1,1);
        }
        GameObject dowmPre =GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"),down);
        if (dowmPre)
        {
            dowmPre.transform.localPosition = Vector3.zero;
            dowmPre.transform.localScale =Vector3.one;
        }
    }
}
