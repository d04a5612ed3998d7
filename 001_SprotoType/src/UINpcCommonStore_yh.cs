/*
 * Fills an item detail panel each time an NPC store item is selected. Awake sets two skin sprites,
 * hides the itemImg template and subscribes OnSelectItem to EventManager.OnSelectNpcItem, and
 * OnDestroy unsubscribes it. Each selection first destroys the rows built for the previous item.
 * It then clones one row per attribute and per skill under trans, or, when the item has neither,
 * switches to the description view. Last, the container height is set from the row count and the
 * layout is rebuilt at once.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UINpcCommonStore_yh:MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    public TMPro.TextMeshProUGUI txtName;
    public Transform trans;
    public Image itemImg;
    public Transform Trans1;
    public Transform Trans2;
    public TMPro.TextMeshProUGUI txtInfo;
    /// <summary>
    /// Rows cloned for the item now shown, kept so the next selection can destroy them.
    /// </summary>
    private List<Image> imgs = new List<Image>();
    void Awake ()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance
            .LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"),
                "img_bg15_2");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance
            .LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"),
                "img_zhuangshi_kuang");
        // itemImg is only a template for Instantiate, so it is hidden and never shows as a row
        // itself; each clone is activated on its own.
        GameObjectEx.SetActiveEx(itemImg, false);
        // Removing the handler before adding it keeps at most one subscription of OnSelectItem on
        // the event.
        EventManager.OnSelectNpcItem.RemoveListener(OnSelectItem);
        EventManager.OnSelectNpcItem.AddEventListener(OnSelectItem);
    }

    void OnSelectItem(npcArgs npcArgs,long _curSelectIndex)
    {
        ItemDefine item = Common.m_Configs.GetItemByID(npcArgs.itemId);
        List<ItemAttribute> attributes = SingletonTemplate<NetDataManager>.Instance.GetItemAttributes(item);
        txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(npcArgs.itemId);;
        // Rows from the previous selection are destroyed first, so rows never build up across
        // selections.
        if (imgs != null && imgs.Count > 0)
        {
            foreach (var VARIABLE in imgs)
            {
                Destroy(VARIABLE.gameObject);
            }
        }
        imgs.Clear();
        // Trans1 holds the row list and Trans2 the description text, and only one of them is
        // visible at a time.
        if (attributes.Count > 0 || item.skill.Count  > 0)
        {
            GameObjectEx.SetActiveEx(Trans1, true);
            GameObjectEx.SetActiveEx(Trans2, false);
            foreach (var attribute in attributes)
            {
                var image = Object.Instantiate(itemImg, trans);
                // A ranged attribute shows as min~max, so min 5 and max 12 give "5~12"; a fixed
                // attribute shows only min.
                if (attribute.min != attribute.max)
                {
                    image.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = attribute.name;
                    image.transform.GetChild(1).GetComponent<TMPro.TextMeshProUGUI>().text = string.Format("{0}~{1}",attribute.min,attribute.max);
                }
                else
                {
                    image.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = attribute.name;
                    image.transform.GetChild(1).GetComponent<TMPro.TextMeshProUGUI>().text = attribute.min.ToString();
                }
                GameObjectEx.SetActiveEx(image, true);
                imgs.Add(image);
            }
            if (item.skill.Count > 0)
            {
                for (int i = 0; i < item.skill.Count; i++)
                {
                    var image = Object.Instantiate(itemImg, trans);
                    // Every skill row uses the same language message as its label, with the skill
                    // name looked up by skill id and level.
                    image.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(20000000075L);
                    image.transform.GetChild(1).GetComponent<TMPro.TextMeshProUGUI>().text = SingletonTemplate<DataManager>.Instance.GetSkillName(item.skill[i].skillId,item.skill[i].skillLevel);
                    GameObjectEx.SetActiveEx(image, true);
                    imgs.Add(image);
                }
            }
        }
        else
        {
            
            GameObjectEx.SetActiveEx(Trans1, false);
            GameObjectEx.SetActiveEx(Trans2, true);
            txtInfo.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(item.ID);
        }
        // Each row is 28 high, so 3 attributes and 1 skill give 28 * 4 = 112. In the description
        // branch both counts are zero, so the height becomes 0.
        trans.rectTransform().sizeDelta = new Vector2(trans.rectTransform().sizeDelta.x,28 *(attributes.Count+item.skill.Count));
        // Forces the layout to recalculate now rather than later, so the new rows and height take
        // effect at once.
        LayoutRebuilder.ForceRebuildLayoutImmediate(trans.rectTransform());
    }

    void OnDestroy()
    {
        EventManager.OnSelectNpcItem.RemoveListener(OnSelectItem);
    }
}
