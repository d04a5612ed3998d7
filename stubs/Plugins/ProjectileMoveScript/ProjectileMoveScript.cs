// Stands in for ProjectileMoveScript, the behaviour on a missile effect: Init flies it through the
// path's points on a smooth curve in duration seconds, then hands arg to onArrive.
using System;
using DG.Tweening;
using UnityEngine;

public class ProjectileMoveScript : MonoBehaviour
{
    public void Init<T>(Vector3[] path, Action<T> onArrive, T arg, float duration)
    {
        transform.DOKill();
        transform.position = path[0];
        transform.DOPath(path, duration, PathType.CatmullRom).SetEase(Ease.Linear).OnComplete(() => onArrive?.Invoke(arg));
    }
}
