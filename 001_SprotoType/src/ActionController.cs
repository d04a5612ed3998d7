/*
 * Runs the battle actions queued for one battle object one at a time. InsertAction puts an action
 * at the front and AppendAction at the back, and both only mark the queue dirty. Refresh then
 * starts or resumes whatever is at the head, pausing a playing current action first. When the
 * running action ends, OnActionEnd drops index 0 and calls Refresh again, so the next queued
 * action starts.
 */
using System.Collections.Generic;
    /// <summary>
    /// 控制器 动作管理器 
    /// </summary>
    public class ActionController
    {
        /// <summary>
        /// The head of the list is the action that Refresh plays, so an inserted action takes over
        /// from the one in progress.
        /// </summary>
        private List<BattleAction> waitActions = new List<BattleAction>();
        private BattleAction currentAction;

        /// <summary>
        /// Set by every queue change and by an action ending; Refresh does nothing while it is
        /// false.
        /// </summary>
        private bool dirty = false;
        public ActionController()
        {
        }

        public void InsertAction(BattleAction battleAction)
        {
            waitActions.Insert(0, battleAction);
            dirty = true;
        }
        
        public void AppendAction(BattleAction battleAction)
        {
            waitActions.Add(battleAction);
            dirty = true;
        }

        /// <summary>
        /// 状态刷新动作执行
        /// </summary>
        public void Refresh()
        {
            if (!dirty)
            {
                return;
            }
            if (waitActions.Count == 0)
            {
                return;
            }
            dirty = false;

            if (currentAction != null && currentAction.state == EActionState.Play)
            {
                // The replaced action is paused, not ended, so it can be resumed when it is back
                // at the head.
                currentAction.Pause();
            }
            currentAction = waitActions[0];
            // The end listener is how control returns here; OnActionEnd removes it again.
            currentAction.AddActionEndListener(OnActionEnd);
            // A previously interrupted action continues from where it stopped instead of
            // restarting.
            if (currentAction.state == EActionState.Pause)
            {
                currentAction.Resume();
            }
            else
            {
                currentAction.Play();
            }
        }
        
        void OnActionEnd()
        {
            dirty = true;
            currentAction.RemoveActionEndListener(OnActionEnd);
            currentAction = null;

            if (waitActions.Count > 0)
            {
                waitActions.RemoveAt(0);
            }
            Refresh();
        }
    
    }
