/*
 * Drives a progress screen that logs in several roles at once. OnInit starts the one-key login
 * coroutine for every id in the parameter, and each OnRoleLoginOk event counts one success. When
 * the count reaches the number of ids, the chosen role becomes Role.curLoginRid, the state machine
 * switches to SwitchRole and the screen closes. The button cancels by stopping the coroutine,
 * logging out when isLogin is set, and closing. Listeners added in OnLoadSuccessed are removed in
 * OnClose, and a kick or replace event also closes the screen.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class UIOneKeyLoginScreen : ScreenBase
{
    private UIOneKeyLoginCtrl m_Ctrl;
    private UIOneKeyLoginScreenParam m_Param; 
    /// <summary>
    /// Counts the OnRoleLoginOk events received since this screen was created. curRid holds the
    /// first logged-in role when isLogin is set.
    /// </summary>
    private int count = 0;
    private long curRid = 0;
    Coroutine coroutine;
    Scheduler checkScheduler;
    float m_checkTime;
    public UIOneKeyLoginScreen(ScreenParameter parameter) : base("UIOneKeyLogin", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIOneKeyLoginCtrl;
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_quanquan");

        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "loginjiazai");

        Data.UiManagerDefine configdata = Common.m_Configs.GetUiManagerByID("UILoading");
        if (configdata != null && configdata.rankStringList.Count > 0)
        {
            // Next's upper bound is exclusive, so for 3 entries it returns 1 to 3 and the index
            // runs from 0 to 2.
            int index = new System.Random().Next(1, configdata.rankStringList.Count + 1) - 1;
            m_Ctrl.bgimg.sprite = SingletonTemplate<MapBgAtlasManager>.Instance.GetMapBgSprite(configdata.rankStringList[index]);
        }
        string logoIconAbName = Common.m_Configs.GetUiManagerByID("UIVersionName").abname;

        if (m_Ctrl.logo != null)
        {
            m_Ctrl.logo.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_jinglingwang_logo");
            m_Ctrl.logo.SetActiveEx(true);
        }
        EventManager.OnRoleLoginOk.AddEventListener(OnRoleLoginOk);
        EventManager.OnSystemKickConnect.AddEventListener(OnSystemKickConnect);
        EventManager.OnREPLACE.AddEventListener(OnSystemKickConnect);
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIOneKeyLoginScreenParam;
        curRid = 0;
        m_Ctrl.btn.onClick.AddListener(() =>
         {
             if (coroutine != null)
             {
                 SingletonMono<CoroutineMgr>.Instance.StopCoroutine(coroutine);
             }
             Debug.Log("m_Param.isLogin:" + m_Param.isLogin);
             if (m_Param.isLogin)
             {
                 logOut();
             }
             CloseSelf();
         });
        for (int i = 0; i < m_Param.ridList.Count; i++)
        {
            Debug.Log("需要登录：" + m_Param.ridList[i]);
        }
        // The two callbacks passed to the login coroutine do nothing; progress is tracked only
        // through OnRoleLoginOk.
        coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.UI, SingletonTemplate<AccountNetManager>.Instance.SendOneKeyRoleLoginGame(
            m_Param.ridList, (long rid) => {
                return;
              }, (bool bb) => {
                  return;
              }));
    }
    private void OnSystemKickConnect()
    {
        CloseSelf();
    }
    private void logOut()
    {

        Debug.Log("StateMachine.Instance.CurrentState:" + SingletonTemplate<StateMachine>.Instance.CurrentState);
        // Only logs out from the Login or LoginOut states. In any other state the button just
        // closes the screen.
        if (SingletonTemplate<StateMachine>.Instance.CurrentState is LoginOut || SingletonTemplate<StateMachine>.Instance.CurrentState is Login)
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<NewLoginScreen>();
            SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true));
            Debug.Log("aaaaaaaa");
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnRoleLoginOk.RemoveListener(OnRoleLoginOk);
        EventManager.OnSystemKickConnect.RemoveListener(OnSystemKickConnect);
        EventManager.OnREPLACE.RemoveListener(OnSystemKickConnect);
        if (coroutine != null)
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(coroutine);
        }
        // Removes the cancel listener that OnInit added.
        m_Ctrl.btn.onClick.RemoveAllListeners();
    }
    private void OnCheckRole()
    {
    }
    private void OnRoleLoginOk(long rid)
    {
        count++;
        Debug.Log("OnRoleLoginOk count :" + count + " ridList.Count:" + m_Param.ridList.Count+" rid:"+rid);
        Role.hadLoginRid[rid] = true;
        m_Ctrl.txt.text = LanguageUtil.GetLanguageMsgByID(71075)+ rid.ToString();
        // Example with ids [11, 22] and isLogin set: 11 arrives first and is kept, so when 22
        // completes the count, 11 becomes the current role. Without isLogin, curRid stays 0 and
        // the role that reported last, 22, is used.
        if (count == 1&& m_Param.isLogin)
        {
            curRid = rid;
        }
        if (count >= m_Param.ridList.Count)
        {
            if (curRid > 0)
            {
                Role.curLoginRid = curRid;
            }
            else
            {
                Role.curLoginRid = rid;
            }
            SingletonTemplate<StateMachine>.Instance.ChangeState<SwitchRole>(new SwitchRoleData(SingletonTemplate<StateMachine>.Instance.CurrentState, Role.curLoginRid));
            CloseSelf();
        }
    }
}
