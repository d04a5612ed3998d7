/*
 * Runs an NPC answer dialog. The parameter names the task and NPC, and the answer config is
 * fetched by task ID. Its options are shown in shuffled order, one sub-screen each. Clicking an
 * option broadcasts its display slot, which OnSelectItem stores while updating every marker. OK
 * maps the slot back through indexs to the config entry, sends the chosen result with the NPC
 * interaction and closes. Closing releases the answer sprite bundle.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

public class UINPCAnswerScreenParameter : ScreenParameter
{
    public long taskId;
    public long npcId;
    public NpcInteractArgInfo argInfo;

    public UINPCAnswerScreenParameter(long _taskId, long _npcId, NpcInteractArgInfo _argInfo)
    {
        taskId = _taskId;
        npcId = _npcId;
        argInfo = _argInfo;
    }
}

public class UINPCAnswerScreen : ScreenBase
{
    UINPCAnswerCtrl m_Ctrl;
    UINPCAnswerScreenParameter m_Param;

    /// <summary>
    /// Answer config for the current task; set in InitScreen and read again in OnClickOk.
    /// </summary>
    private AnswerDefine answerDef;

    /// <summary>
    /// Display order of config positions: display slot i shows answerInfo[indexs[i]].
    /// </summary>
    private List<int> indexs;
    List<UINPCAnswerItemScreen> uINPCs = new List<UINPCAnswerItemScreen>();
    /// <summary>
    /// Display slot of the chosen option; -1 while nothing is chosen.
    /// </summary>
    int index = -1;

    public UINPCAnswerScreen(ScreenParameter parameter) 
        : base("UINPCAnswer", parameter) 
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINPCAnswerCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcanswer"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcanswer"), "renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcanswer"), "renwutu3");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UINPCAnswerScreenParameter;

        // The template stays hidden; only the clones made in InitScreen appear.
        m_Ctrl.itemCtrl.SetActiveEx(false);
        InitEvent();
        InitScreen();
    }

    void InitScreen()
    {
        // The answer config is keyed by the parameter's taskId cast to int, and the same ID is
        // sent back as answerId.
        answerDef = Common.m_Configs.GetAnswerByID((int)m_Param.taskId);
        m_Ctrl._name.text = string.Format(LanguageUtil.GetLanguageMsgByID(answerDef.title, 0, "whitewhite", 0));

        indexs = new List<int>();
        for (int i = 0; i < answerDef.answerInfo.Count; i++)
        {
            indexs.Add(i);
        }
        // The order comes from Common.RandomSortList. For three answers it might return [2,0,1],
        // so slot A shows config entry 2.
        indexs = Common.RandomSortList<int>(indexs);

        uINPCs.Clear();
        for (int i = 0; i < answerDef.answerInfo.Count; i++)
        {
            UINPCAnswerItemCtrl itemCtrl = Object.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.parent);
            itemCtrl.SetActiveEx(true);
            UINPCAnswerItemScreen itemScr = CreateSubScreen<UINPCAnswerItemScreen>(itemCtrl);
            itemScr.UpdateScreen(answerDef.answerInfo[indexs[i]], i);
            uINPCs.Add(itemScr);
        }
    }
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btn.onClick.AddListener(OnClickOk);
        RegisterFEvent(EventManager.OnSelectItem.Register(OnSelectItem));
    }

    /// <summary>
    /// Only id is used, as the display slot; the second argument is not read.
    /// </summary>
    void OnSelectItem(long id, long index)
    {
        this.index = (int)id;
        foreach (var item in uINPCs)
        {
            item.SetSelect((int)id);
        }
    }

    void OnClickOk()
    {
        // With no option chosen yet, a tip is shown and the dialog stays open.
        if (index < 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(20000000402), true);
            return;
        }

        NpcInteractArgInfo info = new NpcInteractArgInfo();
        info.scriptId = m_Param.argInfo.scriptId;
        info.taskId = m_Param.argInfo.taskId;
        info.answerId = m_Param.taskId;
        // result takes the image ID when present, otherwise the text ID; with neither above zero
        // it keeps its default. For example, slot 1 with indexs [2,0,1] reads answerInfo[0].
        if (answerDef.answerInfo[indexs[index]].img > 0)
        {
            info.result = answerDef.answerInfo[indexs[index]].img;
        }else if (answerDef.answerInfo[indexs[index]].txt > 0)
        {
            info.result = answerDef.answerInfo[indexs[index]].txt;
        }

        ClientSendProtocolMsg.SendNpcInteract(m_Param.npcId, info);
        CloseSelf();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the bundle that OnHuanPi loaded images 3, 5 and 6 from; the public bundles are
        // left loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcanswer"));
    }
}
