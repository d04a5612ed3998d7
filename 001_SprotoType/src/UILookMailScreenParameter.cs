/*
 * Carries what UILookMailScreen needs: the uid and message index for its things-info request, and
 * the two strings it shows as body and name.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UILookMailScreenParameter : ScreenParameter
{
    public long uid;
    public long msgUniqueIndex;
    public string info;
    public string txtName;
    public UILookMailScreenParameter(long _uid, long _msgUniqueIndex, string _info, string _name)
    {
        uid = _uid;
        msgUniqueIndex = _msgUniqueIndex;
        info = _info;
        txtName = _name;
    }
}
