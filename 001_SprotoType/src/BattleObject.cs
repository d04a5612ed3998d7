/*
 * Battle-side wrapper for one scene object. On an Injured event it stores the event data and puts
 * an InjuredAction at the front of its own action queue. When that action ends, it resets the
 * object's rotation. If isBeat is set, it also queues a BeatBackSkill aimed at the attacker named
 * in the stored data.
 */
using UnityEngine;

public class BattleObject : BattlePassiveEvent
{
    public GameObject go;
    public Role role;
    public long roleBattlePos;
    private BattleEventData battleEventData;

    /// <summary>
    /// Set to true to make this object strike back after taking a hit.
    /// </summary>
    public bool isBeat = false;
    public void TriggerEvent(EPassiveEventType eventType, BattleEventData data)
    {
        //这里面只要处理被动事件就可以了.修改完事件数据. 例如
        //反击技能：则是对方发来的事件通知。
        //对方处理写法： 然后通过addSkill
        if (eventType == EPassiveEventType.Injured)
        {
            Debug.Log(go + " 受伤了 !");
            //修改数据
            battleEventData = data;
            InjuredAction action = new InjuredAction(this, OnEnd, null);
            SingletonTemplate<BattleSystem>.Instance.GetActionController(this).InsertAction(action);
            SingletonTemplate<BattleSystem>.Instance.GetActionController(this).Refresh();
               
        }
    }

    void OnEnd()
    {
        go.transform.rotation = Quaternion.identity;
        //受伤之后反击技能
        if (isBeat)
        {
            InjuredEventData injuredEventData = battleEventData as InjuredEventData;
            // The attacker is both the target of the counter and the receiver of its Injured
            // event.
            BeatBackSkill skill = new BeatBackSkill(new BeatBackSkillData(this, injuredEventData.counterattack, injuredEventData.counterattack));
            SingletonTemplate<BattleDispther>.Instance.AddSkill(skill);
        }
    }
}
