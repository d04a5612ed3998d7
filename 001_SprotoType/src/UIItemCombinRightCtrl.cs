/// <summary>
/// Groups the right-hand panel's sub-controllers as public fields, item info, refinery, pet panel
/// and pet lists, for screens to reach; it has no logic of its own.
/// </summary>
public class UIItemCombinRightCtrl : UISubCtrlBase
{
    public UIItemCombinRightItemInfoCtrlCtrl rightItemInfoCtrlCtrl;

    public UIItemCombinRightItemInfoCtrl rightItemInfoCtrl;

    public UIItemCombinRightItemRefineryCtrl rightItemRefineryCtrl;

    public UIItemCombinRightItemPetPanelCtrl rightItemPetPanelCtrl;

    public UIItemCombinRightDownItemPetCtrl rightDownitemPetCtrl;

    public UIItemCombinRightRightItemPetCtrl rightRightItemPetItemCtrl;

    public UIItemCombinRightRightPetCtrl rightRightPetCtrl;

    public ItemRightInfoCtrl itemRightInfoCtrl;
}
