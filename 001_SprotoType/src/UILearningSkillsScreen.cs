/*
 * Drives a screen where a pet learns skills offered by one fixed NPC config. InitScreen fills a
 * reusable list from that NPC's npcArgs. A picked entry arrives through the
 * OnClickLearningSkillItem event, which stores it in arg and shows its cost, currency icon, skill
 * view and description. The learn button checks the pet's image requirement and the role's
 * currency, asks for confirmation, then sends the study request. OnInit uses m_Ctrl, which
 * OnLoadSuccessed assigns, so OnLoadSuccessed must run first.
 */
using Data;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UILearningSkillsScreen : ScreenBase
{
    private UILearningSkillsCtrl m_Ctrl;
    private UILearningSkillsScreenParameter m_Param;
    /// <summary>
    /// NPC config id whose npcArgs list the learnable skills; it is also sent with the study
    /// request.
    /// </summary>
    private const int npcid = 2794;
    List<npcArgs> npcArgs;
    /// <summary>
    /// Entry last reported by OnClickLearningSkillItem; the learn button reads its skill id, level,
    /// requirement and cost from here.
    /// </summary>
    private npcArgs arg;
    private RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;
    public UILearningSkillsScreen(ScreenParameter parameter) : base("UILearningSkills", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILearningSkillsCtrl;
        OnHuanPi();

    }

    /// <summary>
    /// Assigns sprites to skin slots by fixed index, so the order of huanPi.images in the prefab
    /// must match these 14 slots, 0 to 13.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_sy_infor2_floor");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");

        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_tongyong_erji");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UILearningSkillsScreenParameter;
        InitScreen();
        InitEvent();
    }

    private void InitEvent()
    {
        // 注册关闭界面事件传递窗口类型
        RegisterScreenClose(m_Ctrl.btnClose);

        // Pairs with the RemoveListener call in OnClose.
        EventManager.OnClickLearningSkillItem.AddEventListener(OnClickLearningSkillItem);

        // 学习技能
        m_Ctrl.btnLearn.onClick.AddListener(() =>
        {
            // Only a positive petIndex goes on; for 0 or below the click does nothing.
            if (m_Param.petIndex > 0)
            {
                var monsterCfg = Common.m_Configs.GetMonsterByID((int)m_Param.role.petInfos[m_Param.petIndex].petId);
                // Battle skill configs are keyed by skillId * 1000 + skillLevel, e.g. skill 12 at
                // level 3 gives key 12003.
                var skillcfg = Common.m_Configs.GetSkillBattleByID(arg.skillId * 1000 + arg.skillLevel);

                // A skillRequire of 0 or less lets any pet learn the skill; otherwise the pet's
                // monster imageId must equal it, or a tip is shown and nothing is sent.
                if (arg.skillRequire > 0)
                {
                    if (monsterCfg.imageId != arg.skillRequire)
                    {
                        UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000191), SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterCfg.ID), SingletonTemplate<DataManager>.Instance.GetSkillName(skillcfg)), true);
                        return;
                    }
                }

                // skillCostType is cast to RewardType and checked against skillCost for this
                // role's rid; if the role is short, a tip shows and the flow stops.
                if (!m_RoleLogic.CheckCurrencyEnough((RewardType)arg.skillCostType, arg.skillCost, m_Param.role.roleAttr.rid))
                {
                    UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(10000193), SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterCfg.ID), SingletonTemplate<DataManager>.Instance.GetSkillName(skillcfg)), true);
                    return;
                }
                string name = m_Param.role.petInfos[m_Param.petIndex].name;
                // A pet with no custom name falls back to its configured monster name in the
                // confirm text.
                if (string.IsNullOrEmpty(name))
                {
                    name = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterCfg.ID);
                }
                string msg = string.Format(LanguageUtil.GetLanguageMsgByID(10000194), name, SingletonTemplate<DataManager>.Instance.GetSkillName(skillcfg));
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, (result) =>
                {
                    if(result == EResult.Yes)
                    {
                        // Sent only after a Yes answer, and the screen then closes itself; any
                        // other answer leaves it open with nothing sent.
                        ClientSendProtocolMsg.SendNewPetStudySkill(m_Param.petIndex, arg.skillId, arg.skillLevel, npcid, m_Param.role.roleAttr.rid);
                        CloseSelf();
                    }
                }));
            }

        });
    }


    private void InitScreen()
    {
        // Every list row comes from this one NPC config: cellCount equals npcArgs.Count and row
        // index i shows npcArgs[i].
        Data.NpcDefine cfg = Common.m_Configs.GetNpcByID(npcid);
        npcArgs = cfg.npcArgs;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILearningSkillsItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = npcArgs.Count;
        m_Ctrl.reuseLayout.onSelectCell += OnSelectItem;
        // SelectCell is a coroutine, so it is started on the ctrl's MonoBehaviour to select row 0.
        m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0));
    }

    /// <summary>
    /// Builds a new UICommonSkillScreen on each pick. Looks up the description with the same
    /// skillId * 1000 + skillLevel key the learn button uses.
    /// </summary>
    private void OnClickLearningSkillItem(npcArgs _arg)
    {
        arg = _arg;
        //奖励图片
        m_Ctrl.img.sprite = UITool.GetCurrencyImage(arg.skillCostType);
        //技能icon
        Data.SkillDefine skillCfg = Common.m_Configs.GetSkillByID(arg.skillId);
        UICommonSkillScreen commonSkillScreen = new UICommonSkillScreen(m_Ctrl.commonSkillCtrl, new UICommonSkillScreenParameter(skillCfg, arg.skillLevel, false));
        commonSkillScreen.Init();
        m_Ctrl.price.text = _arg.skillCost.ToString();
        Data.SkillBattleDefine battleSkillCfg = Common.m_Configs.GetSkillBattleByID(arg.skillId * 1000 + arg.skillLevel);
        m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetSkillDes(battleSkillCfg);
    }

    /// <summary>
    /// Hands the selection to the row's own OnClick.
    /// </summary>
    private void OnSelectItem(SubScreenBase screenBase)
    {
        (screenBase as UILearningSkillsItemScreen).OnClick();
    }

    /// <summary>
    /// Fills a recycled row with the npcArgs entry at its index.
    /// </summary>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UILearningSkillsItemScreen).Updata(npcArgs[index]);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the event listener added in InitEvent so the closed screen no longer reacts to
        // item picks.
        EventManager.OnClickLearningSkillItem.RemoveListener(OnClickLearningSkillItem);
    }
}
