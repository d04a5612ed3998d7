/*
 * Animates one UI sprite in three phases: a rise to a random offset from the start, four shrinking
 * bounces back to start height, then a curved flight to the end point. ShowFlyAnima chains the
 * phases into one DOTween sequence. AnimaOne must be built first, because it sets endPos and _y,
 * which the later phases read when they are created. The object destroys itself when the sequence
 * ends or when its Image has no sprite.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FlyUnit : MonoBehaviour
{
    public Transform startPoint;

    public Transform endPoint;

    [Range(0.0f, 1.0f)]
    [HideInInspector]
    public float threshold;//阀值
    [HideInInspector]

    [Range(0.0f, 1.0f)]
    public float anglethreshold;//角度阀值


    private Vector3 startPointVt;

    private Vector3 endPointVt;

    private float MaxHeight = 10f;//最大高度
    private float MaxAngle = 60;//最大偏移角度
    private float MinAngle = -60;//最小偏移角度
    private float MaxShowTime = 0.5f;//出现时间   


    float MaxDownTime = 0.5f;//落下时间
    float MaxFlyTime = 1f; //飞入时间

    private Image m_image;

    private void Awake()
    {
        m_image = this.gameObject.GetComponent<Image>();
    }
    private void Update()
    {
        if(m_image.sprite == null && this.gameObject!= null)
        {
            Destroy(this.gameObject);
        }
    }

    //设置飞行
    public void ShowFlyAnima(Vector3 _startPoint = default, Vector3 _endPoint = default)
    {
        // If either explicit point is non-default, both explicit points are used; otherwise both
        // inspector Transforms must be assigned.
        if (_startPoint != default || _endPoint != default)
        {
            startPointVt = _startPoint;
            endPointVt = _endPoint;
            transform.position = _startPoint;
        }
        else
        {
            startPointVt = startPoint.position;
            endPointVt = endPoint.position;
            transform.position = startPoint.position;
        }

        Sequence seq = DOTween.Sequence();
        seq.Append(AnimaOne()).Append(AnimaTwo(1)).Append(AnimaTwo(2)).Append(AnimaTwo(3)).Append(AnimaTwo(4)).Append(AnimaFly()).OnComplete(() => {
            if (this.gameObject != null)
            {
                Destroy(this.gameObject);
            }
        });
        seq.Play();
    }

    float _y = 0;

    public Tween AnimaOne()
    {
        // threshold scales both height and time. With threshold 0.5 the rise is 5 units in 0.25 s,
        // and anglethreshold 0.5 lerps to 0 degrees, which points straight up.
        float ThresHoldY = MaxHeight * threshold;
        float thresholdAngle = Mathf.Lerp(MinAngle, MaxAngle, anglethreshold);

        var endPoint = startPointVt + Quaternion.AngleAxis(thresholdAngle, Vector3.forward) * (Vector3.up * ThresHoldY);
        endPos = endPoint;
        _y = endPoint.y;

        float ThresHoldTime = MaxShowTime * threshold;
        return transform.DOMove(endPoint, ThresHoldTime).SetEase(Ease.Linear);
    }
    public Tween AnimaTwo(int count)
    {
        Sequence seq = DOTween.Sequence();
        float ThresHoldTime = MaxDownTime * threshold;
        // Later bounces are quicker and lower. With threshold 1 and count 2, each half takes 0.5 -
        // 0.2 = 0.3 s and rebounds halfway up; count 4 ends at start height.
        ThresHoldTime -= ThresHoldTime * (count / 5f);
        float startY = _y - (_y - startPointVt.y) * (count / 4f);
        seq.Append(transform.DOMoveY(startPointVt.y, ThresHoldTime))
        .Append(transform.DOMoveY(startY, ThresHoldTime)).SetEase(Ease.Linear);

        return seq;
    }

    public static Vector3 GetVerticalDir(Vector3 _dir)
    {
        if (_dir.z == 0)
            return new Vector3(0, 0, -1);
        else
            return new Vector3(-_dir.z / _dir.x, 0, 1).normalized;
    }
    Vector3 endPos;

    public Tween AnimaFly()
    {
        float ThresHoldTime = MaxFlyTime;
        Vector3[] vector3s = new Vector3[2];
        var newEnd = GetVerticalDir(endPointVt - endPos) * 3f;
        vector3s[0] = endPos;
        vector3s[1] = endPos + newEnd;
        vector3s[1] = endPointVt;
        return transform.DOPath(vector3s, ThresHoldTime, PathType.CatmullRom, PathMode.Full3D).SetEase(Ease.InOutQuint);
    }
}
