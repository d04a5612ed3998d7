/*
 * Frame-by-frame sprite animation. SpriteAnimationClip holds an ordered frame list and advances on
 * real elapsed time. SpriteAnimation owns clips by name and applies each frame to a SpriteRenderer
 * or a UI Image. SpriteAnimationConfig stores clips as an asset. The component builds clips in
 * Awake, picks and starts one in Start, and calls NextFrame on the current clip each Update while
 * playing; clips report frames back through OnApplyNextFrame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

[Serializable]
public class SpriteFrame
{
    public string frameName;
    public int seqId;
    public Vector2 offset;
    public Sprite sprite;
}

[Serializable]
public class SpriteAnimationClip
{
    public string name;
    public List<SpriteFrame> spriteFrames = new List<SpriteFrame>();
    public PlayMode playMode;
    /// <summary>
    /// Seconds between frames, measured with Time.realtimeSinceStartup, so Time.timeScale does not
    /// slow or stop it.
    /// </summary>
    public float frameInterval = 0.3f;

    /// <summary>
    /// Index of the frame shown on the next advance; currentFrame is the one shown now.
    /// </summary>
    private int nextFrameId;
    private float timeCount;
    private SpriteFrame currentFrame;
    public Action OnStart;
    public Action OnComplate;
    public Action<SpriteFrame> OnApplyNextFrame;

    public SpriteAnimationClip(string name)
    {
        this.name = name;
    }

    /// <summary>
    /// Copies name, mode and interval but shares the same spriteFrames list; callbacks and play
    /// position start unset.
    /// </summary>
    public SpriteAnimationClip Clone()
    {
        return new SpriteAnimationClip(name)
        {
            playMode = playMode,
            frameInterval = frameInterval,
            spriteFrames = spriteFrames,
        };
    }

    public void Init()
    {
        timeCount = Time.realtimeSinceStartup;
        nextFrameId = 0;
    }

    /// <summary>
    /// Fills frames from every sprite the atlas returns, in GetSprites order; logs an error when
    /// none come back.
    /// </summary>
    public void Auto(SpriteAtlas spriteAtlas)
    {
        Sprite[] sprs = new Sprite[spriteAtlas.spriteCount];
        int getsr = spriteAtlas.GetSprites(sprs);
        if (getsr > 0)
        {
            AddSprites(sprs);
        }
        else
        {
            Debug.LogError("获取不到sprite");
        }
    }

    /// <summary>
    /// seqId counts from 0 within this call, even if the clip already has frames. Example: adding 3
    /// sprites to a clip holding 2 frames gives the new frames seqIds 0, 1 and 2.
    /// </summary>
    public void AddSprites(Sprite[] sprs)
    {
        int id = 0;
        foreach (var item in sprs)
        {
            SpriteFrame spriteFrame = new SpriteFrame();
            spriteFrame.sprite = item;
            spriteFrame.frameName = item.name;
            spriteFrame.offset = Vector2.zero;
            spriteFrame.seqId = id++;
            spriteFrames.Add(spriteFrame);
        }
    }

    public void AddSprite(SpriteFrame spriteFrame)
    {
        spriteFrames.Add(spriteFrame);
    }

    /// <summary>
    /// Restarts the timer, shows frame 0 at once, then fires OnStart and the frame callback; an
    /// empty clip does nothing.
    /// </summary>
    public void Play()
    {
        if (spriteFrames.Count == 0)
        {
            return;
        }
        Init();
        currentFrame = spriteFrames[nextFrameId];
        nextFrameId++;
        if (OnStart != null)
        {
            OnStart();
        }
        if (OnApplyNextFrame != null)
        {
            OnApplyNextFrame(currentFrame);
        }
    }

    public void Replay()
    {
        Play();
    }

    /// <summary>
    /// Advances only when more than frameInterval has passed since the last frame. Example with 3
    /// frames: Play shows 0, later ticks show 1 and then 2, which moves the index to 3. LOOP wraps
    /// it to 0. Any other mode pins it at 2 and calls OnComplate, so every later advance re-shows
    /// frame 2 and calls OnComplate again.
    /// </summary>
    public void NextFrame()
    {
        if (spriteFrames.Count > 0 && Time.realtimeSinceStartup - timeCount > frameInterval)
        {
            currentFrame = spriteFrames[nextFrameId];
            timeCount = Time.realtimeSinceStartup;
            nextFrameId++;
            if (spriteFrames.Count <= nextFrameId)
            {
                if (playMode == PlayMode.LOOP)
                {
                    nextFrameId = 0;
                }
                else
                {
                    nextFrameId = spriteFrames.Count - 1;
                    if (OnComplate != null)
                    {
                        OnComplate();
                    }
                }
            }

            if (OnApplyNextFrame != null)
            {
                OnApplyNextFrame(currentFrame);
            }
        }
    }
}

public class SpriteAnimation : MonoBehaviour
{
    public SpriteAtlas spriteAtlas;
    public Sprite[] sprites;
    public float defaultInterval = 0.3f;
    public ECompType type;
    public bool isSetNativeSize;

    /// <summary>
    /// Clips keyed by name; when names repeat, the first one added is kept.
    /// </summary>
    Dictionary<string, SpriteAnimationClip> clipDic = new Dictionary<string, SpriteAnimationClip>();
    public bool autoPlay = true;
    public SpriteAnimationConfig animationConfig;
    private SpriteAnimationClip currentClip;
    private AnimationState animationState;

    SpriteRenderer spriteRenderer;
    Image img;


    /// <summary>
    /// Without either component it logs an error and skips Init, leaving no clips.
    /// </summary>
    private void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        img = GetComponent<Image>();
        if (spriteRenderer == null && img == null)
        {
            Debug.LogError(" Not found SpriteRenderer or Not found Image");
            return;
        }
        Init();
    }

    /// <summary>
    /// Sources, in priority order. An atlas builds a current clip named "defalut" that is not added
    /// to clipDic. Otherwise a config adds a clone of each of its clips. Otherwise a sprite array
    /// builds a "defalut" clip that is both current and registered.
    /// </summary>
    public void Init()
    {
        if (spriteAtlas != null)
        {
            currentClip = new SpriteAnimationClip("defalut");
            currentClip.frameInterval = defaultInterval;
            currentClip.OnApplyNextFrame = OnApplyNextFrame;
            currentClip.Auto(spriteAtlas);
        }
        else
        {
            if (animationConfig != null)
            {
                foreach (var item in animationConfig.spriteAnimationClips)
                {
                    AddAnimationClip(item.Clone());
                }
            }
            else if (sprites != null)
            {
                currentClip = new SpriteAnimationClip("defalut");
                currentClip.frameInterval = defaultInterval;
                currentClip.AddSprites(sprites);
                AddAnimationClip(currentClip);
            }
        }
    }

    void OnApplyNextFrame(SpriteFrame sp)
    {
        if (type == ECompType.SpriteRender)
        {
            spriteRenderer.sprite = sp.sprite;

            // The offset is divided by 100 to give the local position, so (50, -20) places the
            // object at (0.5, -0.2, 0). This replaces the local position on every frame, and a
            // zero offset moves the object to its parent's origin.
            Vector3 localPos = new Vector3(sp.offset.x / 100f, sp.offset.y / 100f, 0);

            transform.localPosition = localPos;

        }
        else if (type == ECompType.Image)
        {
            img.sprite = sp.sprite;

            if (isSetNativeSize)
            {
                img.SetNativeSize();
            }

        }
    }


    /// <summary>
    /// 加载动画
    /// </summary>
    public void LoadAnimationClip()
    {
        // Takes the first clip the dictionary enumerates; with no clips, currentClip is left as it
        // was.
        foreach (SpriteAnimationClip item in clipDic.Values)
        {
            currentClip = item;
            break;
        }
    }

    public void ClearAnimationClip()
    {
        clipDic.Clear();
    }

    /// <summary>
    /// With autoPlay, a clip set by Init is played, or else the first registered one; PlayAnimation
    /// does nothing if neither exists.
    /// </summary>
    private void Start()
    {
        if (autoPlay)
        {
            if (currentClip == null)
            {
                LoadAnimationClip();
            }
            PlayAnimation(currentClip);
        }
    }

    /// <summary>
    /// A passed clip becomes current, registered or not, and restarts; null restarts the current
    /// clip, if any.
    /// </summary>
    public void PlayAnimation(SpriteAnimationClip animationClip = null)
    {
        if (animationClip != null)
        {
            currentClip = animationClip;
            currentClip.Play();
            animationState = AnimationState.Playing;
            return;
        }
        if (currentClip != null)
        {
            currentClip.Play();
            animationState = AnimationState.Playing;
        }
    }

    public void AddAnimationClip(SpriteAnimationClip animationClip)
    {
        if (!clipDic.ContainsKey(animationClip.name))
        {
            clipDic.Add(animationClip.name, animationClip);
            animationClip.OnApplyNextFrame = OnApplyNextFrame;
        }
    }

    /// <summary>
    /// Looks up a clip named after the game object and restarts it only if one exists.
    /// </summary>
    public void RePlayAnimation()
    {
        if (clipDic.TryGetValue(gameObject.name, out var clip))
        {
            currentClip = clip;
            currentClip.Play();
            animationState = AnimationState.Playing;
        }
    }

    /// <summary>
    /// Asking for the clip that is already current only resumes it, with no restart. Another
    /// registered name switches to that clip and restarts it. Unknown names are ignored.
    /// </summary>
    public void PlayAnimation(string name)
    {
        if (currentClip != null && currentClip.name == name)
        {
            animationState = AnimationState.Playing;
            return;
        }
        if (clipDic.TryGetValue(name, out var clip))
        {
            currentClip = clip;
            currentClip.Play();
            animationState = AnimationState.Playing;
        }
    }

    /// <summary>
    /// Pausing only stops Update from advancing. The clip's timer keeps its last timestamp, so
    /// after resume the next frame appears at once if the interval has already passed.
    /// </summary>
    public void PauseAnimation()
    {
        animationState = AnimationState.Pause;
    }

    public void ResumeAnimation()
    {
        animationState = AnimationState.Playing;
    }

    public void ChangeFrameInterval(float f)
    {
        this.currentClip.frameInterval = f;
    }

    void Update()
    {
        if (animationState == AnimationState.Playing)
            currentClip.NextFrame();
    }
}

/// <summary>
/// Asset type for storing clip lists, created from the menu entry given in this attribute.
/// </summary>
[CreateAssetMenu(fileName = "SpriteAnimationConfig", menuName = "SpriteAnimationConfig")]
public class SpriteAnimationConfig : ScriptableObject
{
    public List<SpriteAnimationClip> spriteAnimationClips;
}
