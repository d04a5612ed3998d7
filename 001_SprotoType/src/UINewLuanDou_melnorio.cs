/*
 * Animates the random PK event's effect image. Awake assigns four icon sprites and subscribes to
 * the event info response, which shows the effect only while the event has begun. While the effect
 * is shown, Update pulses its scale between 0.6 and 1, and OnDestroy drops the subscription.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UINewLuanDou_melnorio : MonoBehaviour
{
    public UIImgHuanPi_melnorio huanPi_Melnorio;
    public Image imgEffect;
    /// <summary>
    /// Direction of the pulse; false means shrinking, so a newly shown effect first shrinks.
    /// </summary>
    bool bScale = false;
    void Awake()
    {
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_tubiao");     // 蓝队图标
        huanPi_Melnorio.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_tubiao");     // 红队图标
        huanPi_Melnorio.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_bangzi");     // 中间棒子图标
        huanPi_Melnorio.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_futou");     // 中间俘虏图标

        EventManager.RegSprotoEvent<NewRandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
    }

    void OnGetRandomPkInfo(NewRandomPkRec_GetRandomPkInfo.response response)
    {
        imgEffect.SetActiveEx(response.isBegin);
    }

    private void Update()
    {
        if (imgEffect.gameObject.activeSelf)
        {
            if (bScale)
            {
                // Changes by 0.01 per frame, so speed depends on frame rate: going from 0.6 to 1
                // takes 40 frames, about two thirds of a second at 60 frames per second.
                imgEffect.transform.localScale = new Vector3(imgEffect.transform.localScale.x + 0.01f, imgEffect.transform.localScale.y + 0.01f, imgEffect.transform.localScale.z + 0.01f);
                if (imgEffect.transform.localScale.x >= 1f)
                {
                    bScale = false;
                }
            }
            else
            {
                imgEffect.transform.localScale = new Vector3(imgEffect.transform.localScale.x - 0.01f, imgEffect.transform.localScale.y - 0.01f, imgEffect.transform.localScale.z - 0.01f);
                // Reaching a bound flips direction for the next frame, so the scale settles into a
                // loop between 0.6 and 1.
                if (imgEffect.transform.localScale.x <= 0.6f)
                {
                    bScale = true;
                }
            }
        }
    }


    void OnDestroy()
    {
        // Unsubscribes so the event manager no longer calls into a destroyed component.
        EventManager.UnRegSprotoEvent<NewRandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
    }
}
