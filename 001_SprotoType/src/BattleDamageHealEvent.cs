/*
 * Shows a damage or heal number as text on a TextMeshPro object and later hands the object back to
 * BattleRolePoolMange. ShowNewDamageHeal clears the hide timers and calls ShowDamageHeal, which
 * reparents the text under the target, places it at local (0,55,0) and tweens it along a DOTween
 * path. When the tween ends, OnShowComplect arms Update and runs the caller's callback. Update
 * then hides the text 0.5 s after the linked role's action is first seen as neither DAMAGE nor
 * DEFENSE, or 1.5 s after hiding was armed, whichever comes first.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BattleDamageHealEvent : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake, so ShowDamageHeal relies on Awake having run on this object.
    /// </summary>
    TextMeshProUGUI m_Text;
    PlayBattleDamageHealCallback m_cb;
    bool m_floatDamageHeal;
    Sequence _sequence;
    GoManager m_GoManager = Singleton<GoManager>.Instance;
    void Awake()
    {
        m_Text = gameObject.GetComponent<TextMeshProUGUI>();
    }
    /// <summary>
    /// Plain mode rises to y 85 and settles at 45. Float mode arcs sideways to x -60 or +60,
    /// choosing left when Next(1,100), which returns 1 to 99, gives 50 or less. The tween lasts 0.7
    /// s plus delay in either mode, so a delay of 0.3 gives a 1.0 s tween.
    /// </summary>
    private void ShowDamageHeal(string damgeHeal, GameObject go, PlayBattleDamageHealCallback cb = null, bool floatDamageHeal = false,float delay=0f)
    {
        m_floatDamageHeal = floatDamageHeal;
        m_cb = cb;
        Common.SetParent(gameObject, go);
        // Moving it to the last sibling draws it above UI siblings added earlier under the same
        // parent.
        gameObject.transform.SetAsLastSibling();
        m_Text.text = damgeHeal;
        transform.localPosition = new Vector3(0, 55, 0);
        Vector3[] vector3s;
        if(!floatDamageHeal)
        {
            vector3s = new Vector3[]
            {
                new Vector3(0, 85, 0),
                new Vector3(0, 45, 0),
            };
        }
        else
        {
            if (new System.Random().Next(1, 100) <= 50)
            {
                vector3s = new Vector3[]
                {
                    new Vector3(0, 85, 0),
                    new Vector3(-20, 125, 0),
                    new Vector3(-40, 85, 0),
                    new Vector3(-60, 45, 0),
                };
            }
            else
            {
                vector3s = new Vector3[]
                {
                    new Vector3(0, 85, 0),
                    new Vector3(20, 125, 0),
                    new Vector3(40, 85, 0),
                    new Vector3(60, 45, 0),
                };
            }
        }

        transform.DOLocalPath(vector3s, floatDamageHeal?0.7f+ delay:0.7f+ delay).onComplete = OnShowComplect;
    }
    RoleBattleEvent m_RoleBattleEvent;
    bool m_canHide;
    float m_hideTime;
    float m_mustTime;
    /// <summary>
    /// Clears any hide state left from an earlier showing, so Update stays idle until the new tween
    /// completes.
    /// </summary>
    public void ShowNewDamageHeal(string damgeHeal, GameObject go, PlayBattleDamageHealCallback cb = null, bool floatDamageHeal = false,float delay=0f,RoleBattleEvent _RoleBattleEvent=null)
    {
        m_RoleBattleEvent = _RoleBattleEvent;
        m_canHide = false;
        m_hideTime = 0f;
        m_mustTime = 0f;
        ShowDamageHeal(damgeHeal, go, cb, floatDamageHeal, delay);
    }
    private void Update()
    {
        if (!m_canHide)
            return;
        // The 1.5 s cap is set only once, on the first frame after the tween completes.
        if (m_mustTime <= 0f)
        {
            m_mustTime = Time.realtimeSinceStartup + 1.5f;
        }
        if (m_hideTime <= 0f)
        {
            // With no role event, only the 1.5 s cap can hide the text. Once m_hideTime is set,
            // the role's action is not checked again.
            if (m_RoleBattleEvent != null)
            {
                if (m_RoleBattleEvent.m_Role.roleAttr.action != (int)ActionEnum.DAMAGE && m_RoleBattleEvent.m_Role.roleAttr.action != (int)ActionEnum.DEFENSE)
                {
                    m_hideTime = Time.realtimeSinceStartup + 0.5f;
                }
            }
        }
        if (m_hideTime > 0f && m_hideTime <= Time.realtimeSinceStartup)
        {
            HideSelf();
            // Returning here keeps the cap check below from calling HideSelf a second time in the
            // same frame.
            return;
        }
        if (m_mustTime > 0f && m_mustTime <= Time.realtimeSinceStartup)
        {
            HideSelf();
        }
    }
    /// <summary>
    /// The callback runs when the tween finishes, before the text is hidden.
    /// </summary>
    private void OnShowComplect()
    {
        m_canHide = true;
        if (m_cb != null)
            m_cb.Invoke();
    }
    private void HideSelf()
    {
        m_Text.text = "";
        SingletonTemplate<BattleRolePoolMange>.Instance.hideOneDamgeHealGo(this);
    }
    public void ShowMiss()
    {
        
    }
}
