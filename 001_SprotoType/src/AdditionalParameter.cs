/*
 * Stores one value of any type on a GameObject through this component, adding the component on
 * first use; a later read casts the stored value back to the requested type.
 */
using UnityEngine;
public class AdditionalParameter : MonoBehaviour
{
    public System.Object data;
    private void Push<T>(T d)
    {
        data = d;
    }
    private T Pop<T>()
    {
        return (T)data;
    }
    public static void Additional<T>(GameObject go, T d)
    {
        AdditionalParameter para = go.GetComponent<AdditionalParameter>();
        if (para == null)
        {
            para = go.AddComponent<AdditionalParameter>();
        }
        // Each call replaces the earlier value, so an object holds one parameter at a time.
        para.Push<T>(d);
    }
    public static T Extract<T>(GameObject go)
    {
        // Without the component this returns default(T); a stored value of another type makes the
        // cast throw.
        AdditionalParameter para = go.GetComponent<AdditionalParameter>();
        if (para != null)
        {
            return para.Pop<T>();
        }
        return default(T);
    }
}
