using TMPro;
using UnityEngine.UI;

/// <summary>
/// Left panel of the role window: the role's model, name and level.
/// </summary>
public class UIRoleShowLeftCtrl : UISubCtrlBase
{
    public RawImage raw;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLv;
}
