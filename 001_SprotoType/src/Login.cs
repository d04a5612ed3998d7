/*
 * Sets up the login state: it reloads local storage, switches to the login scene, loads config and
 * item data, and creates the atlas managers before marking the game as initialised. It then starts
 * the network login data. If no language has been stored, it opens the language picker.
 */
using UnityEngine;

public class Login : IState
{
    SocketDriver.E_ConnectState m_lastConnectState;
    public int GetStateId
    {
        get
        {
            return (int)SceneState.Login;
        }
    }
    public void OnEnter(StateEvent data)
    {
        Debug.Log("Login OnEnter");

        LocalStore.InitAll();

        // The thread stop flag is cleared so that network threads started from here can run.
        Common.m_ThreadStopFlag = false;

        SingletonTemplate<SceneSwitchMgr>.Instance.SwitchLogin();

        Common.InitConfigsData();

        Singleton<ItemLogic>.Instance.Init();

        SingletonTemplate<UIAtlasManager>.CreateInstance();
        SingletonTemplate<ItemAtlasManager>.CreateInstance();
        SingletonTemplate<NpcAtlasManager>.CreateInstance();
        SingletonTemplate<MapAtlasManager>.CreateInstance();

        // Set only after configs, items and atlas managers are ready.
        Common.Init = true;

        SingletonTemplate<NetDataManager>.Instance.OnLogin();

        // An empty or missing stored language means the player has never chosen one.
        if (string.IsNullOrEmpty(LocalStore.GetStringValue(LocalName.Language)))
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectLanguageScreen>();
        }

        SingletonTemplate<TaskLoader>.DestroyInstance();
    }

    public void OnExecute(StateEvent data)
    {
    }
    public void OnExit(StateEvent data)
    {
    }
}
