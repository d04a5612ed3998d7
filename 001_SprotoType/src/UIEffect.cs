/*
 * Sorts a UI particle effect just above its parent Canvas and sets whether its particles draw only
 * inside a sprite mask.
 */
using UnityEngine;

public class UIEffect : MonoBehaviour
{
    private ParticleSystem[] psArray;
    private Canvas canvas;
    public int order;
    public bool isMask;

    private void Awake()
    {
        gameObject.SetLayer(EUnityLayer.UI);
        psArray = GetComponentsInChildren<ParticleSystem>();
        // Nearest Canvas among the parents; Start and ApplyOrder need it to be non-null.
        canvas = GetComponentInParent<Canvas>();
    }

    private void Start()
    {
        // One above the canvas order so the particles draw over its UI, e.g. canvas 10 gives 11.
        // This overwrites any order set in the Inspector.
        order = canvas.sortingOrder + 1;
        UITool.SetParticleOrder(gameObject, order, canvas.sortingLayerID);
        if (isMask)
        {
            var particleSystemRenderers = GetComponentsInChildren<ParticleSystemRenderer>();
            foreach (ParticleSystemRenderer particleSystemRenderer in particleSystemRenderers)
            {
                particleSystemRenderer.maskInteraction = SpriteMaskInteraction.VisibleInsideMask;
            }
        }
        else
        {
            var particleSystemRenderers = GetComponentsInChildren<ParticleSystemRenderer>();
            foreach (ParticleSystemRenderer particleSystemRenderer in particleSystemRenderers)
            {
                particleSystemRenderer.maskInteraction = SpriteMaskInteraction.None;
            }
        }
    }

    /// <summary>
    /// Editor context menu that reapplies the order field as it stands, including a value edited
    /// after Start.
    /// </summary>
    [ContextMenu("Apply")]
    private void ApplyOrder()
    {
        UITool.SetParticleOrder(gameObject, order, canvas.sortingLayerID);
    }
}
