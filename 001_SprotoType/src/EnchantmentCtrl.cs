/*
 * At Awake, builds four sprite clips on the child SpriteAnimation, and plays one of two show clips
 * when Show is called. Show picks physicalShow when type is Physical and spellShow for any other
 * type. Each show clip plays once, and its completion callback switches to the matching idle clip,
 * which repeats. Clips are found by the names given at construction, so every name passed to
 * PlayAnimation must match one of those exactly.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnchantmentCtrl : MonoBehaviour {

    public List<Sprite> spellShowList;
    public List<Sprite> spellIdleList;
    public List<Sprite> physicalIdleList;
    public List<Sprite> physicalShowList;
    public EnchantmentType type;

    /// <summary>
    /// Found among this object's children at Awake; Init and both completion callbacks use it.
    /// </summary>
    private SpriteAnimation spAnim;

	// Use this for initialization
	void Awake () {
        spAnim = gameObject.GetComponentInChildren<SpriteAnimation>();
        Init();
    }

    //初始化
    void Init()
    {
        SpriteAnimationClip spellShowClip = new SpriteAnimationClip("spellShow");
        // Spell show advances every 0.05 s, twice as fast as the other three clips at 0.1 s.
        spellShowClip.frameInterval = 0.05f;
        spellShowClip.playMode = PlayMode.Once;
        spellShowClip.AddSprites(spellShowList.ToArray());
        spellShowClip.OnComplate = delegate () {
            spAnim.PlayAnimation("spellIdle");
        };

        SpriteAnimationClip spellIdleClip = new SpriteAnimationClip("spellIdle");
        spellIdleClip.frameInterval = 0.1f;
        spellIdleClip.AddSprites(spellIdleList.ToArray());
        spellIdleClip.playMode = PlayMode.Repeat;


        SpriteAnimationClip physicalIdleClip = new SpriteAnimationClip("physicalIdle");
        physicalIdleClip.frameInterval = 0.1f;
        physicalIdleClip.AddSprites(physicalIdleList.ToArray());
        physicalIdleClip.playMode = PlayMode.Repeat;

        SpriteAnimationClip physicalShowClip = new SpriteAnimationClip("physicalShow");
        physicalShowClip.frameInterval = 0.1f;
        physicalShowClip.AddSprites(physicalShowList.ToArray());
        physicalShowClip.playMode = PlayMode.Once;
        physicalShowClip.OnComplate = delegate () {
            spAnim.PlayAnimation("physicalIdle");
        };

        spAnim.AddAnimationClip(spellShowClip);
        spAnim.AddAnimationClip(spellIdleClip);
        spAnim.AddAnimationClip(physicalIdleClip);
        spAnim.AddAnimationClip(physicalShowClip);
    }

    //show
    public void Show()
    {
        if (type == EnchantmentType.Physical)
        {
            spAnim.PlayAnimation("physicalShow");
        }
        else
        {
            spAnim.PlayAnimation("spellShow");
        }
    }
}
