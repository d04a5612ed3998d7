/*
 * Lists the player's buffs as icon cells cloned from a template. UpdateBuffInfo clears the content
 * container and adds one cell per entry in the Role singleton's buff collection. It then appends a
 * manor experience cell and a weekend experience cell when their helpers allow. It runs once on
 * init and again on each routed Role_RoleInfo request, rebuilding the list from scratch every
 * time.
 */
using DG.Tweening;
using UnityEngine;

public class UIBuffScreen : ScreenBase
{
    UIBuffCtrl m_Ctrl;
    Role role;

    public UIBuffScreen(ScreenParameter parameter) : base("UIBuff", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBuffCtrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibuff"), "img_buff");
    }

    protected override void OnInit()
    {
        base.OnInit();

        UpdateBuffInfo();
        // Removing the handler before adding it prevents the same handler from being registered a
        // second time.
        MessageRoute.UnReg(typeof(SprotoType.Role_RoleInfo.request), RoleInfoResponse);
        MessageRoute.Reg(typeof(SprotoType.Role_RoleInfo.request), RoleInfoResponse);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=> {
            // role was set by UpdateBuffInfo just above; with no buffs the click does nothing.
            if(role.roleAttr.HasNewRolebuffs)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIBuffInfoScreen>();
            }
        });
    }
    void UpdateBuffInfo()
    {
        // Clearing existing children first lets RoleInfoResponse rebuild without leaving duplicate
        // cells.
        GameObjectEx.DelChildren(m_Ctrl.content);
        role = Singleton<Role>.Instance;
        if (role.roleAttr.HasNewRolebuffs)
        {
            foreach (var item in role.roleAttr.newRolebuffs)
            {
                // Each cell is cloned under content and reset to unit scale and zero anchored
                // position.
                UIBuffItemCtrl go = GameObject.Instantiate(m_Ctrl.buff, m_Ctrl.content);
                go.transform.localScale = Vector3.one;
                go.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                UIBuffItemScreen screen = new UIBuffItemScreen(go, null);
                // Init is called before Updata, which reads the cell's controller.
                screen.Init();
                screen.Updata(item.Value);
                GameObjectEx.SetActiveEx(go, true);
            }
        }


        // Synthetic cells always come after the Role's own buffs, with the manor cell before the
        // weekend cell.
        CheckAndShowManorExpBuff();


        CheckAndShowWeekendExpBuff();
    }


    /// <summary>
    /// Does nothing unless ManorExpBuffHelper allows it; otherwise builds one more cell the same
    /// way as the loop, fed by a buff record and manor id from the helper.
    /// </summary>
    void CheckAndShowManorExpBuff()
    {
        if (!ManorExpBuffHelper.ShouldShowManorExpBuff())
        {
            return;
        }


        UIBuffItemCtrl buffCtrl = GameObject.Instantiate(m_Ctrl.buff, m_Ctrl.content);
        buffCtrl.transform.localScale = Vector3.one;
        buffCtrl.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        UIBuffItemScreen buffScreen = new UIBuffItemScreen(buffCtrl, null);
        buffScreen.Init();

        // 创建并更新Buff显示
        SprotoType.newRolebuffs manorExpBuff = ManorExpBuffHelper.CreateManorExpBuffInfo();
        long manorId = ManorExpBuffHelper.GetManorId();
        buffScreen.UpdateManorExpBuff(manorExpBuff, manorId);

        GameObjectEx.SetActiveEx(buffCtrl, true);
    }


    /// <summary>
    /// Same pattern for the weekend bonus: ShouldShowWeekendExpBuff requires Saturday or Sunday, a
    /// definition for buff 998 and a multiplier above 1.
    /// </summary>
    void CheckAndShowWeekendExpBuff()
    {
        // 判断是否应该显示周末经验加成Buff
        if (!WeekendExpBuffHelper.ShouldShowWeekendExpBuff())
        {
            return;
        }

        // 创建周末经验加成Buff的Item
        UIBuffItemCtrl buffCtrl = GameObject.Instantiate(m_Ctrl.buff, m_Ctrl.content);
        buffCtrl.transform.localScale = Vector3.one;
        buffCtrl.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        UIBuffItemScreen buffScreen = new UIBuffItemScreen(buffCtrl, null);
        buffScreen.Init();

        // 创建并更新Buff显示
        SprotoType.newRolebuffs weekendExpBuff = WeekendExpBuffHelper.CreateWeekendExpBuffInfo();
        buffScreen.UpdateWeekendExpBuff(weekendExpBuff);

        GameObjectEx.SetActiveEx(buffCtrl, true);
    }

    /// <summary>
    /// Any routed Role_RoleInfo request rebuilds the whole list; the argument is not read.
    /// </summary>
    void RoleInfoResponse(MessageRouteArg arg)
    {
        UpdateBuffInfo();
    }

    protected override void OnClose()
    {
        base.OnClose();
        MessageRoute.UnReg(typeof(SprotoType.Role_RoleInfo.request), RoleInfoResponse);
    }
}
