/*
 * Fills one crit reward row from a rechargeCritInfo: the name always comes from the entry, while
 * the icon and reward text depend on its type.
 */
using SprotoType;
using TMPro;
using UnityEngine.UI;

public class UINewStonePayBaoJiItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtJiangLi;
    public Image imgTuBiao;
    public Button btn;
}

public class UINewStonePayBaoJiItemScreen : SubScreenBase
{
    private UINewStonePayBaoJiItemCtrl m_Ctrl;
    
    public UINewStonePayBaoJiItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayBaoJiItemCtrl;
    }

    public void Updata(rechargeCritInfo info)
    {
        m_Ctrl.txtName.text = info.name;
        // Type 1 shows currency icon 1 with the amount as "x" plus num, so num 500 gives "x500".
        // Any other type looks up itemId in the item config and shows that item's icon and name
        // instead of an amount.
        if (info.type == 1)
        {
            m_Ctrl.imgTuBiao.sprite = UITool.GetCurrencyImage(1);
            m_Ctrl.txtJiangLi.text = "x" + info.num;
        }
        else
        {
            var Item = Common.m_Configs.GetItemByID(info.itemId);
            // If the item is not in the config, the icon and reward text keep whatever they showed
            // before.
            if (Item != null)
            {
                m_Ctrl.imgTuBiao.sprite = UITool.GetItemSprite(Item.imageId); 
                m_Ctrl.txtJiangLi.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(Item.ID);
            }
        }
    }
}
