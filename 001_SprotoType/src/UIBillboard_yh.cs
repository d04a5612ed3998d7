/*
 * Applies the yh skin to a billboard panel in a single Awake pass. Thirty-two image slots get
 * sprites by name from the "uispr_billboard" bundle, and then eight copies of the "uispr_jiantou1"
 * arrow prefab are attached to the anchors. The arrow half matches UIBillboard_melnorio line for
 * line. A pose change made in only one of the two classes leaves their arrows looking different.
 * The sprite half follows this prefab's own slot order and has no other entry point.
 */
using UnityEngine;

/// <summary>
/// On Awake, assigns skin sprites from the "uispr_billboard" bundle and places arrow markers under
/// eight anchors, mirroring UIBillboard_melnorio but with a different slot order.
/// </summary>
public class UIBillboard_yh : MonoBehaviour
{
    //换皮对应的图片
    public UIImgHuanPi_yh huanPi_Yh;

    /// <summary>
    /// Anchors come in up/down pairs; each one receives a single arrow reset to its local origin.
    /// </summary>
    public Transform up;
    public Transform down;
    public Transform up1;
    public Transform down1;
    public Transform up2;
    public Transform down2;
    public Transform up3;
    public Transform down3;

    /// <summary>
    /// Runs once when the component awakes. Every sprite line asks GetABName for the bundle name
    /// anew.
    /// </summary>
    private void Awake()
    {
        // Slots 0 to 6 all take img_beijing. Together with slots 8, 16, 21, 27 and 29, that makes
        // twelve uses, the same count as UIBillboard_melnorio but at different indices.
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        // img_lineshitou25 sits at slots 7 and 15 here, compared with 2 and 17 in
        // UIBillboard_melnorio.
        huanPi_Yh.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_lineshitou25");
        huanPi_Yh.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        // zhong comes before the rank sprites here. In UIBillboard_melnorio it follows them, at
        // slot 10.
        huanPi_Yh.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "zhong");
        // Slots 10 to 14 take paiming1 to paiming5, so paimingN sits at slot 9 + N. For example,
        // paiming4 is slot 13.
        huanPi_Yh.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming1");
        huanPi_Yh.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming2");
        huanPi_Yh.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming3");
        huanPi_Yh.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming4");
        huanPi_Yh.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming5");
        huanPi_Yh.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_lineshitou25");
        huanPi_Yh.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        // Slots 17 to 22 match UIBillboard_melnorio's slots 19 to 24 shifted down by two:
        // img_zhuangshi_paihangbang3, renwutu, renwutu3, img_zhuangshi_paihangbang1, img_beijing,
        // chuzhipaihang_diban.
        huanPi_Yh.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang3");
        huanPi_Yh.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "renwutu");
        huanPi_Yh.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "renwutu3");
        huanPi_Yh.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang1");
        huanPi_Yh.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_diban");
        // Here "diyi" precedes "dier", the reverse of UIBillboard_melnorio, so index blocks cannot be
        // copied between the panels unchanged.
        huanPi_Yh.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_diyi");
        huanPi_Yh.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_dier");
        // After the swapped pair, the shift by two resumes. Slots 25 to 29 take disan, renwutu,
        // img_beijing, img_zhuangshi_paihangbang2 and img_beijing, as UIBillboard_melnorio's slots
        // 27 to 31 do.
        huanPi_Yh.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_disan");
        huanPi_Yh.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "renwutu");
        huanPi_Yh.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang2");
        huanPi_Yh.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        // The button pair closes the list in the opposite order to UIBillboard_melnorio:
        // btn_paihangbang2 at 30 and btn_paihangbang at 31. Index 31 is the highest used, so a
        // list shorter than 32 entries makes Awake throw before any arrow is made.
        huanPi_Yh.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "btn_paihangbang2");
        huanPi_Yh.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "btn_paihangbang");


        // Instantiating under the anchor keeps the prefab's local values. Zeroing the local
        // position afterwards centres the arrow on the anchor.
        var upArrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up);
        if (upArrow != null)
        {
            upArrow.transform.localPosition = Vector3.zero;
            // A negative y scale turns the arrow upside down. up and up1 are flipped; down and
            // down1 are not.
            upArrow.transform.localScale = new Vector3(1, -1, 1);
        }

        var downArrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down);
        if (downArrow != null)
        {
            downArrow.transform.localPosition = Vector3.zero;
            // Setting (1, 1, 1) explicitly discards any scale carried by the prefab root.
            downArrow.transform.localScale = new Vector3(1, 1, 1);
        }


        // Same pose as the up/down pair above, applied to the second anchor pair.
        var up1Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up1);
        if (up1Arrow != null)
        {
            up1Arrow.transform.localPosition = Vector3.zero;
            up1Arrow.transform.localScale = new Vector3(1, -1, 1);
        }

        var down1Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down1);
        if (down1Arrow != null)
        {
            down1Arrow.transform.localPosition = Vector3.zero;
            down1Arrow.transform.localScale = new Vector3(1, 1, 1);
        }

        var up2Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up2);
        if (up2Arrow != null)
        {
            up2Arrow.transform.localPosition = Vector3.zero;
            up2Arrow.transform.localScale = new Vector3(1, 1, 1);
            // The second and third pairs are rotated -90 degrees about z, a quarter turn
            // clockwise, instead of being flipped.
            up2Arrow.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        // No scale is set for down2 or down3, so both keep the prefab's scale. With a prefab scale
        // of one they match up2 and up3 exactly.
        var down2Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down2);
        if (down2Arrow != null)
        {
            down2Arrow.transform.localPosition = Vector3.zero;
            down2Arrow.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        var up3Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up3);
        if (up3Arrow != null)
        {
            up3Arrow.transform.localPosition = Vector3.zero;
            up3Arrow.transform.localScale = new Vector3(1, 1, 1);
            up3Arrow.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        var down3Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down3);
        if (down3Arrow != null)
        {
            down3Arrow.transform.localPosition = Vector3.zero;
            down3Arrow.transform.localEulerAngles = new Vector3(0, 0, -90);
        }
    }
}
