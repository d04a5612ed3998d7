/*
 * Holds the prefab references and open parameters for a popup showing another role's information.
 * UIRoleInfoScreenParam copies selected fields of a RoleAttr into a new NewRoleInfo, together with
 * a screen position and a PK flag.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRoleInfoCtrl : UICtrlBase
{
    public Transform root;
	public Image imgIcon;
    public TextMeshProUGUI txtName;
	public TextMeshProUGUI txtLv;
    public TextMeshProUGUI txtID;
    public TextMeshProUGUI txtDetail;
    public Button btnMsg;
    public Button btnJion;
    public Button btnInvite;
    public Button btnTrading;
	public Button btnPk;
    public Button btnFriend;
	public Button btnBlacklist;
	public Button btnWatch;
	public Button btnGuild;
	public TextMeshProUGUI txtBlack;
	public Image imghead;
	public TextMeshProUGUI txtAllName;
    public UIImgHuanPi huanPi;
}

public class UIRoleInfoScreenParam : ScreenParameter
{
	public NewRoleInfo role = new NewRoleInfo();
	public Vector3 pos;
	public bool isPK;

    /// <summary>
    /// If omitted, pos defaults to Vector3.zero and isPK defaults to true.
    /// </summary>
    public UIRoleInfoScreenParam(RoleAttr _role,Vector3 _pos=default,bool _isPK = true)
    {
        role.rid = _role.rid;
        role.teamIndex = _role.teamIndex;
        role.status = _role.status;
        role.headId = _role.headId;
        role.name = _role.name;
        role.trans = _role.trans;
        role.level = _role.level;
        role.guildName= _role.guildName;

        pos = _pos;
        isPK = _isPK;
    }
}
