/*
 * Skins a pet screen when it starts. Awake loads sprites by bundle and sprite name through the
 * UIAtlasManager singleton and writes them into a fixed, ordered list of image slots on
 * huanPi_Melnorio. It then puts one clone of the uispr_jiantou1 object under each of the up and
 * down transforms. Next it subscribes OnShowHuiLu to EventManager.OnShowHuiLu, which shows or
 * hides btnHuiLu, and makes btnHuiLu broadcast on that same event. OnDestroy drops the
 * subscription, so the panel reacts to the event only between Awake and its destruction.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity component whose work is done in Awake and the two callbacks. Awake needs huanPi_Melnorio
/// and btnHuiLu to be assigned, or it throws at first use and skips every step after that point.
/// </summary>
public class UIPetPanel_melnorio : MonoBehaviour
{
    /// <summary>
    /// Supplies the images list that Awake indexes from 0 to 30; each entry's image field receives
    /// one loaded sprite.
    /// </summary>
    public UIImgHuanPi_melnorio huanPi_Melnorio;

    /// <summary>
    /// Parent for the copy of uispr_jiantou1 that Awake mirrors with a Y scale of -1.
    /// </summary>
    public Transform up;
    /// <summary>
    /// Parent for the copy of uispr_jiantou1 that keeps the prefab's orientation.
    /// </summary>
    public Transform down;

    /// <summary>
    /// OnShowHuiLu shows or hides this button, and a click on it broadcasts ShowPetHuiLu.MELNORIO.
    /// </summary>
    public Button btnHuiLu;
    /// <summary>
    /// Each load call returns its sprite directly, so all 31 slots are filled in index order within
    /// this single call, before the event wiring below.
    /// </summary>
    void Awake()
    {
        // Each index is a fixed slot in huanPi_Melnorio.images and must match the order set up in the
        // scene. The list needs at least 31 entries, or indexing throws. Sprites come from two
        // bundles, uispr_uipet and uispr_public, so a renamed sprite must stay in the bundle named
        // here.
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_paihangbang-bg2");
        huanPi_Melnorio.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "brn_chongwu_huilu");
        huanPi_Melnorio.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_dikuang");
        huanPi_Melnorio.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_changtiaodi");
        huanPi_Melnorio.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "HP");
        huanPi_Melnorio.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_renwushuxing-xueliang-1");
        huanPi_Melnorio.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_changtiaodi");
        huanPi_Melnorio.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_exp2");
        huanPi_Melnorio.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_renwushuxing-xueliang-3");
        huanPi_Melnorio.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        huanPi_Melnorio.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_jianshao");
        huanPi_Melnorio.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        huanPi_Melnorio.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_jiahao");
        huanPi_Melnorio.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Melnorio.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        huanPi_Melnorio.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        huanPi_Melnorio.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "stop");
        huanPi_Melnorio.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        huanPi_Melnorio.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        huanPi_Melnorio.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "stop");
        huanPi_Melnorio.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        huanPi_Melnorio.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        huanPi_Melnorio.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "stop");
        huanPi_Melnorio.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "brn_chongwu_weidan");

        // Loads the uispr_jiantou1 prefab from the uispr_animation bundle and clones it as a child
        // of up; the second call below loads the same prefab again for down.
        GameObject go = Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up);
        // Unity's bool test on a GameObject is false for null or destroyed objects, so the
        // transform is only touched when a clone exists.
        if (go) {
            // Clears any offset the prefab carries, so the clone sits on its parent's origin.
            go.transform.localPosition = Vector3.zero;
            // A Y scale of -1 flips this copy top to bottom, so it faces opposite to the copy
            // under down.
            go.transform.localScale = new Vector3(1, -1, 1);
        }

        GameObject go1 = Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down);
        if (go1) {
            go1.transform.localPosition = Vector3.zero;
            // The scale is set to one explicitly, so the copy under down keeps an upright
            // orientation even if the prefab itself is saved with another scale.
            go1.transform.localScale = Vector3.one;
        }

        //添加切换界面显示隐藏监听事件
        EventManager.OnShowHuiLu.RemoveListener(OnShowHuiLu);
        // Paired with the removal in OnDestroy, so the handler stays subscribed for the panel's
        // lifetime.
        EventManager.OnShowHuiLu.AddEventListener(OnShowHuiLu);
        // UnityEvent.RemoveAllListeners clears only listeners added from script; any listener set
        // in the Inspector still fires alongside the one added below.
        btnHuiLu.onClick.RemoveAllListeners();
        // The button broadcasts on the same event this panel listens to. OnShowHuiLu acts only on
        // SHOW and HIDE, so ShowPetHuiLu.MELNORIO must not share a number with either, or a click
        // would also toggle this button.
        btnHuiLu.onClick.AddListener(() => { EventManager.OnShowHuiLu.BroadcastMessage((int)ShowPetHuiLu.MELNORIO); });
    }

    /// <summary>
    /// Several senders share this event: this panel's button and the one in UIPetPanel_yh each
    /// broadcast their own theme value on it. A SHOW or HIDE broadcast toggles btnHuiLu on every
    /// panel subscribed at that moment.
    /// </summary>
    private void OnShowHuiLu(int showHuiLu)
    {
        // The enum is cast to int because the event carries plain ints, so sender and receiver
        // agree only while both go through ShowPetHuiLu rather than literal numbers.
        if (showHuiLu == (int)ShowPetHuiLu.SHOW)
        {
            btnHuiLu.SetActiveEx(true);
        }
        else if (showHuiLu == (int)ShowPetHuiLu.HIDE)
        {
            btnHuiLu.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Undoes the subscription made in Awake, so later broadcasts no longer reach this destroyed
    /// panel or its btnHuiLu.
    /// </summary>
    private void OnDestroy()
    {
        //移除切换界面显示隐藏监听事件
        EventManager.OnShowHuiLu.RemoveListener(OnShowHuiLu);
    }
}
