/*
 * Wrapper around a spawned effect GameObject. The base class can follow a transform each frame,
 * replay an attached ParticleSystem, and, when given a duration, schedule its own removal through
 * BattleEffectMgr. OutLineAuraEffect copies the sprite and visibility of the follower's
 * SpriteRenderer and scales itself. RoleTileEffect exposes the sorting order of its child sprite.
 */
using UnityEngine;

public class BattleEffectObject
{
    /// <summary>
    /// A value of -1 means no timed removal.
    /// </summary>
    protected float duration;
    protected Transform follower;
    public GameObject gameObject { get; private set; }

    protected ParticleSystem particle;

    public BattleEffectObject(GameObject go, float d, Transform f)
    {
        gameObject = go;
        duration = d;
        follower = f;
        // This is null when the prefab's root has no ParticleSystem, and RePlay relies on one
        // being present.
        particle = go.GetComponent<ParticleSystem>();
    }

    public virtual void Start() 
    {
        if (duration != -1)
        {
            // Removal goes through the manager, so the effect also leaves the manager's list.
            Scheduler.DaleyScheduler(duration, () => { SingletonMono<BattleEffectMgr>.Instance.DestroyBattleEffect(this); });
        }
    }

    public void RePlay()
    {
        particle.Play(true);
    }

    public virtual void Update()
    {
        if (follower != null)
        {
            gameObject.transform.position = follower.position;
        }

    }

    public void Destroy()
    {
        // DestroyImmediate removes the object in the same frame instead of at the end of the
        // frame.
        GameObject.DestroyImmediate(gameObject);
    }
}

public class OutLineAuraEffectParam : BattleEffectParam
{
    public float scale;
    public OutLineAuraEffectParam(float v)
    {
        scale = v;
    }
}
    
public class OutLineAuraEffect:BattleEffectObject
{
    private SpriteRenderer spriteRenderer;
    private SpriteRenderer followerSpriteRender;
    private OutLineAuraEffectParam _param;

    public OutLineAuraEffect(GameObject go, float d, Transform f, OutLineAuraEffectParam param) : base(go, d, f)
    {
        spriteRenderer = go.GetComponent<SpriteRenderer>();
        // The constructor needs a non-null follower with a SpriteRenderer on the same object.
        followerSpriteRender = follower.GetComponent<SpriteRenderer>();
        _param = param;

        // Only x and y take the scale; z stays 1.
        gameObject.transform.localScale = new Vector3(_param.scale, _param.scale, 1);
    }

    public override void Update()
    {
        if (followerSpriteRender!= null)
        {
            // The aura is shown only while the follower's object is active in the hierarchy.
            spriteRenderer.SetActiveEx(followerSpriteRender.gameObject.activeInHierarchy);
            spriteRenderer.sprite = followerSpriteRender.sprite;
        }

        if (follower != null)
        {
            // With a sprite, the aura is offset so that its scaled centre lands on the follower's
            // sprite centre. For example, with a bounds centre of (0, 0.5) and a scale of 1.2, y
            // is shifted by 0.5 − 0.6 = −0.1.
            if (followerSpriteRender.sprite != null)
            {
                //特效根据大小进行偏移
                Vector3 pos = follower.position + followerSpriteRender.sprite.bounds.center -
                              followerSpriteRender.sprite.bounds.center * _param.scale;
                gameObject.transform.position = pos;
            }
            else
            {
                gameObject.transform.position = follower.position;
            }
        }

    }
}
    
    
public class RoleTileEffect:BattleEffectObject
{
    private SpriteRenderer spRenderer;

    public RoleTileEffect(GameObject go, float d, Transform f) : base(go, d, f)
    {
        // Uses the first SpriteRenderer found on the object or its children.
        spRenderer = go.GetComponentInChildren<SpriteRenderer>();
    }

    public void UpdateOrder(int order)
    {
        spRenderer.sortingOrder = order;
    }

}
