/*
 * Displays one elemental property as an icon and a number, or as a localized message when there is
 * no element. The number shown is the stored value divided by ten. Each of the four elements loads
 * its own sprite from the public atlas. The None case hides the icon and replaces the number text.
 * The layout is rebuilt at the end so the new text size takes effect at once.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIProperty : MonoBehaviour
{
    public Image icon;
    public TextMeshProUGUI txt;
    public void SetProperty(propertyType type, long num)
    {
        // Integer division truncates toward zero: 57 shows "5", 9 shows "0", and -7 shows "0".
        txt.text = (num / 10).ToString();
        icon.SetActiveEx(true);
        // A type with no case here keeps the icon visible and keeps whatever sprite it already
        // had.
        switch (type)
        {
            case propertyType.earth:
                icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
                break;
            case propertyType.water:
                icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
                break;
            case propertyType.fire:
                icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
                break;
            case propertyType.wind:
                icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
                break;
            case propertyType.None:
                icon.SetActiveEx(false);
                // This overwrites the number text set above, so a None property shows only this
                // message.
                txt.text =LanguageUtil.GetLanguageMsgByID(31791);
                break;
        }
        LayoutRebuilder.ForceRebuildLayoutImmediate(transform.rectTransform());
    }
}
