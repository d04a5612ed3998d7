/*
 * Spawns up to 30 animated copies of a fly-unit template once the role is no longer transferring.
 * RunFly queues a condition wait, and ShowFly runs when it passes: it clones the template under
 * the parent, randomises each clone's height and angle factors, starts its flight, then destroys
 * the template.
 */
using UnityEngine;

public class CurrencyFlyHelper : SingletonTemplate<CurrencyFlyHelper>
{
    public const int maxCount = 30;

    public const float createInterval = 0.5f;
    void ShowFly(int unitCount, FlyUnit flyUnit, Transform parent, Vector3 startPoint = default(Vector3), Vector3 endPoint = default(Vector3))
    {

        // The count is clamped: negatives spawn nothing, and 45 spawns 30.
        int length = Mathf.Clamp(unitCount, 0, maxCount);
        for (int i = 0; i < length; i++)
        {
            // A transfer starting mid-loop stops further spawning, though the template is still
            // destroyed below.
            if (Singleton<Role>.Instance.isTransfering)
            {
                break;
            }
            var unit = GameObject.Instantiate(flyUnit, parent);
            unit.SetActiveEx(true);
            unit.threshold = UnityEngine.Random.Range(0, 0.8f);
            unit.anglethreshold = UnityEngine.Random.Range(0, 1f);
            unit.ShowFlyAnima(startPoint, endPoint);
        }
        if (flyUnit != null)
        {
            GameObject.Destroy(flyUnit.gameObject);
        }
    }
    public void RunFly(int unitCount, FlyUnit flyUnit, Transform parent, Vector3 startPoint = default(Vector3), Vector3 endPoint = default(Vector3))
    {
        if (flyUnit == null)
        {
            return;
        }

        CallWaiter.CallBackByConditios(
            new CallWaiter.Conditions(() =>
         {
             return !Singleton<Role>.Instance.isTransfering;
         }),
         () =>
         {
             ShowFly(unitCount, flyUnit, parent, startPoint, endPoint);
         });
    }
}
