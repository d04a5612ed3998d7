/*
 * A ranking row below the top three. It shows the rank number and the name, and appends the price
 * for accounts listed in the configured gmCdkey list.
 */
using TMPro;
using UnityEngine;

public class UIBillboardCongZhiDownTopCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTop;
    public TextMeshProUGUI txtName;
}

public class UIBillboardCongZhiDownTopScreen : SubScreenBase
{
    private UIBillboardCongZhiDownTopCtrl m_Ctrl;
    public UIBillboardCongZhiDownTopScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardCongZhiDownTopCtrl;
    }

    public void Updata(string str,int index,long price)
    {
        // The rank is index + 4 because the first three entries are shown elsewhere. For example,
        // index 0 shows 4.
        this.m_Ctrl.txtTop.text = (index + 4).ToString();
        this.m_Ctrl.txtName.text = str;
        if (Common.m_Configs.GetConfig().gmCdkey.Contains(Role.account))
        {
            this.m_Ctrl.txtName.text = $"{this.m_Ctrl.txtName.text}({price})";
        }
    }
}
