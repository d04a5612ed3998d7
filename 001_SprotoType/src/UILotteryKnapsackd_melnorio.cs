/*
 * Keeps the title visible on Awake and, through huanpi, swaps the background for "img_bg7" from
 * the "uispr_public_big" bundle.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UILotteryKnapsackd_melnorio : MonoBehaviour
{
    public TextMeshProUGUI title;
    public Image bg;
    private void Awake()
    {
        title.SetActiveEx(true);
    }
    public void huanpi()
    {
        bg.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
    }
}
