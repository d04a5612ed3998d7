/*
 * Drives a battle weapon effect whose behaviour depends on the inspector-set WuQiType. Awake
 * collects the transforms to animate once. Start plays a battle sound for GJian and HXBiao.
 * OnEnable restores the children's visibility and full sprite alpha, so the object can be shown
 * again after End hid it. Update spins HXBiao every frame and FTou while fuTou is true, and
 * deactivates STou once its animator state has played through. The public End method finishes the
 * effect: GJian, HXBiao and FTou fade out with DOTween and then deactivate, while STou swaps which
 * children are visible.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIBattleWuQi : MonoBehaviour
{
    public WuQiType type;
    /// <summary>
    /// Filled only in Awake, so children added later are not animated or reset.
    /// </summary>
    List<Transform> games;
    /// <summary>
    /// Set only for STou. Update uses it to detect when the animation has finished.
    /// </summary>
    private Animator animator;
    void Awake()
    {
        games = new List<Transform>();
        // GJian and FTou animate the object itself, HXBiao animates each child, and STou takes
        // every child with children 2 and 3 hidden at first.
        if (type == WuQiType.GJian || type == WuQiType.FTou)
        {
            games.Add(transform);
        }
        else if (type == WuQiType.HXBiao)
        {
            for (int n = 0; n < transform.childCount; n++)
            {
                games.Add(transform.GetChild(n));
            }
        }
        else if (type == WuQiType.STou)
        {
            // GetComponentInChildren also checks this object itself before its children.
            animator = GetComponentInChildren<Animator>();
            for (int n = 0; n < transform.childCount; n++)
            {
                games.Add(transform.GetChild(n));
                if (n == 2 || n == 3)
                {
                    GameObjectEx.SetActiveEx(transform.GetChild(n), false);
                }
            }
        }
    }
    void Start()
    {
        if (type == WuQiType.GJian)
        {
            Sound.PlayBattleSound(13);
        }
        else if (type == WuQiType.HXBiao)
        {
            Sound.PlayBattleSound(70);
        }
    }
    void OnEnable()
    {
        if (type == WuQiType.STou)
        {
            // Reverses End's swap by showing children 0 and 1 and hiding 2 and 3. The loop bound
            // copes with fewer than four children.
            for (int n = 0; n < games.Count; n++)
            {
                if (n == 0 || n == 1)
                {
                    GameObjectEx.SetActiveEx(games[n], true);
                }
                if (n == 2 || n == 3)
                {
                    GameObjectEx.SetActiveEx(games[n], false);
                }
            }
        }
        else if (type == WuQiType.FTou)
        {
            fuTou = true;
        }
        foreach (var item in games)
        {
            var render = item.GetComponent<SpriteRenderer>();
            if (render != null)
            {
                // Restores full alpha after a fade in disapper. Items without a SpriteRenderer are
                // skipped.
                render.color = new Color(1, 1, 1, 1);
            }
        }
    }
    /// <summary>
    /// True while an FTou effect spins. End clears it, and OnEnable sets it again.
    /// </summary>
    bool fuTou = true;
    void Update()
    {
        if (type == WuQiType.HXBiao)
        {
            if (games != null && games.Count > 0)
            {
                foreach (var item in games)
                {
                    // Ten degrees per frame, so the speed depends on frame rate. At 60 fps this is
                    // 600 degrees per second.
                    item.Rotate(new Vector3(0, 0, 10));
                }
            }
        }
        else if (type == WuQiType.STou)
        {
            if (animator != null)
            {
                var state = animator.GetCurrentAnimatorStateInfo(0);
                // A normalizedTime of 1 or more on layer 0 means the current state has played
                // through once. Tweens on the transform are killed before the object is hidden.
                if (state.normalizedTime >= 1)
                {
                    transform.DOKill();
                    gameObject.SetActive(false);
                }
            }
        }
        else if (type == WuQiType.FTou)
        {
            if (fuTou)
            {
                foreach (var item in games)
                {
                    item.Rotate(new Vector3(0, 0, 10));
                }
            }
        }
    }
    void disapper()
    {
        foreach (var item in games)
        {
            // Copied into a local so each lambda captures its own item.
            var game = item;
            var sq = DOTween.Sequence();
            // Fades alpha to 0 over 0.5 seconds and then deactivates the whole object. Every item
            // must have a SpriteRenderer, because the getter and setter look it up on each step.
            sq.Append(DOTween.To(() => game.GetComponent<SpriteRenderer>().color, x => game.GetComponent<SpriteRenderer>().color = x, new Color(1f, 1f, 1f, 0f), 0.5f));
            sq.AppendCallback(() => { gameObject.SetActive(false); });
        }
    }
    public void End()
    {
        if (type == WuQiType.GJian || type == WuQiType.HXBiao)
        {
            disapper();
        }
        else if (type == WuQiType.STou)
        {
            // For STou, End hides children 0 and 1 and shows 2 and 3. The object itself is hidden
            // later by Update, when the animation has finished.
            for (int n = 0; n < games.Count; n++)
            {
                if (n == 0 || n == 1)
                {
                    GameObjectEx.SetActiveEx(games[n], false);
                }
                if (n == 2 || n == 3)
                {
                    GameObjectEx.SetActiveEx(games[n], true);
                }
            }
        }
        else if (type == WuQiType.FTou)
        {
            // Stops the Update spin before the fade starts.
            fuTou = false;
            foreach (var item in games)
            {
                item.rotation = new Quaternion(0, 0, 0, 0);
            }
            disapper();

        }
    }
}
