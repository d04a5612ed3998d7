/*
 * Runs the create-family dialog. On load it caches the controller and skins the background images.
 * On init it wires the buttons, shows the badge add-button and preselects elf 1. The badge picker
 * callback stores the chosen badge string in huizhang and shows its texture. The OK button checks
 * the badge, name, tenet and currency cost in turn, asks for confirmation, and only on OK sends
 * the create request with the current elfIndex and closes.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Events;
using TMPro;

public class UICreateFamilyScreen : ScreenBase
{
    private UICreateFamilyCtrl m_Ctrl;

    /// <summary>
    /// Selected elf: 1 for muriel, 2 for dark. This value is sent as-is in the create request.
    /// </summary>
    private int elfIndex;

    /// <summary>
    /// Badge identifier returned by the badge picker. It stays null until a badge is chosen, which
    /// blocks OnClickOk.
    /// </summary>
    private string huizhang;

    private Role role = Singleton<Role>.Instance;

    public UICreateFamilyScreen(ScreenParameter parameter) : base("UICreateFamily", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is assigned only here, and OnInit and every handler dereference it, so this must
        // run before any of them.
        m_Ctrl = this.ctrl as UICreateFamilyCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns sprites to huanPi.images by fixed index 0–20, so that list needs at least 21 entries
    /// in that order.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_kong");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_zhaungtai-jiahao");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "renwutu");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "renwutu");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_bianji");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "renwutu");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img-jiazhu-guangming");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img-jiazhu-heian");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "denar");
    }
    protected override void OnInit()
    {
        base.OnInit();
        this.InitButtonEvent();
        InInScreen();
        // Default selection; elfSelect must follow it so the highlights and name text match the
        // value.
        elfIndex = 1;
        elfSelect();

    }

    /// <summary>
    /// Until a badge is chosen, only the add button is shown and the badge image stays hidden; the
    /// picker callback swaps the two.
    /// </summary>
    private void InInScreen()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.btnAdd,true);
        GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
    }

    private void InitButtonEvent()
    {
        this.m_Ctrl.btnClose.onClick.AddListener(() =>
        {
            this.CloseSelf();
        });

        this.m_Ctrl.butok.onClick.AddListener(OnClickOk);

        this.m_Ctrl.muriel.onClick.AddListener(()=>
        {
            elfIndex = 1;
            elfSelect();
        });

        this.m_Ctrl.dark.onClick.AddListener(() =>
        {
            elfIndex = 2;
            elfSelect();
        });

        m_Ctrl.btnAdd.onClick.AddListener(() => 
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamlyBadgeScreen>(new UIFamlyBadgeScreenParameter(true, (str) =>
           {
                 huizhang = str;
                 UIFamilyHelper.Instance.SetFamlyBadgeTexture(m_Ctrl.raw, str);
                 GameObjectEx.SetActiveEx(m_Ctrl.btnAdd, false);
                 GameObjectEx.SetActiveEx(m_Ctrl.raw, true);

             })); 
        });
    }

    /// <summary>
    /// Checks run in order and stop at the first failure with a tip: badge chosen, name within
    /// StringLenght bounds 2–6, tenet within 1–50, then enough of the configured currency.
    /// </summary>
    private void OnClickOk()
    {

        if (string.IsNullOrEmpty(huizhang))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80012));
            return;
        }

        if (!StringUtil.StringLenght(2,6,m_Ctrl.InputName.text))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70449));
            return;
        }

        if (!StringUtil.StringLenght(1, 50, m_Ctrl.InputTenet.text))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70450));
            return;
        }
        // The creation cost comes from config; the same currency type and value are used for the
        // affordability check and the confirm text.
        Data.cardReward cardReward =Common.m_Configs.GetConfig().guildCreateNeed;
        if (!DataManager.Instance.GetCurrency((ECurrecyType)cardReward.currencyType, cardReward.currencyValue))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(1009));
            return;
        }

        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000118, StringUtil.CurrecyToString((ECurrecyType)cardReward.currencyType,cardReward.currencyValue, 24)), delegate (EResult iResult)
        {
            // Only an OK answer sends the request; any other result leaves the dialog open with
            // its inputs intact.
            if (iResult == EResult.OK)
            {
                ClientSendProtocolMsg.SendNewCreateGuild(m_Ctrl.InputName.text, elfIndex, m_Ctrl.InputTenet.text, huizhang);
                CloseSelf();
            }
        }, null, EBoxStyle.YesNo));
    }


    /// <summary>
    /// Toggles both highlight objects from elfIndex. A value other than 1 or 2 turns both off and
    /// leaves the name text unchanged.
    /// </summary>
    private void elfSelect()
    {
        m_Ctrl.murielSelect.SetActive(elfIndex==1);
        m_Ctrl.darkSelect.SetActive(elfIndex==2);
        switch (elfIndex)
        {
            case 1:
                m_Ctrl.elfName.text = LanguageUtil.GetLanguageMsgByID(71131);
                break;
            case 2:
                m_Ctrl.elfName.text = LanguageUtil.GetLanguageMsgByID(71132);
                break;
        }
    }
}
