/*
 * Helper that uses Save to put its clip list into a SpriteAnimationConfig, and Load to take it
 * back, rebuild the sibling SpriteAnimation's clips and play the first. Save assigns the same list
 * reference, not a copy. Load throws on an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteAnimTool : MonoBehaviour
{
    public List<SpriteAnimationClip> spriteAnimationClips;


    public SpriteAnimationConfig animationConfig;

    SpriteAnimation spriteAnimation;

    private void Awake()
    {
        spriteAnimation = GetComponent<SpriteAnimation>();
    }

    public void Save()
    {
        animationConfig.spriteAnimationClips = spriteAnimationClips;
    }

    public void Load()
    {
        spriteAnimationClips = animationConfig.spriteAnimationClips;
        spriteAnimation.ClearAnimationClip();
        foreach (var item in spriteAnimationClips)
        {
            spriteAnimation.AddAnimationClip(item);
        }
        spriteAnimation.PlayAnimation(spriteAnimationClips[0]);
    }
}
