using UnityEngine;

/// <summary>
/// On Awake, assigns skin sprites from the "uispr_billboard" bundle and places arrow markers under
/// eight anchors, mirroring UIBillboard_melnorio but with a different slot order.
/// </summary>
public class UIBillboard_yh : MonoBehaviour
{
    //换皮对应的图片
    public UIImgHuanPi_yh huanPi_Yh;

    public Transform up;
    public Transform down;
    public Transform up1;
    public Transform down1;
    public Transform up2;
    public Transform down2;
    public Transform up3;
    public Transform down3;

    private void Awake()
    {
        // Each index must match the order of huanPi_Yh.images in the prefab. Backgrounds fill the
        // first slots here, and the two buttons sit at 30 and 31. An index past the end throws, so
        // the arrows below are never spawned.
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_lineshitou25");
        huanPi_Yh.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "zhong");
        // Rank images "paiming1" to "paiming5" fill consecutive slots 10 to 14. Moving one image
        // in the prefab shifts every later index.
        huanPi_Yh.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming1");
        huanPi_Yh.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming2");
        huanPi_Yh.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming3");
        huanPi_Yh.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming4");
        huanPi_Yh.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "paiming5");
        huanPi_Yh.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_lineshitou25");
        huanPi_Yh.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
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
        huanPi_Yh.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "chuzhipaihang_disan");
        huanPi_Yh.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "renwutu");
        huanPi_Yh.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_zhuangshi_paihangbang2");
        huanPi_Yh.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "img_beijing");
        huanPi_Yh.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "btn_paihangbang2");
        huanPi_Yh.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_billboard"), "btn_paihangbang");


        // The marker is parented at creation and moved to the anchor's origin, so only the
        // anchor's placement decides where it appears.
        var go = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up);
        if (go != null)
        {
            go.transform.localPosition = Vector3.zero;
            // A Y scale of -1 flips the arrow vertically against its partner under down.
            go.transform.localScale = new Vector3(1, -1, 1);
        }

        var go2 = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down);
        if (go2 != null)
        {
            go2.transform.localPosition = Vector3.zero;
            go2.transform.localScale = new Vector3(1, 1, 1);
        }


        var go3 = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up1);
        if (go3 != null)
        {
            go3.transform.localPosition = Vector3.zero;
            // Like up, this is flipped vertically so up1 and down1 point in opposite directions.
            go3.transform.localScale = new Vector3(1, -1, 1);
        }

        var go4 = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down1);
        if (go4 != null)
        {
            go4.transform.localPosition = Vector3.zero;
            go4.transform.localScale = new Vector3(1, 1, 1);
        }

        var go5 = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up2);
        if (go5 != null)
        {
            go5.transform.localPosition = Vector3.zero;
            go5.transform.localScale = new Vector3(1, 1, 1);
            // The arrow gets a quarter turn clockwise around Z instead of a flip, so this pair
            // faces sideways.
            go5.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        var go6 = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down2);
        if (go6 != null)
        {
            go6.transform.localPosition = Vector3.zero;
            // Scale is left as the asset provides, unlike up2, which is forced to one. A non-unit
            // asset scale would make this pair differ.
            go6.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        var go7 = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up3);
        if (go7 != null)
        {
            go7.transform.localPosition = Vector3.zero;
            go7.transform.localScale = new Vector3(1, 1, 1);
            // This repeats the up2 setup of unit scale and a -90 degree Z rotation.
            go7.transform.localEulerAngles = new Vector3(0, 0, -90);
        }

        var go8 = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down3);
        if (go8 != null)
        {
            go8.transform.localPosition = Vector3.zero;
            // As with down2, only position and rotation are set here.
            go8.transform.localEulerAngles = new Vector3(0, 0, -90);
        }
    }
}
