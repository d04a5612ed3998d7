/// <summary>
/// Maps a node's type to its control. Input nodes become numeric inputs prefilled with the node
/// value. Custom nodes become a GMCustom form looked up by node name. Any other type gives null.
/// </summary>
public class GMUIBuilder
{
    public static GMUIBase BuildUI(UIDataNode dataNode)
    {
        switch (dataNode.type)
        {
            case EGMUIType.Meun:
                return new GMMenuItem(dataNode);
            case EGMUIType.Button:
                return new GMUIButton(dataNode.name);
            case EGMUIType.Input:
                return new GMUIInput(dataNode.name, EInputType.Number, dataNode.value);
            case EGMUIType.Custom:
                return new GMCustom(dataNode.name);
            case EGMUIType.Toggle:
                return new GMUIToggle(dataNode.name);
        }
        return null;
    }
}
