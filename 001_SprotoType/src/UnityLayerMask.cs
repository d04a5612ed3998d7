/*
 * Converts between EUnityLayer and Unity layer indices by name. Going to an index uses
 * LayerMask.NameToLayer. Going back compares the layer's name against six enum values, and any
 * other layer, NewUiRole included, maps to None.
 */
using UnityEngine;

public class UnityLayerMask
{
    public static int NameToLayer(EUnityLayer unityLayer)
    {
        return LayerMask.NameToLayer(unityLayer.ToString());
    }

    public static EUnityLayer LayerToName(int unityLayer)
    {
        // An index with no named layer gives an empty name, which matches none of the checks and
        // returns None.
        var layer = LayerMask.LayerToName(unityLayer);
        
        if (layer == EUnityLayer.UI.ToString())
        {
            return EUnityLayer.UI;
        }
        else if (layer == EUnityLayer.UIRole.ToString())
        {
            return EUnityLayer.UIRole;
        }
        else if (layer == EUnityLayer.Role.ToString())
        {
            return EUnityLayer.Role;
        }
        else if (layer == EUnityLayer.Npc.ToString())
        {
            return EUnityLayer.Npc;
        }
        else if (layer == EUnityLayer.TopUI.ToString())
        {
            return EUnityLayer.TopUI;
        }
        else if (layer == EUnityLayer.TopUIRole.ToString())
        {
            return EUnityLayer.TopUIRole;
        }
        else
        {
            return EUnityLayer.None;
        }
    }
}
