/*
 * Result popup: the parameter's index picks which image shows and which sound plays. Closing stops
 * that sound and broadcasts the same index on the OnLuckeyNext event.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using DG.Tweening;

/// <summary>
/// 抽奖结果
/// </summary>
public class UILotteryResultScreen : ScreenBase
{
    private UILotteryResultCtrl m_Ctrl;
    private UILotteryResultScreenParameter m_Param;
    private int soundId;

    public UILotteryResultScreen(ScreenParameter parameter) : base("UILotteryResult", parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryResultCtrl;
        m_Param = param as UILotteryResultScreenParameter;


        m_Ctrl.ok.sprite = UITool.GetLotterySprite("img_yazhongle");
        m_Ctrl.no.sprite = UITool.GetLotterySprite("img_meiyazhong");

        m_Ctrl.btn.gameObject.GetComponent<Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        // Index 1 shows only ok, index 2 shows only no, and any other value shows neither.
        m_Ctrl.ok.SetActiveEx(m_Param.index == 1);
        m_Ctrl.no.SetActiveEx(m_Param.index == 2);

        RegisterScreenClose(m_Ctrl.btn);

        //声音
        if (m_Param.index == 1)
        {
            // For an index other than 1 or 2, no sound plays and soundId keeps its default of 0,
            // which OnClose still passes to StopUISound.
            soundId = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("509"), false);
        }
        else if (m_Param.index == 2)
        {
            soundId = SingletonMono<GameMusicMgr>.Instance.PlayUISound(SingletonTemplate<SoundBgmManager>.Instance.GetLotterySound("510"), false);
        }

        



    }
    /// <summary>
    /// Overridden with an empty body, so a mask click runs nothing here and the registered button
    /// closes the popup.
    /// </summary>
    protected override void OnClickMask()
    {

    }

    protected override void OnClose()
    {
        base.OnClose();
        SingletonMono<GameMusicMgr>.Instance.StopUISound(soundId);
        EventManager.OnLuckeyNext.BroadcastMessage(m_Param.index);
    }
}
