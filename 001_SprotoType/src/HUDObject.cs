/*
 * Component on each HUD prefab that links it to its entity; Start calls the entity's OnShow if one
 * is set.
 */
using UnityEngine;

public class HUDObject : MonoBehaviour
{
    public HUDEntity entity;
    public virtual void Start()
    {
        entity?.OnShow();
    }
}
