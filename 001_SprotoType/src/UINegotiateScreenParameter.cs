/*
 * Carries the target role id and a line string into the screen it opens.
 */
using SprotoType;
using UnityEngine;

public class UINegotiateScreenParameter : ScreenParameter
{
    public long rid;             //邀请对象id
    public string lineSet;       //第几线
    public UINegotiateScreenParameter(long _rid, string _lineSet)
    {
        rid = _rid;
        lineSet = _lineSet;
    }
}
