/*
 * Fills one reused cell of the pick list from a dash-separated entry and reports clicks on it. A
 * click broadcasts the entry string and this cell's selection marker over OnClickSelectPetItem,
 * and UISelectPetScreen uses that to track the choice. Item entries also open a read-only item
 * detail screen.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Data;

public class UISelectPetItemScreen : SubScreenBase
{
    protected UISelectPetItemCtrl m_Ctrl;

    /// <summary>
    /// Full entry string, used as the selection key.
    /// </summary>
    private string index;
    private SelectPetItemType mode;
    private long id;

    public UISelectPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISelectPetItemCtrl;
        m_Ctrl.select.SetActive(false);

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=> {
            EventManager.OnClickSelectPetItem.BroadcastMessage(index, m_Ctrl.select);
            if(mode == SelectPetItemType.Item)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIItemEquipScreen>(
                new UIItemDetailsParam(id, null, EUIItemMode.Look), true);
            }
        });
    }

    /// <summary>
    /// Splits str on '-' into kind, config id and number. For example, "pet-1001-2" shows monster
    /// 1001 with the level sprite for 2, and "item-1001-3" shows item 1001 with count 3. An entry
    /// with fewer than three parts fails when the missing part is indexed.
    /// </summary>
    public void Updata(string str, int _index, string select)
    {
        index = str;
        string[] arg = str.Split('-');
        mode = IsMode(arg[0]);
        // The level image is shown only for pets, and only when the pet-up-star flag is on.
        m_Ctrl.level.SetActiveEx(mode == SelectPetItemType.Pet && SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
        m_Ctrl.textNum.SetActiveEx(mode == SelectPetItemType.Item);
        id = Convert.ToInt64(arg[1]);
        long num = Convert.ToInt64(arg[2]);
        if (mode == SelectPetItemType.Pet)
        {
            MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(id);
            m_Ctrl.icon.sprite = UITool.GetPetStaticImage(monsterDefine.imageId);
            m_Ctrl.icon.SetNativeSize();
            m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterDefine.ID);
            m_Ctrl.level.sprite = UITool.GetLevelSprite(monsterDefine, (int)num);
            m_Ctrl.level.SetNativeSize();
        }
        else if (mode == SelectPetItemType.Item)
        {
            ItemDefine itemDefine = Common.m_Configs.GetItemByID(id);
            m_Ctrl.icon.sprite = UITool.GetItemSprite(itemDefine.imageId);
            m_Ctrl.icon.SetNativeSize();
            m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);
            m_Ctrl.textNum.text = num.ToString();
        }
        // Cells are reused while scrolling, so a cell whose entry equals the selected key
        // re-broadcasts to move the marker onto itself.
        if (str == select) EventManager.OnClickSelectPetItem.BroadcastMessage(index, m_Ctrl.select);
    }

    /// <summary>
    /// Only "item" maps to Item; any other text, including "pet", gives Pet.
    /// </summary>
    private SelectPetItemType IsMode(string str)
    {
        SelectPetItemType id = SelectPetItemType.Pet;
        if (str == "pet") id = SelectPetItemType.Pet;
        else if (str == "item") id = SelectPetItemType.Item;
        return id;
    }
}
