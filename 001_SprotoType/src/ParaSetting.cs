using UnityEngine;

public class ParaSetting:StateMachineBehaviour
{
    // 注意这里是重写，是OnStateUpdate需要注意，在用untiy动画是如何实现事件调用时必须注意，重写方法与用父类字段调用的区别
    
    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // 每个状态下判断播放时间
        if(animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) //当动画播放时间大于或等于1时
        {
            // Layer 0 is read, not layerIndex. Once the clip has played through, normalizedTime
            // stays at or above 1, so the event is broadcast on every update until the state
            // exits.
            Debug.Log("动画结束");
            EventManager.OnAnimatorOverEvent.BroadcastMessage(animator);
        }
    }
    
    //OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Debug.Log("动画退出");
    }
}
