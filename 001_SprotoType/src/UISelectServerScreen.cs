/*
 * Declares the server-selection screen and its control holder, which has an object, a button and
 * three toggles. ServerInfo holds a private name and ip. The screen itself only runs base
 * initialisation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class UISelectServerCtrl : UICtrlBase
{
    public GameObject Obj;
    public Button btn;
    public Toggle tog1;
    public Toggle tog2;
    public Toggle tog3;
}

public class ServerInfo
{
    private string name;

    private string ip;


}
/// <summary>
/// 服务器选择界面
/// </summary>
public class UISelectServerScreen : ScreenBase
{
    private UISelectServerCtrl m_Ctrl;
    private Dictionary<int, string> serverList = new Dictionary<int, string>();
    public UISelectServerScreen(ScreenParameter parameter) : base("UISelectServer", parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    private void OnValueChanged(int index)
    {

    }




}
