/*
 * Material slot used by the crafting screen, driven by itemMakeForNewInfo data. Types 0, 1 and 2
 * are the A, B and C slots: each starts as a red 0/1 placeholder, and a click opens
 * UISelectItemMsgBoxScreen limited to the listed item ids. A chosen bag item that meets the stat
 * minimums is stored in TijaioIndex and announced through OnFangRuCaiLiao. Type 3 shows an extra
 * requirement, either an item with its count or a currency amount, and a click opens the item's
 * details. After each placement the parent calls ClearIfHolding and SetItem on the other slots.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class UICaiLiaoHeChengPetItemScreen : SubScreenBase
{
    UICaiLiaoHeChengPetItemCtrl m_Ctrl;
    long itemId = 0;
    public long petId = 0;
    public int type = 0;
    /// <summary>
    /// Bag index of the placed item: 0 until something is placed, and -1 after ClearIfHolding takes
    /// it away.
    /// </summary>
    public long TijaioIndex = 0;
    List<itemMakeForNewInfo> infos = null;
    /// <summary>
    /// Left null when the caller passes none, as it does for the A, B and C slots.
    /// </summary>
    itemMakeForNewInfo requireInfo = null;
    public long Fen = 0;

    public UICaiLiaoHeChengPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICaiLiaoHeChengPetItemCtrl;

        // Clearing first keeps a repeated OnInit from stacking handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {

            if (type < 3)
            {
                if (infos != null)
                {
                    // Only the allowed item ids are offered in the selection box.
                    List<long> index = new List<long>();
                    foreach (var item in infos)
                    {
                        index.Add((long)item.itemId);
                    }
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISelectItemMsgBoxScreen>(new UISelectItemMsgBoxScreenParameter(UISelectItemType.All, index, _index => {
                        ItemSet itemSet = new ItemSet(-1, 0);

                        // Scans the whole bag for the entry whose itemIndex is the chosen index.
                        Dictionary<long, ItemSet> dicItem = SingletonTemplate<DataManager>.Instance.GetBagAllItem(0);
                        foreach (var item in dicItem)
                        {
                            if (item.Value.itemIndex == _index)
                            {
                                itemSet = item.Value;
                                foreach (itemMakeForNewInfo _item in infos)
                                {
                                    if (_item.itemId == itemSet.itemId)
                                    {
                                        {
                                            // A zero requirement skips that stat, and every
                                            // nonzero one must be met. Example: hpNeed 500 with
                                            // gjNeed, fyNeed and mjNeed all 0 accepts any item
                                            // whose hpMaxFix is at least 500.
                                            if ((itemSet.itemInfo.hpMaxFix >= _item.hpNeed || _item.hpNeed == 0) 
                                                && (itemSet.itemInfo.physicalAttackFix >= _item.gjNeed || _item.gjNeed == 0) 
                                                && (itemSet.itemInfo.physicalDefenseFix >= _item.fyNeed || _item.fyNeed == 0) 
                                                && (itemSet.itemInfo.agileFix >= _item.mjNeed || _item.mjNeed == 0))
                                            {
                                                ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemSet.itemId);

                                                // TijaioIndex must be set before the broadcast,
                                                // because the parent's handler reads it.
                                                TijaioIndex = _index;
                                                EventManager.OnFangRuCaiLiao.BroadcastMessage(this);
                                                m_Ctrl.imgAdd.SetActiveEx(false);
                                                m_Ctrl.imgGou.SetActiveEx(false);
                                                m_Ctrl.txtQiangHua.SetActiveEx(false);
                                                m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                                                m_Ctrl.txtPoint.SetActiveEx(false);
                                                m_Ctrl.txtNum.text = "1/1";

                                                // The green count shows that the slot is filled.
                                                m_Ctrl.txtNum.color = new Color(60f / 255f, 1f, 0, 1);

                                                m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
                                                m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                                            }
                                            else
                                            {
                                                // Shows a rolling tip when the stats fall short, and
                                                // the slot is left unchanged.
                                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000406));
                                            }
                                        }

                                        // Only the first info entry with a matching itemId is
                                        // checked; later entries for the same itemId are never
                                        // tried.
                                        break;
                                    }
                                }

                                // Stops at the first bag entry with the chosen index; if none
                                // matches, nothing happens.
                                break;
                            }
                        }

                        
                    }), true);
                }
            }
            else
            {
                //打开道具面板
                if (itemId > 0)
                {
                    // itemId is set only for type 3 slots with an item requirement, so a click on
                    // a currency slot opens nothing.
                    UITool.OpenUIItemDetailsScreen(itemId);
                }
            }
            
        });
    }

    public void UpdateScreen(int _type, List<itemMakeForNewInfo> _infos, itemMakeForNewInfo _requireInfo = null)
    {
        type = _type;
        infos = _infos;
        requireInfo = _requireInfo;
        switch (type)
        {
            // Cases 0 to 2 differ only in the placeholder sprite A, B or C. Each shows a red 0/1
            // until an item is placed.
            case 0:
                m_Ctrl.imgAdd.SetActiveEx(false);
                m_Ctrl.imgGou.SetActiveEx(false);
                m_Ctrl.txtQiangHua.SetActiveEx(false);
                m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                m_Ctrl.txtPoint.SetActiveEx(false);

                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "hc_type_A");
                m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                m_Ctrl.imgIcon.SetNativeSize();



                m_Ctrl.txtNum.text = "0/1";
                m_Ctrl.txtNum.color = Color.red;
                break;
            case 1:
                m_Ctrl.imgAdd.SetActiveEx(false);
                m_Ctrl.imgGou.SetActiveEx(false);
                m_Ctrl.txtQiangHua.SetActiveEx(false);
                m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                m_Ctrl.txtPoint.SetActiveEx(false);
                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "hc_type_B");
                m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                m_Ctrl.imgIcon.SetNativeSize();

                m_Ctrl.txtNum.text = "0/1";
                m_Ctrl.txtNum.color = Color.red;
                break;
            case 2:
                m_Ctrl.imgAdd.SetActiveEx(false);
                m_Ctrl.imgGou.SetActiveEx(false);
                m_Ctrl.txtQiangHua.SetActiveEx(false);
                m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                m_Ctrl.txtPoint.SetActiveEx(false);
                m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "hc_type_C");
                m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                m_Ctrl.imgIcon.SetNativeSize();

                m_Ctrl.txtNum.text = "0/1";
                m_Ctrl.txtNum.color = Color.red;
                break;
            case 3:

                // requireInfo must be set for type 3. An item requirement takes precedence over a
                // currency one, and if neither is positive the slot keeps whatever it showed
                // before.
                if (requireInfo.itemId > 0)
                {
                    m_Ctrl.imgAdd.SetActiveEx(false);
                    m_Ctrl.imgGou.SetActiveEx(false);
                    m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                    m_Ctrl.txtPoint.SetActiveEx(false);

                    // Kept so a click can open this item's details.
                    itemId = requireInfo.itemId;

                    ItemDefine itemDefine = Common.m_Configs.GetItemByID(requireInfo.itemId);
                    if (itemDefine != null)
                    {
                        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
                        m_Ctrl.imgIcon.SetNativeSize();
                        
                        m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum((long)requireInfo.itemId, requireInfo.itemNum, 0);
                    }

                    m_Ctrl.txtQiangHua.SetActiveEx(false);
                    m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                }
                else if (requireInfo.currencyValue > 0)
                {//货币
                    m_Ctrl.imgAdd.SetActiveEx(false);
                    m_Ctrl.imgGou.SetActiveEx(false);
                    m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                    m_Ctrl.txtPoint.SetActiveEx(false);

                    m_Ctrl.imgIcon.sprite = UITool.GetCurrencyImage(requireInfo.currencyType);
                    m_Ctrl.imgIcon.SetNativeSize();
                    m_Ctrl.txtNum.text = requireInfo.currencyValue.ToString();
                    // The amount is green when DataManager.GetCurrency returns true for this type
                    // and amount, and red otherwise.
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)requireInfo.currencyType, requireInfo.currencyValue))
                    {
                        m_Ctrl.txtNum.color = new Color(60f / 255f, 1, 0, 1);
                    }
                    else
                    {
                        m_Ctrl.txtNum.color = Color.red;
                    }

                    m_Ctrl.txtQiangHua.SetActiveEx(false);
                    m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Called on the other slots after a placement. A slot holding the same bag index is reset to
    /// its placeholder, so one item cannot fill two slots. The -1 it stores fails the &gt; 0 test
    /// the parent uses for its ignore list.
    /// </summary>
    public void ClearIfHolding(long _TijaioIndex)
    {
        if (TijaioIndex == _TijaioIndex)
        {
            TijaioIndex = -1;
            switch (type)
            {
                case 0:
                    m_Ctrl.imgAdd.SetActiveEx(false);
                    m_Ctrl.imgGou.SetActiveEx(false);
                    m_Ctrl.txtQiangHua.SetActiveEx(false);
                    m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                    m_Ctrl.txtPoint.SetActiveEx(false);

                    m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "hc_type_A");
                    m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                    m_Ctrl.imgIcon.SetNativeSize();



                    m_Ctrl.txtNum.text = "0/1";
                    m_Ctrl.txtNum.color = Color.red;
                    break;
                case 1:
                    m_Ctrl.imgAdd.SetActiveEx(false);
                    m_Ctrl.imgGou.SetActiveEx(false);
                    m_Ctrl.txtQiangHua.SetActiveEx(false);
                    m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                    m_Ctrl.txtPoint.SetActiveEx(false);
                    m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "hc_type_B");
                    m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                    m_Ctrl.imgIcon.SetNativeSize();

                    m_Ctrl.txtNum.text = "0/1";
                    m_Ctrl.txtNum.color = Color.red;
                    break;
                case 2:
                    m_Ctrl.imgAdd.SetActiveEx(false);
                    m_Ctrl.imgGou.SetActiveEx(false);
                    m_Ctrl.txtQiangHua.SetActiveEx(false);
                    m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                    m_Ctrl.txtPoint.SetActiveEx(false);
                    m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcmanorlog"), "hc_type_C");
                    m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
                    m_Ctrl.imgIcon.SetNativeSize();

                    m_Ctrl.txtNum.text = "0/1";
                    m_Ctrl.txtNum.color = Color.red;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Only type 3 item requirements are redrawn, and here the placed indexes are passed to
    /// GetItemCountAndNum, unlike in UpdateScreen. Currency slots and the A, B and C slots are left
    /// as they are.
    /// </summary>
    public void SetItem(List<long> index)
    {
        if (type == 3)
        {
            if (requireInfo.itemId > 0)
            {
                m_Ctrl.imgAdd.SetActiveEx(false);
                m_Ctrl.imgGou.SetActiveEx(false);
                m_Ctrl.petIcon.transform.parent.SetActiveEx(false);
                m_Ctrl.txtPoint.SetActiveEx(false);

                itemId = requireInfo.itemId;

                ItemDefine itemDefine = Common.m_Configs.GetItemByID(requireInfo.itemId);
                if (itemDefine != null)
                {
                    m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
                    m_Ctrl.imgIcon.SetNativeSize();
                    m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum((long)requireInfo.itemId, requireInfo.itemNum, 0, index);
                }

                m_Ctrl.txtQiangHua.SetActiveEx(false);
                m_Ctrl.imgIcon.transform.parent.SetActiveEx(true);
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}

/// <summary>
/// Bound by the prefab; this class only ever hides imgGou and txtPoint.
/// </summary>
public class UICaiLiaoHeChengPetItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TMPro.TextMeshProUGUI txtNum;
    public TMPro.TextMeshProUGUI txtQiangHua;
    public Image petIcon;
    public Image imgAdd;
    public Image imgGou;
    public TMPro.TextMeshProUGUI txtPoint;
    public Button btn;
}
