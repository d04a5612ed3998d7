/*
 * Plays a reward pickup animation. Each call instantiates a copy of the flyUnit template, sets its
 * image to the reward's sprite, and passes it to CurrencyFlyHelper.RunFly. RunFly gets a count,
 * this screen's transform, the startPoint position and a target button position taken from another
 * open screen. Items fly to the bag button and pets to the ride button, both on UIFunctionsScreen.
 * Currencies fly to the head button on UIHomeScreen.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UICurrencyFlyCtrl : UICtrlBase
{
    public GameObject startPoint;
    public FlyUnit flyUnit;
}

public class UICurrencyFlyScreen : ScreenBase
{
    private UICurrencyFlyCtrl m_Ctrl;

    public UICurrencyFlyScreen(ScreenParameter parameter) : base("UICurrencyFly",parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICurrencyFlyCtrl;
    }

    public void ShowItemFly(long itemId, int itemNum)
    {
        // An unknown item ID or a missing sprite means no flight is started.
        ItemDefine idf = Common.m_Configs.GetItemByID(itemId);
        if (idf != null)
        {
            var flyUnit = Object.Instantiate(m_Ctrl.flyUnit);
            Image img = flyUnit.gameObject.GetComponent<Image>();
            Sprite sprite = UITool.GetItemSprite(idf.imageId);
            if (sprite != null)
            {
                img.sprite = sprite;
                img.SetNativeSize();
                // itemNum is passed as the count.
                SingletonTemplate<CurrencyFlyHelper>.Instance.RunFly(itemNum, flyUnit, m_Ctrl.transform,
                    m_Ctrl.startPoint.transform.position,
                    SingletonMono<GameUIManager>.Instance.GetUI<UIFunctionsScreen>().GetUiFunctionCtrl().btnBag
                        .transform.position);
            }
        }
    }
    public void ShowPetFly(long petImageId)
    {
        // A non-positive image ID is ignored. A pet always flies with a count of 1.
        if (petImageId > 0)
        {
            var flyUnit = Object.Instantiate(m_Ctrl.flyUnit);
            Image img = flyUnit.gameObject.GetComponent<Image>();
            Sprite sprite = UITool.GetPetStaticImage(petImageId);
            if (sprite != null)
            {
                img.sprite = sprite;
                img.SetNativeSize();
                SingletonTemplate<CurrencyFlyHelper>.Instance.RunFly(1, flyUnit, m_Ctrl.transform,
                    m_Ctrl.startPoint.transform.position,
                    SingletonMono<GameUIManager>.Instance.GetUI<UIFunctionsScreen>().GetUiFunctionCtrl().btnRide
                        .transform.position);
            }
        }
    }

    public void ShowCurrencyFly(RewardType currencyType, long value)
    {
        // Skips enum values of zero or below and non-positive amounts.
        if ((int)currencyType > 0 && value > 0)
        {
            var flyUnit = Object.Instantiate(m_Ctrl.flyUnit);
            Image img = flyUnit.gameObject.GetComponent<Image>();
            // Five currency types map to named sprites in the uispr_public bundle. Any other type
            // keeps the template's own sprite.
            if (currencyType == RewardType.DENAR)
            {
                img.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
                    "denar");
            }
            else if (currencyType == RewardType.LOCK_DENAR)
            {
                img.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
                    "lockDenar");
            }
            else if (currencyType == RewardType.GOLD)
            {
                img.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
                    "gold");
            }
            else if (currencyType == RewardType.STONE)
            {
                img.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
                    "stone");
            }
            else if (currencyType == RewardType.ACTIVE)
            {
                img.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
                    "active");
            }

            img.SetNativeSize();
            // The flight runs only when GetUI returns a home screen to supply the target position.
            if (SingletonMono<GameUIManager>.Instance.GetUI<UIHomeScreen>() != null)
            {
                // The long amount is cast to int to serve as the count.
                SingletonTemplate<CurrencyFlyHelper>.Instance.RunFly((int)value, flyUnit, m_Ctrl.transform,
                    m_Ctrl.startPoint.transform.position,
                    SingletonMono<GameUIManager>.Instance.GetUI<UIHomeScreen>().GetUiHomeCtrl()
                        .btnHead.transform.position);
            }
        }
    }
}
