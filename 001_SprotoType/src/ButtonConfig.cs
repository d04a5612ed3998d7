/*
 * Holds, as a ScriptableObject asset, a list of ButtonData style entries keyed by button type;
 * GetButtonData returns the first entry whose type matches, or null when the list is missing or
 * has no match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ButtonData
{
    public EButtonType buttonType;
    public Vector2 ButtonSize;
    public ETextColor txtColor;
    public ETextSize txtSize;
    public ETextOutLine txtOnline;

    public Sprite spr;
}

[CreateAssetMenu(fileName = "ButtonConfig", menuName = "ButtonConfig")]
public class ButtonConfig : ScriptableObject
{
    public List<ButtonData> buttonList;

    public ButtonData GetButtonData(EButtonType buttonType)
    {
        ButtonData data = null;
        if (buttonList != null)
        {
            // Duplicate types may sit in the list, but only the first one is ever returned.
            data = buttonList.Find(ele =>
            {
                if (ele.buttonType == buttonType)
                    return true;
                else
                    return false;
            });
        }
        return data;
    }
}
