/*
 * Drives a character drawn with a Spine SkeletonGraphic. Other code calls the public On… methods
 * to switch animations or set a target point. Update then slides the transform toward that point
 * and broadcasts an EventManager event on arrival. Two movement flags share the single target
 * field, and each ends with its own event. The one-shot "put" and "push" animations are tracked by
 * writing their name into startingAnimation, which OnComplete reads when Spine finishes a track;
 * "push" also runs a Unity Animator, which Update polls until it ends.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class KuangGongCtrl : MonoBehaviour
{
    public Animator animator;
    public SkeletonGraphic skeletonGraphic;
    public Image img;

    [HideInInspector]
    public bool canMove;
    [HideInInspector]
    public bool FiveMove;

    /// <summary>
    /// Units per second. At 60 fps each frame moves 8/60 ≈ 0.13 units, so a 2-unit trip takes about
    /// 15 frames.
    /// </summary>
    private float Speed = 8;

    private Vector3 vector;
        
    /// <summary>
    /// Set by OnKuangGongDiu; while it is true, Update polls the Animator for the end of its push
    /// state.
    /// </summary>
    private bool diu;
    
    private void Awake()
    {
        canMove = false;
        GameObjectEx.SetActiveEx(animator, false);
        skeletonGraphic.AnimationState.SetAnimation(0, "stand", true);
        skeletonGraphic.AnimationState.Complete += OnComplete;
    }
    
    private void Update()
    {
        if (canMove)
        {
            if (Vector3.Distance(transform.position, vector) > 0.1f)
            {
                transform.position = Vector3.MoveTowards(transform.position, vector, Speed * Time.deltaTime);
            }
            else
            {
                // Within 0.1 the position snaps exactly onto the target and the flag clears, so
                // the end event is broadcast once.
                canMove = false;
                transform.position = vector;
                EventManager.OnMoveKGEnd.BroadcastMessage();
            }
        }

        if (FiveMove)
        {
            if (Vector3.Distance(transform.position, vector) > 0.1f)
            {
                transform.position = Vector3.MoveTowards(transform.position, vector, Speed * Time.deltaTime);
            }
            else
            {
                FiveMove = false;
                transform.position = vector;
                EventManager.OnKuangGongFiveEnd.BroadcastMessage();
            }
        }

        if (diu)
        {
            var info = animator.GetCurrentAnimatorStateInfo(0);
            // A normalizedTime above 1 means the push state has played past one full cycle.
            if (info.normalizedTime > 1 && info.IsName("push"))
            {
                EventManager.OnDiuKGEnd.BroadcastMessage();
                GameObjectEx.SetActiveEx(animator, false);
                diu = false;
            }
        }
    }
    
    private void OnComplete(Spine.TrackEntry track)
    {
        if (skeletonGraphic.startingAnimation == "put")
        {
            skeletonGraphic.startingAnimation = "";
            EventManager.OnQuqiKGEnd.BroadcastMessage(this);
        }

        if (skeletonGraphic.startingAnimation == "push")
        {
            skeletonGraphic.startingAnimation = "";
        }
    }


    public void OnKuangGongStartMove()
    {
        // The target is reset to the current position, so a move flag set before a new target
        // arrives ends at once.
        vector = transform.position;
        skeletonGraphic.AnimationState.SetAnimation(0, "waik", true);
    }

    public void OnKuangGongMove(Vector3 _vector)
    {
        vector = _vector;
        canMove = true;
    }

    public void OnKuangGongFiveMove(Vector3 _vector)
    {
        vector = _vector;
        FiveMove = true;
    }

    public void OnKuangFongWa()
    {
        skeletonGraphic.AnimationState.SetAnimation(0, "bit", true);
    }

    public void OnKuangGongJuQi()
    {
        skeletonGraphic.startingAnimation = "put";
        skeletonGraphic.AnimationState.SetAnimation(0, "put", false);
    }
    
    public void OnKuangGongJuMove()
    {
        skeletonGraphic.AnimationState.SetAnimation(0, "put_walk", true);
    }

    public void OnKuangGongDiu()
    {
        skeletonGraphic.startingAnimation = "push";
        GameObjectEx.SetActiveEx(animator, true);
        animator.Play("push");
        skeletonGraphic.AnimationState.SetAnimation(0, "push", false);
        diu = true;
    }
    
    public void OnKuangGouDance()
    {
        skeletonGraphic.startingAnimation = "dance";
        skeletonGraphic.AnimationState.SetAnimation(0, "dance", true);
    }

    private void OnDestroy()
    {
    }
}
