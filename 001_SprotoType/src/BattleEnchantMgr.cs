/*
 * Keeps the battle-field border effects in step with the two border types held by BattleScene,
 * using one effect object for the down side and one for the up side. Init subscribes to
 * RefreshBattleField, and each refresh runs ShowEnchantmentEffect. That method fetches an effect
 * object from GoManager on first use, sets it to Physical or Spell, and hides it when its side's
 * border is NONE. UnInit recycles all effect objects through GoManager and removes the listener.
 */
using UnityEngine;

public class BattleEnchantMgr : SingletonTemplate<BattleEnchantMgr>
{
    /// <summary>
    /// Effect object for the down side, fetched lazily and kept across refreshes; it is hidden, not
    /// released, when the border goes away.
    /// </summary>
    private GameObject downObj;
    private GameObject upObj;

    /// <summary>
    /// Border type last shown for each side. Placing and Show() run only when the current type
    /// differs, so a refresh with an unchanged type just re-activates the object.
    /// </summary>
    private BattleBorder downLastType;
    private BattleBorder upLastType;

    public override void Init()
    {
        base.Init();
        EventManager.RefreshBattleField.AddEventListener(OnRefreshBattleField);
    }

    public override void UnInit()
    {
        base.UnInit();
        Singleton<GoManager>.Instance.recycleAllEnchantmentEffectGo();
        EventManager.RefreshBattleField.RemoveListener(OnRefreshBattleField);
    }

    void OnRefreshBattleField(System.Object obj)
    {
        ShowEnchantmentEffect();
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    public void ShowEnchantmentEffect()
    {
        if (SingletonTemplate<BattleScene>.Instance.m_downborderType != BattleBorder.NONE)
        {
            if (downObj == null)
            {
                downObj = Singleton<GoManager>.Instance.getEnchantmentEffectGo();
            }
            downObj.SetActive(true);
            EnchantmentCtrl enchantmentCtrl = downObj.GetComponent<EnchantmentCtrl>();
            // Any border type other than NONE and PHYSICAL is shown as Spell.
            if (SingletonTemplate<BattleScene>.Instance.m_downborderType == BattleBorder.PHYSICAL)
            {
                enchantmentCtrl.type = EnchantmentType.Physical;
            }
            else {
                enchantmentCtrl.type = EnchantmentType.Spell;
            }
            if(downLastType != SingletonTemplate<BattleScene>.Instance.m_downborderType)
            {
                // The down side passes position 0 and the up side passes 20; the map coordinates
                // returned are turned into a world position by MapToWorld.
                var battlePos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(0);
                enchantmentCtrl.transform.position = Singleton<MapLogic>.Instance.MapToWorld(battlePos.x, battlePos.y);
                enchantmentCtrl.Show();
                downLastType = SingletonTemplate<BattleScene>.Instance.m_downborderType;
            }
        }
        else
        {
            if (downObj != null)
            {
                downObj.SetActive(false);
                // Resetting to NONE makes the next border on this side place and Show the effect
                // again, even if its type matches the one shown before.
                downLastType = BattleBorder.NONE;
            Debug.Log("隐藏 结界1");
            }
        }

        if (SingletonTemplate<BattleScene>.Instance.m_upborderType != BattleBorder.NONE)
        {
            if (upObj == null)
            {
                upObj = Singleton<GoManager>.Instance.getEnchantmentEffectGo();
            }
            upObj.SetActive(true);
            EnchantmentCtrl enchantmentCtrl = upObj.GetComponent<EnchantmentCtrl>();
            if (SingletonTemplate<BattleScene>.Instance.m_upborderType == BattleBorder.PHYSICAL)
            {
                enchantmentCtrl.type = EnchantmentType.Physical;
            }
            else
            {
                enchantmentCtrl.type = EnchantmentType.Spell;
            }
            if (upLastType != SingletonTemplate<BattleScene>.Instance.m_upborderType)
            {
                var battlePos = Singleton<BattleLogic>.Instance.CacleBattleRolePosition(20);
                enchantmentCtrl.transform.position = Singleton<MapLogic>.Instance.MapToWorld(battlePos.x, battlePos.y);
                enchantmentCtrl.Show();
                upLastType = SingletonTemplate<BattleScene>.Instance.m_upborderType;
            }

        }
        else {
            if (upObj != null)
            {
                upObj.SetActive(false);
                upLastType = BattleBorder.NONE;
        Debug.Log("隐藏 结界2");

            }
        }
    }
}
