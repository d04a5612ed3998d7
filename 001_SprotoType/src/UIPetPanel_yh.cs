/*
 * Skins the pet screen for a second theme when it starts. Awake fills 44 fixed image slots on
 * huanPi_Yh with sprites loaded by bundle and sprite name through the UIAtlasManager singleton.
 * Slots 2 to 31 repeat UIPetPanel_melnorio's slots 0 to 29 in the same order, and slots 0, 1 and
 * 32 to 43 are new. It then clones uispr_jiantou1 under up and down, subscribes OnShowHuiLu to
 * toggle btnHuiLu, and wires the button to broadcast on the same event. OnDestroy removes the
 * subscription again.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Second themed variant of the pet screen. It behaves like UIPetPanel_melnorio but fills a longer
/// sprite slot list, and its button sends a different value.
/// </summary>
public class UIPetPanel_yh : MonoBehaviour
{
    /// <summary>
    /// This is a different component type from the one UIPetPanel_melnorio uses; its images list
    /// holds the entries whose image fields receive the sprites.
    /// </summary>
    public UIImgHuanPi_yh huanPi_Yh;

    /// <summary>
    /// Parent for the copy of uispr_jiantou1 that Awake mirrors with a Y scale of -1.
    /// </summary>
    public Transform up;
    /// <summary>
    /// Parent for the unflipped copy of uispr_jiantou1.
    /// </summary>
    public Transform down;

    /// <summary>
    /// OnShowHuiLu shows or hides this button, and a click on it broadcasts ShowPetHuiLu.YH.
    /// </summary>
    public Button btnHuiLu;
    /// <summary>
    /// Runs once when Unity wakes the component. If huanPi_Yh is unassigned, the first slot throws,
    /// and nothing after it runs, including the event subscription that OnDestroy later removes.
    /// </summary>
    void Awake()
    {
        // Indexes are fixed slots in huanPi_Yh.images and must match the scene order. The list
        // needs at least 44 entries. Slots 0 and 1 have no counterpart in UIPetPanel_melnorio, so every
        // shared sprite sits two slots later here: for example, img_paihangbang-bg2 is at 2 rather
        // than 0.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_t_56");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_t_55");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_paihangbang-bg2");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "brn_chongwu_huilu");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_dikuang");
        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_changtiaodi");
        huanPi_Yh.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "HP");
        huanPi_Yh.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_renwushuxing-xueliang-1");
        huanPi_Yh.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_changtiaodi");
        huanPi_Yh.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_exp2");
        huanPi_Yh.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_renwushuxing-xueliang-3");
        huanPi_Yh.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Yh.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Yh.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        // Slots 11 to 15 and 20 to 22 all take img_chongwu_shuxingdi, yet each slot gets its own
        // load call. Changing that sprite therefore means editing all eight lines.
        huanPi_Yh.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Yh.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Yh.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        huanPi_Yh.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_jianshao");
        huanPi_Yh.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        huanPi_Yh.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_jiahao");
        huanPi_Yh.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Yh.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Yh.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_shuxingdi");
        huanPi_Yh.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        huanPi_Yh.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        huanPi_Yh.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "stop");
        huanPi_Yh.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        huanPi_Yh.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        huanPi_Yh.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "stop");
        huanPi_Yh.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_chongwu_jinengkuang");
        huanPi_Yh.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jineng_shuzi");
        // Slot 31 is the last shared slot. The other theme's final sprite, brn_chongwu_weidan at
        // its slot 30, is loaded nowhere in this list.
        huanPi_Yh.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "stop");

        // Slots 32 to 39 have no counterpart in UIPetPanel_melnorio and mix sprites from
        // uispr_uipet and uispr_public. A renamed sprite must stay in the bundle named on its own
        // line, or the load gets the wrong bundle.
        huanPi_Yh.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "551");
        huanPi_Yh.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_anse-TONGYONG");
        huanPi_Yh.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_beibaolan");
        huanPi_Yh.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        huanPi_Yh.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        huanPi_Yh.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_sy_gou");
        huanPi_Yh.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        huanPi_Yh.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_fanye");

        // Slots 40 to 43 repeat one pair twice: 40 and 42 take cow_btn_quantity, and 41 and 43
        // take btn_wukaibianjie_jiantou, all from uispr_public.
        huanPi_Yh.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        huanPi_Yh.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        huanPi_Yh.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        huanPi_Yh.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");

        // Loads the uispr_jiantou1 prefab from the uispr_animation bundle and clones it under up;
        // the call for down below loads the same prefab a second time.
        GameObject go = Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), up);
        // Unity's bool test on a GameObject is false for null or destroyed objects, so the
        // transform is only touched when a clone exists.
        if (go) {
            // Clears any offset the prefab carries, so the clone sits on its parent's origin.
            go.transform.localPosition = Vector3.zero;
            // A Y scale of -1 flips this copy top to bottom, opposite to the copy under down.
            go.transform.localScale = new Vector3(1, -1, 1);
        }

        GameObject go1 = Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), down);
        if (go1) {
            go1.transform.localPosition = Vector3.zero;
            // The scale is set to one explicitly, so this copy stays upright even if the prefab is
            // saved with another scale.
            go1.transform.localScale = Vector3.one;
        }
        
        //添加切换界面显示隐藏监听事件
        EventManager.OnShowHuiLu.RemoveListener(OnShowHuiLu);
        // Paired with the removal in OnDestroy, so the handler stays subscribed only for this
        // panel's lifetime.
        EventManager.OnShowHuiLu.AddEventListener(OnShowHuiLu);
        // UnityEvent.RemoveAllListeners clears only listeners added from script; Inspector-set
        // listeners on the button still fire together with the broadcast below.
        btnHuiLu.onClick.RemoveAllListeners();
        // This sends ShowPetHuiLu.YH on the same event this panel listens to, while the other
        // theme sends ShowPetHuiLu.MELNORIO. OnShowHuiLu acts only on SHOW and HIDE, so this value
        // must not equal either number, or a click would toggle this button too.
        btnHuiLu.onClick.AddListener(()=> {
            // A single click also reaches every other handler on EventManager.OnShowHuiLu,
            // including UIPetPanel_melnorio's handler if one is subscribed.
            EventManager.OnShowHuiLu.BroadcastMessage((int)ShowPetHuiLu.YH);
        });
    }

    /// <summary>
    /// Handles every int broadcast on EventManager.OnShowHuiLu. This panel's own click value, and
    /// the other theme's value, arrive here too and change nothing.
    /// </summary>
    private void OnShowHuiLu(int showHuiLu)
    {
        // The enum is cast to int because the event carries plain ints, so senders must pass
        // ShowPetHuiLu values rather than literal numbers to match.
        if (showHuiLu == (int)ShowPetHuiLu.SHOW)
        {
            btnHuiLu.SetActiveEx(true);
        }else if (showHuiLu == (int)ShowPetHuiLu.HIDE)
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
