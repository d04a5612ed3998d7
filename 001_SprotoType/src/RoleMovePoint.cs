/*
 * Holds a 2D map position and a DirEnum direction in public fields.
 */
using UnityEngine;
using DG.Tweening;

public class RoleMovePoint
{
    public Vector2 mapPos;
    public DirEnum dir;
}
