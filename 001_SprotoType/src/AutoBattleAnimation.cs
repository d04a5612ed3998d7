/*
 * Spins two images in opposite directions as an endless linear loop, the big one a full turn every
 * 2 seconds and the small one every second; Stop kills both tweens and snaps both images back to
 * zero rotation.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AutoBattleAnimation : MonoBehaviour
{ 
	public Image big;
	public Image small;

    private Tweener bigTw;
    private Tweener smallTw;

    public void Play() 
	{
        if(null != bigTw && bigTw.IsPlaying())
		{
            return;
        }

        bigTw = big.transform.DOLocalRotate(new Vector3(0,0,360), 2f, RotateMode.FastBeyond360).SetLoops(-1).SetEase(Ease.Linear);
        smallTw = small.transform.DOLocalRotate(new Vector3(0, 0, -360), 1f, RotateMode.FastBeyond360).SetLoops(-1).SetEase(Ease.Linear);
    }

    public void Stop() 
	{
        if(null != bigTw)
		{
            bigTw.Kill(false);
            smallTw.Kill(false);
        }

        big.transform.localRotation = Quaternion.identity;
		small.transform.localRotation = Quaternion.identity;
    }

}
