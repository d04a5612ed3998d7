/*
 * Provides the speed, play/pause and exit controls shown while watching a battle. The controls act
 * on the WatchBattle state taken from the StateMachine at init. For an online watch, the speed and
 * play buttons are hidden, so only exit remains. Exit sends the watch-end message when online and
 * then switches the state machine to Gaming. The speed icon is chosen from speedImgs using
 * WatchBattle.fastLevel, and the play icon follows the local isPlay flag, which starts true to
 * match the icon set in InitScreen.
 */
using UnityEngine.SceneManagement;

public class UIWatchBattleFuncScreenParam : ScreenParameter
{
    public bool isOnLine;
    public UIWatchBattleFuncScreenParam(bool online)
    {
        isOnLine = online;
    }
}


public class UIWatchBattleFuncScreen : SubScreenBase
{
    private UIWatchBattleFuncCtrl m_Ctrl;
    private UIWatchBattleFuncScreenParam m_Param;
    private WatchBattle watchBattle;
    private bool isPlay = true;
    /// <summary>
    /// Indexed by fastLevel minus 1, so fastLevel must be 1 to 3. For example, fastLevel 2 selects
    /// "lxbs_2".
    /// </summary>
    private string[] speedImgs = new string[3] { "lxbs_1", "lxbs_2", "lxbs_3" };


    public UIWatchBattleFuncScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIWatchBattleFuncCtrl;
        // Read without a null check in InitScreen and in the exit handler, so a
        // UIWatchBattleFuncScreenParam must be passed.
        m_Param = param as UIWatchBattleFuncScreenParam;
        // Null when the current state is not WatchBattle. The speed and play handlers and the
        // offline branch of InitScreen all dereference it.
        watchBattle = StateMachine.Instance.CurrentState as WatchBattle;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        m_Ctrl.btnSpeed.onClick.AddListener(OnClickBtnSpeed);
        m_Ctrl.btnPlay.onClick.AddListener(OnClickBtnPlay);
        m_Ctrl.btnExit.onClick.AddListener(
            () =>
            {
                // The end-watch message is sent only for an online watch. The state change happens
                // in both cases.
                if (m_Param.isOnLine)
                {
                    ClientSendProtocolMsg.SendBattleBattleWatchEnd(0);
                }
                StateMachine.Instance.ChangeState<Gaming>();
            }
            );
    }

    private void OnClickBtnSpeed()
    {
        // The level is read after PlayFast, so the icon shows the new speed.
        watchBattle.PlayFast();
        m_Ctrl.imgSpeed.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), speedImgs[watchBattle.fastLevel - 1]);
    }

    private void OnClickBtnPlay()
    {
        // Flipping first means a press while playing pauses and shows btn_93, and the next press
        // resumes and shows btn_94.
        isPlay = !isPlay;
        if (isPlay)
        {
            watchBattle.rePlay();
            m_Ctrl.imgPlay.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "btn_94");
        }
        else
        {
            watchBattle.Stop();
            m_Ctrl.imgPlay.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "btn_93");
        }
    }

    private void InitScreen()
    {
        // Online hides both playback buttons and skips setting their icons.
        GameObjectEx.SetActiveEx(m_Ctrl.btnPlay, !m_Param.isOnLine);
        GameObjectEx.SetActiveEx(m_Ctrl.btnSpeed, !m_Param.isOnLine);
        if (!m_Param.isOnLine)
        {
            m_Ctrl.imgPlay.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "btn_94");
            m_Ctrl.imgSpeed.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), speedImgs[watchBattle.fastLevel - 1]);
        }
    }
}
