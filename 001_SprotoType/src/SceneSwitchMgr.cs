/*
 * Drives scene changes between the login and game scenes. Each switch runs LoadSceneAsync on
 * CoroutineMgr and, once loading completes, moves StateMachine to the matching state. Entering the
 * game first closes the listed UI groups and shows the loading screen. Returning to login closes
 * the loading screen after the state change. OnSwitched releases GoManager and destroys pooled
 * GameObjects.
 */
using System;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class SceneSwitchMgr : SingletonTemplate<SceneSwitchMgr>
{
    private Scheduler m_Scheduler;

    public void SwitchGame()
    {
        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Battle,
                                                        EUIType.Game,
                                                        EUIType.Login,
                                                        EUIType.Resident,
                                                        EUIType.System);

        loginGame();
    }

    private void loginGame()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UILoadingScreen>(null, false);
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(LoadSceneAsync(2, (v) =>
        {
            //跳转到加载状态
            SingletonTemplate<StateMachine>.Instance.ChangeState<LoginGame>();
        }));
    }


    public IEnumerator LoadSceneAsync(int sceneIndex, Action<int> complate)
    {

        //不加协程等待 加载页面没有显示出来,直接加载下一个场景
        yield return WaitForSecondsCache.GetWaitForSeconds(0.1f);
        // If the target scene is already active, the callback runs at once and nothing is
        // reloaded.
        if (SceneManager.GetActiveScene().buildIndex == sceneIndex)
        {
            complate?.Invoke(sceneIndex);
            yield break;
        }
        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(sceneIndex);
        while (!(asyncOperation.isDone) && asyncOperation.progress < 1f)
        {
            if (asyncOperation.progress > 0.9)
            {
                asyncOperation.allowSceneActivation = true;
            }

            yield return null;
        }
        // The callback runs only when the load finished; otherwise it is skipped.
        if (asyncOperation.isDone && asyncOperation.progress > 0.9)
        {
            complate?.Invoke(sceneIndex);
        }
    }

    public void SwitchLogin()
    {
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(LoadSceneAsync(1, (v) =>
        {
            SingletonTemplate<StateMachine>.Instance.ChangeState<Login>();
            SingletonMono<GameUIManager>.Instance.CloseUI<UILoadingScreen>();
        }));
    }

    public void SwitchCreateNewRole()
    {

    }

    /// <summary>
    /// Its parameters match SceneManager.sceneLoaded, so it can be subscribed there.
    /// </summary>
    public void OnSwitched(Scene screen, LoadSceneMode mode)
    {
        //释放
        Singleton<GoManager>.Instance.Release();
        SingletonMono<PoolManager>.Instance.ClearGoPool();
    }
}
