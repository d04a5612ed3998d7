/*
 * Holds the prefab widgets of the pet viewing screen and the parameter that carries the player's
 * role and a pet into it. UIMMSeeScreen reads both once the screen has loaded.
 */
using UnityEngine;
using Object = UnityEngine.Object;

public class UIMMSeeCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public Transform trans;
    /// <summary>
    /// 主角播放形象
    /// </summary>
    public UnityEngine.UI.RawImage rawMM;
    public UnityEngine.UI.RawImage rawRole;
    public TMPro.TextMeshProUGUI txtName;
    public Transform transMM;
    public Transform transRole;
    public TMPro.TextMeshProUGUI txtMM;
    public TMPro.TextMeshProUGUI txtRole;
    public UnityEngine.UI.Button btn;
    public UIImgHuanPi huanPi;
}
public class UIMMSeeScreenParameter : ScreenParameter
{
    public Role role;
    /// <summary>
    /// 兽灵(拥有切换时需要展示的数据)
    /// </summary>
    public SprotoType.PetInfo Pet;
    /// <summary>
    /// Stores both references as given. Nothing here checks them for null.
    /// </summary>
    public UIMMSeeScreenParameter(Role _role, SprotoType.PetInfo _Pet)
    {
        role = _role;
        Pet = _Pet;
    }
}
