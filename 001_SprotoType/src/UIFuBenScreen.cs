/*
 * Shows a dungeon entry popup driven by config. The parameter id selects a dungeon definition
 * whose localized title, description, party size, level text and notes fill the screen. Its reward
 * entries are grouped by floor into a reusable layout with one UIFuBenItemScreen row per floor.
 * After load it reskins fixed image slots from atlas bundles, on close it recycles the challenge
 * atlas bundle, and the action button sends an NPC interaction using the dungeon's configured NPC
 * and script.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using SprotoType;
public class UIFuBenCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI txtTitlle;
    public TextMeshProUGUI txtMonster;
    public TextMeshProUGUI txtRen;
    public TextMeshProUGUI txtLevel;
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI txtTips;
    public Button btn;
    public UIImgHuanPi huanPi;
}

public class UIFuBenScreenParameter : ScreenParameter
{
    /// <summary>
    /// Dungeon config id looked up in InitScreen.
    /// </summary>
    public long id;
    public UIFuBenScreenParameter(long _id)
    {
        id = _id;
    }
}

public class UIFuBenScreen : ScreenBase
{
    private UIFuBenCtrl m_Ctrl;
    private UIFuBenScreenParameter m_Param;

    /// <summary>
    /// Dungeon definition for the parameter id. It is null when the config has no such entry, which
    /// leaves the texts unchanged and the button inert.
    /// </summary>
    MowangFubenDefine mowang;

    /// <summary>
    /// Reward entries grouped by floor number; filled once in InitScreen and read by OnUpdate.
    /// </summary>
    Dictionary<int, List<mowangFubenInfo>> infos = new Dictionary<int, List<mowangFubenInfo>>();


    public UIFuBenScreen(ScreenParameter parameter) : base("UIFuBen", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is assigned here and used by InitEvent and InitScreen, so those depend on the
        // load having completed first.
        m_Ctrl = ctrl as UIFuBenCtrl;
        HuanPi();
    }

    /// <summary>
    /// Each listed slot of the reskin component gets a sprite by bundle and name; slots not listed
    /// keep their prefab sprite.
    /// </summary>
    void HuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_diban"
            );
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3"
            );
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_texing"
            );
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_texing"
            );
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_diban2"
            );
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_biaoti"
            );
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_biaoti"
            );
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_jiangli"
            );
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_kong"
            );
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian"
            );
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_fanye-jiantou"
            );
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_fanye-jiantou"
            );
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"), "bg_challenge_biaoti"
            );
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131"
            );
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou23"
            );
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou23"
            );
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIFuBenScreenParameter;

        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        // Ties the close button to the base screen's close handling.
        RegisterScreenClose(m_Ctrl.btnClose);


        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (mowang != null)
            {
                // The NPC id and the script id both come from the dungeon's actionNpc config.
                NpcInteractArgInfo info = new NpcInteractArgInfo();
                info.scriptId = mowang.actionNpc.npcScId;
                ClientSendProtocolMsg.SendNpcInteract(mowang.actionNpc.npcId, info);
            }
        });
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFuBenItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;

        mowang = Common.m_Configs.GetMowangFubenByID(m_Param.id);
        if (mowang != null)
        {
            // A stored language of tcn selects the Tn text fields; any other value uses the Cn
            // fields.
            string language = LocalStore.GetStringValue(LocalName.Language);
            m_Ctrl.txtTitlle.text = (language == "tcn" ? mowang.nameTn : mowang.nameCn);
            m_Ctrl.txtMonster.text = (language == "tcn" ? mowang.InfoTn : mowang.InfoCn);
            m_Ctrl.txtRen.text = mowang.condiction.roleNum.ToString();
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(70448, mowang.condiction.trans, mowang.condiction.level);
            // Entries sharing a floor go into one list in config order, and each list feeds one
            // row.
            foreach (var item in mowang.rewardInfo)
            {
                if (infos.ContainsKey(item.floor))
                {
                    infos[item.floor].Add(item);
                }
                else
                {
                    infos[item.floor] = new List<mowangFubenInfo> { item };
                }
            }
            m_Ctrl.txtTips.text = (language == "tcn" ? mowang.ShuoMingTn : mowang.ShuoMingCn);
        }

        // One cell per distinct floor; with no config the count is 0.
        m_Ctrl.reuseLayout.cellCount = infos.Count;
    }

    void OnUpdate(SubScreenBase subScreen, int index)
    {
        UIFuBenItemScreen item = subScreen as UIFuBenItemScreen;
        // Cell index n shows floor n + 1, so floors must be numbered from 1 without gaps. For
        // example, floors 1 and 3 give two cells, and cell 1 finds no floor 2 and is left
        // unchanged.
        if (infos.ContainsKey(index + 1))
            item.Updata(infos[index + 1]);
    }

    protected override void OnClose()
    {
        // Only the challenge bundle loaded in HuanPi is recycled here.
        base.OnClose();
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_challenge"));
    }
}
