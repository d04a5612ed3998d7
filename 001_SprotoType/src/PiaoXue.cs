/*
 * Shows a number as a row of digit sprites that floats, holds, drifts and fades, then hides
 * itself. OnPiaoXue builds the row: it reuses or clones SpriteRenderers, lays them out left to
 * right and centres the row on the requested point. It then hands off to OnMove, which starts a
 * 1.7-second position sequence on the whole object and one fade sequence per child. When the
 * position sequence ends, the object is deactivated and the callback stored in m_cb is invoked.
 * Every started sequence is recorded in a list so that OnDestroy can kill any that are still
 * running.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PiaoXue : MonoBehaviour
{

    public SpriteRenderer img;
    /// <summary>
    /// Pool of digit renderers, kept across calls; entries are added on demand and never removed,
    /// so the pool grows to the longest number shown so far.
    /// </summary>
    public List<SpriteRenderer> images = new List<SpriteRenderer>();

    /// <summary>
    /// Read by the completion handlers only when they fire, so each OnPiaoXue call replaces the
    /// callback that any still-running animation will invoke.
    /// </summary>
    private PlayBattleDamageHealCallback m_cb;

    void Awake()
    {
    }

    /// <summary>
    /// Every Sequence created by OnMove is added here so that OnDestroy can kill it; the list is
    /// emptied only in OnDestroy.
    /// </summary>
    private List<Sequence> sequences = new List<Sequence>();

    /// <summary>
    /// Lays out one digit sprite per character of _num's decimal string, positions the row, then
    /// starts the animation for xueType; rbe is passed through so the animation's completion can
    /// reset it.
    /// </summary>
    public void OnPiaoXue(Vector3 vector3, long _num, PiaoXueType xueType, PlayBattleDamageHealCallback cb = null,string color = "r",bool isRole = false,RoleBattleEvent rbe = null)
    {
        m_cb = cb;
        var digits = _num.ToString();
        float allLength = 0;
        string bundlePath = SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_attack");
        string imgName = "attack_";
        // Chooses the sprite name prefix: "b" and "g" select their own sets and any other value
        // uses the attack set; the sprite name is the prefix plus the digit character.
        if(color == "b")
        {
            imgName = "mp_";
        }else if(color == "g")
        {
            imgName = "treat_";
        }
      
        for (int i = 0; i < digits.Length; i++)
        {
            SpriteRenderer digitSprite;
            // Reuses a pooled renderer at the same index when one exists; otherwise a copy of the
            // img template is created under this transform and added to the pool.
            if (images.Count > i)
            {
                digitSprite = images[i];
            }
            else
            {
                digitSprite = GameObject.Instantiate(img, this.transform);
                digitSprite.transform.SetParent(this.transform);
                images.Add(digitSprite);
            }
            // Resets each digit to opaque white because the previous fade left it at alpha 0.
            digitSprite.color = new Color(1, 1, 1, 1);
            digitSprite.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(bundlePath, imgName + digits[i]);
            digitSprite.transform.localScale = new Vector3(1.2f, 1.2f, 1);//这里改宽度大小
            // Width is read from bounds after the sprite and the 1.2 scale are applied, so each
            // digit is centred half its width past the running total; with three digits 0.3 wide
            // the centres are 0.15, 0.45 and 0.75 and allLength ends at 0.9.
            digitSprite.transform.localPosition = new Vector3(allLength + digitSprite.bounds.size.x / 2, 0, 0);
            allLength += digitSprite.bounds.size.x;// 可修改
            digitSprite.gameObject.SetActive(true);
        }
        // Shifts the row's left edge left by half the total width so the digits centre on
        // vector3.x; for allLength 0.9 the origin sits 0.45 to the left of the requested point.
        this.transform.position = new Vector3(vector3.x - allLength / 2, vector3.y, vector3.z);
        this.OnMove(this.gameObject, xueType,rbe: rbe);
    }

    /// <summary>
    /// Every direction builds the same timing: a 0.2 s move, a 1 s hold and a 0.5 s move, totalling
    /// 1.7 s, which equals the 1.2 s plus 0.5 s of each child's fade.
    /// </summary>
    void OnMove(GameObject game, PiaoXueType xueType,RoleBattleEvent rbe)
    {
        // Completion handlers reset rbe's type when an rbe is given.
        switch (xueType)
        {
            case PiaoXueType.UpDown:
                // UpDown rises 1 unit and then a further 1 unit, so it ends 2 units above the
                // start.
                Sequence sequence = DOTween.Sequence();//开始新建动画
                sequences.Add(sequence);
                var start = game.transform.position;
                var target = game.transform.position + new Vector3(0, 1, 0);
                var target1 = game.transform.position + new Vector3(0, 2, 0);
                // Parabola is called with height 0, so the arc term vanishes and y is a plain
                // linear lerp between the two points.
                sequence.Append(DOTween.To(value =>
                {
                    game.transform.position = new Vector3((target.x - start.x) * value + start.x, Parabola(new Vector2(start.x, start.y), new Vector2(target.x, target.y), 0, value).y, start.z);
                }, 0, 1, 0.2f).SetEase(Ease.Linear));
                // This tween only reassigns the current position; it exists to hold the number
                // still for 1 s between the two moves.
                sequence.Append(DOTween.To(value =>
                {
                    game.transform.position = game.transform.position;
                }, 0, 1, 1f).SetEase(Ease.Linear));
                sequence.Append(DOTween.To(value =>
                {
                    game.transform.position = new Vector3((target1.x - target.x) * value + target.x, Parabola(new Vector2(target.x, target.y), new Vector2(target1.x, target1.y), 0, value).y, start.z);
                }, 0, 1, 0.5f).SetEase(Ease.Linear));
                // Deactivating the root hides every digit even if a child fade has not finished
                // yet.
                sequence.OnComplete(() =>
                {
                    game.SetActive(false);
                    if (m_cb != null) m_cb.Invoke();
                });
                // Iterates every child of the object, pooled digits included, and expects each one
                // to carry a SpriteRenderer.
                for (int i = 0; i < game.transform.childCount; i++)
                {
                    Sequence fadeSequence = DOTween.Sequence();
                    sequences.Add(fadeSequence);
                    // A per-iteration copy is needed because the lambda would otherwise capture
                    // the shared loop variable and see its final value when it runs.
                    var childIndex = i;
                    fadeSequence.Append(game.transform.GetChild(childIndex).GetComponent<SpriteRenderer>().DOColor(new Color(1, 1, 1, 1), 1.2f));
                    fadeSequence.Append(game.transform.GetChild(childIndex).GetComponent<SpriteRenderer>().DOColor(new Color(1, 1, 1, 0), 0.5f));
                    fadeSequence.OnComplete(() =>
                    {
                        game.transform.GetChild(childIndex).SetActiveEx(false);
                        if (rbe != null) rbe.SetXueType(PiaoXueType.None);
                    });
                }
                break;

            // Left moves up-left to (-0.5, +0.5) and then straight down to (-0.5, 0), ending at
            // the start height.
            case PiaoXueType.Left:
                Sequence sequenceLeft = DOTween.Sequence();//开始新建动画
                sequences.Add(sequenceLeft);
                var startLeft = game.transform.position;
                var targetLeft = game.transform.position + new Vector3(-0.5f, 0.5f, 0);
                var targetLeft1 = game.transform.position + new Vector3(-0.5f, 0, 0);
                sequenceLeft.Append(DOTween.To(value =>
                {
                    game.transform.position = new Vector3((targetLeft.x - startLeft.x) * value + startLeft.x, Parabola(new Vector2(startLeft.x, startLeft.y), new Vector2(targetLeft.x, targetLeft.y), 0, value).y, startLeft.z);
                }, 0, 1, 0.2f).SetEase(Ease.Linear));
                sequenceLeft.Append(DOTween.To(value =>
                {
                    game.transform.position = game.transform.position;
                }, 0, 1, 1f).SetEase(Ease.Linear));
                sequenceLeft.Append(DOTween.To(value =>
                {
                    game.transform.position = new Vector3((targetLeft1.x - targetLeft.x) * value + targetLeft.x, Parabola(new Vector2(targetLeft.x, targetLeft.y), new Vector2(targetLeft1.x, targetLeft1.y), 0, value).y, startLeft.z);
                }, 0, 1, 0.5f).SetEase(Ease.Linear));
                // Unlike UpDown, Left and Right reset rbe once, from the position sequence, rather
                // than once per child fade.
                sequenceLeft.OnComplete(() =>
                {
                    if (rbe != null) rbe.SetXueType(PiaoXueType.None);
                    game.SetActive(false);
                    if (m_cb != null) m_cb.Invoke();
                });
                for (int i = 0; i < game.transform.childCount; i++)
                {
                    Sequence fadeSequence = DOTween.Sequence();
                    sequences.Add(fadeSequence);
                    var childIndex = i;
                    fadeSequence.Append(game.transform.GetChild(childIndex).GetComponent<SpriteRenderer>().DOColor(new Color(1, 1, 1, 1), 1.2f));
                    fadeSequence.Append(game.transform.GetChild(childIndex).GetComponent<SpriteRenderer>().DOColor(new Color(1, 1, 1, 0), 0.5f));
                    fadeSequence.OnComplete(() =>
                    {
                        game.transform.GetChild(childIndex).SetActiveEx(false);
                    });
                }
                break;

            // Right mirrors Left, using +0.5 on x.
            case PiaoXueType.Right:
                Sequence sequenceRight = DOTween.Sequence();//开始新建动画
                sequences.Add(sequenceRight);
                var startRight = game.transform.position;
                var targetRight = game.transform.position + new Vector3(0.5f, 0.5f, 0);
                var targetRight1 = game.transform.position + new Vector3(0.5f, 0, 0);
                sequenceRight.Append(DOTween.To(value =>
                {
                    game.transform.position = new Vector3((targetRight.x - startRight.x) * value + startRight.x, Parabola(new Vector2(startRight.x, startRight.y), new Vector2(targetRight.x, targetRight.y), 0, value).y, startRight.z);
                }, 0, 1, 0.2f).SetEase(Ease.Linear));
                sequenceRight.Append(DOTween.To(value =>
                {
                    game.transform.position = game.transform.position;
                }, 0, 1, 1f).SetEase(Ease.Linear));
                sequenceRight.Append(DOTween.To(value =>
                {
                    game.transform.position = new Vector3((targetRight1.x - targetRight.x) * value + targetRight.x, Parabola(new Vector2(targetRight.x, targetRight.y), new Vector2(targetRight1.x, targetRight1.y), 0, value).y, startRight.z);
                }, 0, 1, 0.5f).SetEase(Ease.Linear));
                sequenceRight.OnComplete(() =>
                {
                    game.SetActive(false);
                    if (rbe != null) rbe.SetXueType(PiaoXueType.None);
                    if (m_cb != null) m_cb.Invoke();
                });
                for (int i = 0; i < game.transform.childCount; i++)
                {
                    Sequence fadeSequence = DOTween.Sequence();
                    sequences.Add(fadeSequence);
                    var childIndex = i;
                    fadeSequence.Append(game.transform.GetChild(childIndex).GetComponent<SpriteRenderer>().DOColor(new Color(1, 1, 1, 1), 1.2f));
                    fadeSequence.Append(game.transform.GetChild(childIndex).GetComponent<SpriteRenderer>().DOColor(new Color(1, 1, 1, 0), 0.5f));
                    fadeSequence.OnComplete(() =>
                    {
                        game.transform.GetChild(childIndex).SetActiveEx(false);
                    });
                }
                break;

            case PiaoXueType.Rand:
                // The int overload of Range excludes 3, so the value is 0, 1 or 2; it is cast
                // straight to PiaoXueType and re-dispatched, so which directions it reaches
                // depends on the enum's numbering.
                int rand = UnityEngine.Random.Range(0, 3);
                OnMove(game, (PiaoXueType)rand,rbe: rbe);
                break;
        }
    }

    /// <summary>
    /// Lerps from start to end by t and adds an arc of 4·height·(t − t²) to y; the arc is 0 at both
    /// ends and equals height at t = 0.5.
    /// </summary>
    public static Vector3 Parabola(Vector3 start, Vector3 end, float height, float t)
    {
        float Func(float x) 
        {
            return 4 * (-height*x*x + height*x);
        }

        // Example: start y 0, end y 2, height 1 and t 0.5 give a lerped y of 1, plus 4·(0.5 −
        // 0.25) = 1, so y = 2.
        var mid = Vector3.Lerp(start, end, t);
        return new Vector3(mid.x, Func(t) + Mathf.Lerp(start.y, end.y, t), mid.z);
    }

    /// <summary>
    /// The 2D overload uses the same arc formula, taking x from the lerp and y from the arc plus
    /// the lerped y.
    /// </summary>
    public static Vector2 Parabola(Vector2 start,Vector2 end, float height, float t)
    {
        float Func(float x)
        {
            return 4 * (-height * x * x + height * x);
        }

        return new Vector2(Vector2.Lerp(start,end,t).x, Func(t) + Mathf.Lerp(start.y, end.y, t));
    }

    /// <summary>
    /// Kills any sequences still running so that their callbacks do not touch this object after it
    /// is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        if (sequences != null && sequences.Count > 0)
        {
            foreach (var sequence in sequences)
            {
                if (sequence != null)
                {
                    sequence.Kill();
                }
            }
        }
        sequences.Clear();
    }
}
