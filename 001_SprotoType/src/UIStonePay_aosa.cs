/*
 * Restyles a pay panel and adds a switchable panel driven by togXY. On wake it swaps sprites on
 * fifteen skin images, hides payXyunCtrl, takes the role from an open UIStonePayScreen if there is
 * one, and subscribes to events. Switching togXY on hides the five other pay panels and shows
 * payXyunCtrl. It builds a single UIPayXyunScreen the first time and reuses it after that.
 * Pay-type head messages replace the role and pass it on to that screen once it exists. OnDestroy
 * unsubscribes and destroys the screen.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIStonePay_aosa : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    public ToggleBase togXY;
    public UIPayXyunCtrl payXyunCtrl;
    public UIPayFristCtrl Frist;
    public UIPayPayCtrl Pay;
    public UIPayPowerCtrl Power;
    public UIStoneTopUpCtrl topUpCtrl;
    public UIStoneDayCtrl dayCtrl;
    UIPayXyunScreen xyunScreen;
    Role role;

    void Awake() 
    {
        // Sprites are swapped before anything else so the panel never shows its prefab art.
        OnHunapi();

        payXyunCtrl.SetActiveEx( false );

        // If no UIStonePayScreen is open, role stays null until a pay head message arrives, and a
        // screen built before then receives that null role.
        var screen = GameUIManager.Instance.GetUI<UIStonePayScreen>();
        if (screen != null)
        {
            role = screen.role;
        }

        InitEvent();
    }

    void OnHunapi()
    {
        // Slots 0 to 14 are addressed by index, so images must hold at least fifteen entries.
        // Slots 8, 9, 11 and 13 come from the "uispr_public" bundle and the rest from
        // "uispr_uipaycn". Some sprite names repeat, for example slots 4 to 6.
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "renwutu" );
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "renwutu3" );
        huanPi_Yh.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "bg_yellow_di" );
        huanPi_Yh.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "bg_yellow_di_1" );
        huanPi_Yh.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "img_beibao-wuping" );
        huanPi_Yh.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "img_beibao-wuping" );
        huanPi_Yh.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "img_beibao-wuping" );
        huanPi_Yh.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "bg_yellow_di_2" );
        huanPi_Yh.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_public" ) , "btn_6_big" );
        huanPi_Yh.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_public" ) , "btn_6_big" );
        huanPi_Yh.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "renwutu" );
        huanPi_Yh.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_public" ) , "img_jiantou" );
        huanPi_Yh.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "img_xinkuang" );
        huanPi_Yh.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_public" ) , "img_tanchuang" );
        huanPi_Yh.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle( UIAtlasManager.Instance.GetABName( "uispr_uipaycn" ) , "renwutu" );
    }

    void InitEvent() 
    {
        // Clearing the listeners first leaves exactly one handler even if InitEvent runs again.
        togXY.onValueChanged.RemoveAllListeners();
        togXY.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                Frist.SetActiveEx(false);
                Power.SetActiveEx(false);
                topUpCtrl.SetActiveEx(false);
                dayCtrl.SetActiveEx(false);
                Pay.SetActiveEx(false);
                // The screen is built only on the first switch-on, so its Init runs once and later
                // toggles reuse it.
                if (xyunScreen == null)
                {
                    xyunScreen = new UIPayXyunScreen(payXyunCtrl, null);
                    xyunScreen.Init();
                    xyunScreen.SetRole(role);
                }
                payXyunCtrl.SetActiveEx(true);
            }
            else
            {
                // Switching off hides only payXyunCtrl; this handler does not show the other
                // panels again.
                payXyunCtrl.SetActiveEx( false );
            }
        });

        // Removing before adding prevents a second subscription to the shared event.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
    }

    void OnMessageHead(long rid, GameObject obj, HeadType type)
    {
        if (type != HeadType.pay)
        {
            return;
        }
        
        // The role is replaced even before xyunScreen exists, so a screen built later starts with
        // this role.
        role = MultiDataMgr<Role>.GetEx(rid);
        if (xyunScreen != null)
        {
            xyunScreen.SetRole(role);
        }
    }
    
    void OnDestroy() 
    {
        // Unsubscribing here stops the shared event from calling back into a destroyed component.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        if (xyunScreen != null)
        {
            xyunScreen.Destroy();
        }
    }
}
