/*
 * Assigns sprites to twelve images held by huanPi_Yh and adds four arrow objects when the
 * component wakes. huanPi_Yh must hold at least twelve images, because slots 0 to 11 are set by
 * index from atlas asset bundles. One arrow prefab is copied under up, down, up1 and down1, and
 * the up copies are mirrored on the y axis.
 */
using UnityEngine;

public class UIBourse_yh : MonoBehaviour
{
	/// <summary>
	/// Read by index in Awake, so it must be set before the component wakes.
	/// </summary>
	public UIImgHuanPi_yh huanPi_Yh;

    public Transform up;
    public Transform down;
    public Transform up1;
    public Transform down1;
    void Awake()
    {
        // GetABName turns the key into the bundle name, and the named sprite is then loaded from
        // that bundle; all slots except 3 receive the same sprite.
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        // Slot 3 is the only one loaded from a different bundle.
        huanPi_Yh.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        huanPi_Yh.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        huanPi_Yh.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beijing");
        
        // Each copy is parented under its transform when it is created, and the block is skipped
        // if Unity's truth test finds no object.
        var upArrow = Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up);
        if (upArrow)
        {
            upArrow.transform.localPosition = Vector3.zero;
            // A y scale of -1 mirrors the arrow vertically, and position zero puts it on its
            // parent's origin.
            upArrow.transform.localScale = new Vector3(1, -1, 1);
        }
        var downArrow = Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down);
        if (downArrow)
        {
            downArrow.transform.localPosition = Vector3.zero;
            // Unit scale leaves the down arrow as the prefab draws it.
            downArrow.transform.localScale = Vector3.one;
        }
        // The up1 and down1 arrows follow the same flipped and unflipped pattern.
        var up1Arrow = Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up1);
        if (up1Arrow)
        {
            up1Arrow.transform.localPosition = Vector3.zero;
            up1Arrow.transform.localScale = new Vector3(1, -1, 1);
        }
        var down1Arrow = Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down1);
        if (down1Arrow)
        {
            down1Arrow.transform.localPosition = Vector3.zero;
            down1Arrow.transform.localScale = Vector3.one;
        }
    }
}
