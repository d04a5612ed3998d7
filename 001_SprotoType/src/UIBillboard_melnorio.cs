/*
 * Reskins a billboard panel once, when its object awakes. Thirty-two slots of
 * huanPi_Melnorio.images get sprites by name from the "uispr_billboard" bundle. Then one instance
 * of the "uispr_jiantou1" prefab from the "uispr_animation" bundle is parented under each of the
 * eight anchor transforms and posed. All sprite assignments run before any arrow is created, so
 * the inspector must supply both the image list and all eight anchors. No other method in this
 * class touches these objects afterwards.
 */
using UnityEngine;

public class UIBillboard_melnorio : MonoBehaviour
{
    //换皮对应的图片
    public UIImgHuanPi_melnorio huanPi_Melnorio;


    /// <summary>
    /// The eight anchors form up/down pairs. Each anchor receives exactly one arrow, reset to its
    /// local origin.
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
    /// Awake runs once per component instance, before its Start. Each line below asks GetABName for
    /// the bundle name again instead of reusing one result.
    /// </summary>
    private void Awake()
    {
        // Each index must match the order of huanPi_Melnorio.images in the prefab. This order differs
        // from UIBillboard_yh: the two buttons come first here and last there. An index past the
        // list's end throws and stops the rest of Awake, so no arrows are spawned.
        huanPi_Melnorio.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "btn_paihangbang");
        // Slots 0 and 1 hold the two button sprites, in the order btn_paihangbang then
        // btn_paihangbang2. UIBillboard_yh places the same pair in the reverse order, at slots 30
        // and 31.
        huanPi_Melnorio.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "btn_paihangbang2");
        huanPi_Melnorio.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_lineshitou25");
        // img_beijing is reused for twelve slots here: 3, 4, 11 to 16, 18, 23, 29 and 31.
        // Replacing that one sprite in the bundle therefore changes all of these slots together.
        huanPi_Melnorio.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        // Slots 5 to 9 take paiming1 to paiming5 in sequence, so paimingN goes to slot 4 + N. For
        // example, paiming3 lands in slot 7. In UIBillboard_yh the same five sprites start at slot
        // 10.
        huanPi_Melnorio.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming1");
        huanPi_Melnorio.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming2");
        huanPi_Melnorio.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming3");
        huanPi_Melnorio.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming4");
        huanPi_Melnorio.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming5");
        // zhong follows the paiming run here, at slot 10. UIBillboard_yh puts it before the run,
        // at slot 9.
        huanPi_Melnorio.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "zhong");
        huanPi_Melnorio.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        // img_lineshitou25 appears twice in this list, at slots 2 and 17.
        huanPi_Melnorio.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_lineshitou25");
        huanPi_Melnorio.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang3");
        huanPi_Melnorio.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "renwutu");
        huanPi_Melnorio.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "renwutu3");
        huanPi_Melnorio.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang1");
        huanPi_Melnorio.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        // Slot 24 takes chuzhipaihang_diban, and slots 25 to 27 take the dier, diyi and disan
        // variants in that order.
        huanPi_Melnorio.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_diban");
        huanPi_Melnorio.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_dier");
        huanPi_Melnorio.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_diyi");
        huanPi_Melnorio.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_disan");
        // renwutu is assigned here for the second time; slot 20 already uses it.
        huanPi_Melnorio.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "renwutu");
        huanPi_Melnorio.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Melnorio.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang2");
        // Slot 31 is the highest index written, so the list needs at least 32 entries. Any entries
        // beyond it keep whatever sprite the prefab already had.
        huanPi_Melnorio.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");


        // Instantiating with a parent keeps the prefab's local values relative to that parent. The
        // lines after it therefore overwrite position and scale, pinning the arrow to the anchor's
        // origin with a known orientation.
        var upArrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up);
        if (upArrow != null)
        {
            upArrow.transform.localPosition = Vector3.zero;
            // A y scale of -1 mirrors the arrow vertically. up and up1 get this flip, while down
            // and down1 keep scale (1, 1, 1), so each of those pairs shows one graphic facing
            // opposite ways.
            upArrow.transform.localScale = new Vector3(1, -1, 1);
        }

        var downArrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down);
        if (downArrow != null)
        {
            downArrow.transform.localPosition = Vector3.zero;
            // Setting the scale to one explicitly overrides any scale stored on the prefab's root.
            downArrow.transform.localScale = new Vector3(1, 1, 1);
        }


        // up1 and down1 repeat the up/down setup exactly; only the parent anchor differs.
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

        // The second and third pairs are turned instead of flipped. A -90 degree rotation about z
        // turns the arrow a quarter turn clockwise on screen.
        var up2Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up2);
        if (up2Arrow != null)
        {
            up2Arrow.transform.localPosition = Vector3.zero;
            up2Arrow.transform.localScale = new Vector3(1, 1, 1);
            up2Arrow.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        // down2 gets the same -90 degree turn as up2 but no scale assignment, so it keeps the
        // prefab's own scale. If that scale is one, up2 and down2 end up posed identically.
        var down2Arrow = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down2);
        if (down2Arrow != null)
        {
            down2Arrow.transform.localPosition = Vector3.zero;
            down2Arrow.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        // up3 and down3 repeat the up2/down2 setup, including down3 keeping the prefab's scale.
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
