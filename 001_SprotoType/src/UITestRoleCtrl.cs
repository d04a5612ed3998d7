/*
 * Holds the close, left and edit buttons and the TMP input fields of a role test panel. All fields
 * are public, are presumably set from outside, and carry no logic here.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Spine.Unity;

public class UITestRoleCtrl : UICtrlBase
{
    public Button btnClose;

    //左向按钮
    public Button btnLeft;

    //修改roleTypeId
    public Button writeData;

    //输入框1
    public TMP_InputField inputField1;

    //修改roleUnitIdbtn
    public Button btn1;

    //输入框2
    public TMP_InputField inputField2;

    //修改roleCharacterId
    public Button btn2;

    //清空选项
    public Button reset;

    //输入框2
    public TMP_InputField inputField1wing;

    public Button changewing;

    public Button changeAction;

    //输入备注
    public TMP_InputField beizhupinput;
}
