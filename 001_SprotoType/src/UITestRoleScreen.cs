/*
 * Drives a test screen for previewing wings on roles. Its buttons turn every test role through
 * eight directions, swap the ride pet, role and wing IDs, change the action, reset the tool, and
 * copy the current offsets to the clipboard. All state lives in the WingTool singleton; this
 * screen only reads its dictionaries and calls its methods. OnInit wires the buttons through
 * InitEvent before it asks WingTool to create the wing roles.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class UITestRoleScreen : ScreenBase
{
    UITestRoleCtrl m_Ctrl;
    UITestRoleScreenParameter m_Param;
    UIRoleNormalEvent uIRole;
    /// <summary>
    /// Direction index shared by all test roles. changeDir keeps it in the range 0 to 7.
    /// </summary>
    int m_dir =  0;

    public UITestRoleScreen(ScreenParameter parameter) : base("UITestRole", parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITestRoleCtrl;
        m_Param = param as UITestRoleScreenParameter;
        uIRole = m_Param.uIRole;
        InitEvent();

        SingletonTemplate<WingTool>.Instance.CreateWingRole();

        
    }

    /// <summary>
    /// Advances the direction by one and wraps after 7, so 7 becomes 0. It then writes the new
    /// value into every test role that has a non-null m_Role and calls ChangeDir on it. Entries
    /// whose m_Role is null are skipped and keep their old direction.
    /// </summary>
    void changeDir()
    {
        m_dir = m_dir + 1;
        if (m_dir>7)
        {
            m_dir = 0;
        }
        foreach (var item in SingletonTemplate<WingTool>.Instance.m_testWingRole)
        {
            if (item.Value.m_Role!=null)
            {
                item.Value.m_Role.roleAttr.dir = m_dir;
                item.Value.ChangeDir();

            }
        }
        
    }

    /// <summary>
    /// Builds one bracketed line and puts it on the system clipboard. The line holds the image ID
    /// (the ride pet image replaces it when above zero), the wing ID and the note field. After
    /// these come every non-zero offset from m_wingExraPos, tagged action 3, and from
    /// m_wingExraWalkPos, tagged action 4. Reading the role at key 30000000L throws if WingTool
    /// holds no such entry.
    /// </summary>
    void SetTXT()
    {
        StringBuilder sb = new StringBuilder();
        long imgid = SingletonTemplate<WingTool>.Instance.m_testWingRole[30000000L].m_Role.roleAttr.imageId;
        long wingid = SingletonTemplate<WingTool>.Instance.m_testWingRole[30000000L].m_Role.roleAttr.useWingId;
        if(SingletonTemplate<WingTool>.Instance.m_testWingRole[30000000L].m_Role.roleAttr.ridePetImage > 0)
        {
            imgid = SingletonTemplate<WingTool>.Instance.m_testWingRole[30000000L].m_Role.roleAttr.ridePetImage;
        }
        sb.Append("[图像号:" + imgid.ToString()+ " 翅膀ID:" +   wingid .ToString() +" 备注:"+ m_Ctrl.beizhupinput.text); 
        int _maxExrtaPos = SingletonTemplate<WingTool>.Instance.m_wingExraPos.Count;
        int _curExrtaPos = 1;
        foreach (var item in SingletonTemplate<WingTool>.Instance.m_wingExraPos)
        {
           long dir =  item.Key;  
           float xx =  item.Value.x;
           float yy = item.Value.y;
           // Offsets where both x and y are zero are left out. {0:N3} prints three decimals using
           // the current culture's separators.
           if (xx !=0 || yy!=0)
            {
                string x = string.Format("{0:N3}", item.Value.x);
                string y = string.Format("{0:N3}", item.Value.y);
                sb.Append(" action:" + 3.ToString() + " dir:" + dir.ToString() + " x:" + x + " y:" + y +"|" );
            }
        }
        foreach (var item in SingletonTemplate<WingTool>.Instance.m_wingExraWalkPos)
        {
            long dir = item.Key;  
           float xx =  item.Value.x;
           float yy = item.Value.y;
           if (xx !=0 || yy!=0)
            {
                string x = string.Format("{0:N3}", item.Value.x);
                string y = string.Format("{0:N3}", item.Value.y);
                // The trailing separator is dropped once the counter reaches the entry count of
                // m_wingExraPos, and the counter also advances past skipped zero entries. With 8
                // entries there, walk entries 1 to 7 end in "|" and the 8th onward do not.
                if (_curExrtaPos< _maxExrtaPos)
                {
                    sb.Append(" action:" + 4.ToString() + " dir:" + dir.ToString() + " x:" + x + " y:" + y +"|" );

                }
                else
                {
                    sb.Append(" action:" + 4.ToString() + " dir:" + dir.ToString() + " x:" + x + " y:" + y );
   
                }
            }
            _curExrtaPos ++;
        }


        // The closing bracket goes after all entries, and the text is written to the log as well
        // as copied.
        string _copyData = sb.ToString()+"]";
        Debug.Log(_copyData);
        GUIUtility.systemCopyBuffer = _copyData;

        UITool.ShowRollTipMsgBox("复制数据成功！请马上粘贴保存！", true);
    }

    /// <summary>
    /// Clearing every listener before adding means a repeated InitEvent leaves one handler per
    /// button instead of stacking duplicates.
    /// </summary>
    void InitEvent()
    {
        m_Ctrl.changeAction.onClick.RemoveAllListeners();
        m_Ctrl.btnLeft.onClick.RemoveAllListeners();
        m_Ctrl.writeData.onClick.RemoveAllListeners();
        m_Ctrl.btn1.onClick.RemoveAllListeners();
        m_Ctrl.btn2.onClick.RemoveAllListeners();
        m_Ctrl.changewing.onClick.RemoveAllListeners();
        m_Ctrl.reset.onClick.RemoveAllListeners();

        m_Ctrl.btnLeft.onClick.AddListener(() => { 
            changeDir();
        });
        m_Ctrl.writeData.onClick.AddListener(() => {

            SetTXT();
        });
        m_Ctrl.reset.onClick.AddListener(() => {

            reset();
        });
        m_Ctrl.changewing.onClick.AddListener(() => {

            changeWing();
        });
        m_Ctrl.changeAction.onClick.AddListener(() => { 
            changeAction();
        });

        m_Ctrl.btn1.onClick.AddListener(OnClick1);
        m_Ctrl.btn2.onClick.AddListener(OnClick2);
    }

    /// <summary>
    /// Asks for confirmation first. Only a Yes answer clears the note field and resets WingTool;
    /// any other answer leaves everything unchanged.
    /// </summary>
    void reset()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
            new UIConfirmMsgBoxScreenParam("确认重置吗？重置后数据清空", (rest)=>{
                if(rest == EResult.Yes){
                m_Ctrl.beizhupinput.text = "";
                SingletonTemplate<WingTool>.Instance.reset();
                }
            }, null, EBoxStyle.YesNo, true), true);
    }

    /// <summary>
    /// An empty field sends 0. Non-numeric text makes long.Parse throw a FormatException before
    /// ChangeRidePet is reached.
    /// </summary>
    void OnClick1()
    {
        long _id = 0;
        if(!string.IsNullOrEmpty(m_Ctrl.inputField1.text))
        {
            _id = long.Parse(m_Ctrl.inputField1.text);
        }
        SingletonTemplate<WingTool>.Instance.ChangeRidePet(_id);
    }
    /// <summary>
    /// An empty field sends 0. Non-numeric text makes long.Parse throw before ChangeRole is
    /// reached.
    /// </summary>
    void OnClick2()
    {
        long _id = 0;
        if(!string.IsNullOrEmpty(m_Ctrl.inputField2.text))
        {
            _id = long.Parse(m_Ctrl.inputField2.text);
        }
        SingletonTemplate<WingTool>.Instance.ChangeRole(_id);
    }

    /// <summary>
    /// Only a positive parsed ID reaches ChangeWing, so empty, zero or negative input is ignored.
    /// Non-numeric text throws in long.Parse.
    /// </summary>
    void changeWing()
    {
       if(!string.IsNullOrEmpty(m_Ctrl.inputField1wing.text))
        {
            long _id =  long.Parse(m_Ctrl.inputField1wing.text);
            if (_id>0)
            {
                    SingletonTemplate<WingTool>.Instance.ChangeWing(_id);

            }
        }
    }
    void changeAction()
    {
        SingletonTemplate<WingTool>.Instance.ChangeAction();
    }

}
