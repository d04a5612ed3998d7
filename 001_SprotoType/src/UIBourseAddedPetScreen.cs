/*
 * Lets the player pick one pet from the bag grid or a paged depot grid, set a price and currency,
 * and list it. Cell clicks arrive in OnClickBourseBag or OnClickBourseItem, which store the
 * selection; ShowInfo renders it and requests price history. The bag flag records which grid the
 * pet came from, and so which upload request the sell button sends. Depot pages return through the
 * old or new depot event, chosen by a config switch, and refill the depot grid. OnDestroy undoes
 * the registrations made in InitEvent.
 */
using System.Collections.Generic;
using System.Linq;
using Data;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBourseAddedPetScreen : SubScreenBase
{
    private UIBourseAddedPetCtrl m_Ctrl;

    /// <summary>
    /// Depot page from the old protocol; OnUpdateItem reads it before allnewPetInfo.
    /// </summary>
    private Dictionary<long, SprotoType.PetDepotInfo> allInfo = new Dictionary<long, SprotoType.PetDepotInfo>();
    /// <summary>
    /// Depot page from the new protocol, filled when openNewPetDepot is set.
    /// </summary>
    private Dictionary<long, SprotoType.PetInfo> allnewPetInfo = new Dictionary<long, SprotoType.PetInfo>();

    /// <summary>
    /// 1-based depot page shown in txtDep, kept within 1..petDepotPlace by OnLeft and OnRight.
    /// </summary>
    private int respotiPageIndex;
    /// <summary>
    /// Bag pets keyed from 1; OnUpdateBag maps cell index i to key i+1.
    /// </summary>
    private Dictionary<long, SprotoType.PetInfo> petInfos = new Dictionary<long, SprotoType.PetInfo>();
    private CommonDropDownScreen dropDownScreen;
    /// <summary>
    /// Highlight object of the selected cell, kept so it can be hidden when another pet is chosen
    /// or the selection is cleared.
    /// </summary>
    private GameObject select;
    /// <summary>
    /// Selected pet, null when nothing is selected; the sell and input buttons do nothing while it
    /// is null.
    /// </summary>
    private SprotoType.PetInfo info;

    Role role = Singleton<Role>.Instance;

    /// <summary>
    /// Listing cap from config; the sell button refuses once MaxSell reaches it.
    /// </summary>
    private int countPet = Common.m_Configs.GetConfig().newShopBoothUpPetMaxNum;

    private const int sellMax = 9999;

    /// <summary>
    /// Config switch choosing between the new and old depot request and reply pairs.
    /// </summary>
    bool openNewPetDepot = Common.m_Configs.GetConfig().openNewPetDepot;


    /// <summary>
    /// Asking price, shown in currencyNum and sent as the price. The +/- buttons keep it in
    /// 1..sellMax; typed and initial values are raised to at least 10.
    /// </summary>
    private int sell = 1;
    /// <summary>
    /// Currency code of the checked toggle; 0 until a toggle handler runs SetCurrecy.
    /// </summary>
    private int Curreny = 0;
    /// <summary>
    /// Index passed by the clicked cell: petIndex for bag pets, uniqueIndex for depot pets. It is
    /// sent with the upload request.
    /// </summary>
    private long petIndex;

    /// <summary>
    /// Quantity, set to 1 here; the sell button refuses values of 0 or less.
    /// </summary>
    private int sellNum = 1;

    UISetCurrecyScreen currecyScreen;

    /// <summary>
    /// Set only through SetMax and compared with countPet before listing.
    /// </summary>
    private int MaxSell = 0;

    /// <summary>
    /// True when the selection came from the bag grid, false for the depot grid; picks the upload
    /// request.
    /// </summary>
    private bool bag = true;

    /// <summary>
    /// Toggled by btnYijia and sent with either upload request; OnClickYiJia mirrors it in the
    /// button's two child objects.
    /// </summary>
    bool yijia=true;

    public UIBourseAddedPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseAddedPetCtrl;
        // The local counter and Role's shared page both start at 1, so the first request and the
        // label agree.
        respotiPageIndex = 1;
        Singleton<Role>.Instance.curPetDepotPage = 1;
        allInfo = new Dictionary<long, SprotoType.PetDepotInfo>();

        m_Ctrl.sellNum.text = "1";

        // InitData calls OnClickYiJia, which reads m_Ctrl, so the cast above must come first.
        InitData();

        InitScreen();
        InitEvent();
        SetCurecy();
        // Requests page 1 through the protocol the config selects; the reply arrives later through
        // the matching handler registered in InitEvent.
        if(openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(Singleton<Role>.Instance.curPetDepotPage, false);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(Singleton<Role>.Instance.curPetDepotPage);
        }
        m_Ctrl.petCtrl.SetActiveEx(false);
        m_Ctrl.level.SetActiveEx(false);
    }

    /// <summary>
    /// Clears the selection and the displayed price and statistics. It runs on open and after each
    /// confirmed listing. The sell, Curreny and yijia fields keep their values.
    /// </summary>
    private void InitData()
    {
        info = null;
        m_Ctrl.level.text = "";
        m_Ctrl.petCtrl.SetActiveEx(false);

        m_Ctrl.currencyNum.text = "";
        m_Ctrl.txtLow.text = "";
        m_Ctrl.txtAverage.text = "";
        if (select)
        {
            select.SetActive(false);
        }
        OnClickYiJia();
    }

    private void InitEvent()
    {
        EventManager.GetPetDepotInfo.AddEventListener(OngetPetDepot);
        EventManager.GetNewPetDepotInfo.AddEventListener(GetNewPetDepotInfo);
        EventManager.OnClickBourseBag.AddEventListener(OnClickBourseBag);
        EventManager.OnClickBourseItem.AddEventListener(OnClickBourseItem);
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        MessageRoute.Reg(typeof(SprotoType.Pet_PetInfo.request), PetInfoChangeA);
        
        // Upload replies trigger a depot refresh; price record replies fill the low and average
        // labels.
        EventManager.RegSprotoEvent<SprotoType.Other_NewUploadPetDepotToAh.response>(OnNewUploadPetDepotToAh);
        EventManager.RegSprotoEvent<SprotoType.Other_NewShopGetPetPriceRecord.response>(NewShopGetPetPriceRecord);

        // Steps of 1; a press at 1 or at sellMax is ignored, so 9999 stays 9999.
        m_Ctrl.subtract.onClick.AddListener(() =>
        {
            if (sell>1)
            {
                sell--;
                SetSellCurrency();
            }
        });
        m_Ctrl.add.onClick.AddListener(() =>
        {
            if (sell<sellMax)
            {
                sell++;
                SetSellCurrency();
            }
        });

        m_Ctrl.input.onClick.AddListener(() =>
        {
            if (info != null)
            {
                // The popup's entered value comes back through OnInputNumber, registered above.
                GameUIManager.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.vector));
            }
        });

        // Checks run in order: a selection, a quantity above 0, a price above 0, then MaxSell
        // below countPet. Only after all four is a confirmation shown, and the request is sent
        // only on Confirm.
        m_Ctrl.btnSell.onClick.AddListener(() =>
        {
            if (info == null)
            {
                return;
            }
            if (sellNum <= 0)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(34484));
                return;
            }
            else
            {
                if (sell <= 0)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000283));
                    return;
                }
                else
                {
                    if(MaxSell<countPet)
                    {//上交
                        
                        if (bag)
                        {
                            // Falls back to the pet's configured name when it has none. The
                            // message gets the name, quantity 1, the currency symbol and the
                            // price.
                            string proName = "";
                            proName = info.name;
                                if (string.IsNullOrEmpty(proName))
                                {
                                    proName = DataManager.Instance.GetPetNameById(info.petId);
                                }
                            GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(71292, proName,1, StringUtil.GetCurrecySymbol(Curreny), sell),
                                (res) =>
                                {
                                    if (res == EResult.Confirm)
                                    {
                                        // Bag pets go out through SendMyPetShopGoods. InitData
                                        // then nulls info, so further presses do nothing until a
                                        // pet is chosen again.
                                        ClientSendProtocolMsg.SendMyPetShopGoods( petIndex, Curreny, sell,yijia);
                                        InitData();
                                    }
                                }));
                        }
                        else
                        {
                            string proName = "";
                            proName = info.name;
                            if (string.IsNullOrEmpty(proName))
                            {
                                proName = DataManager.Instance.GetPetNameById(info.petId);
                            }
                            GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(71292, proName, 1, StringUtil.GetCurrecySymbol(Curreny), sell),
                                (res) =>
                                {
                                    if (res == EResult.Confirm)
                                    {
                                        // Depot pets go out through SendNewUploadPetDepotToAh; its
                                        // reply makes OnNewUploadPetDepotToAh reload the current
                                        // depot page.
                                        ClientSendProtocolMsg.SendNewUploadPetDepotToAh( petIndex, false, Curreny, sell, yijia);
                                        InitData();
                                    }
                                }));
                        }
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71293));
                        return;
                    }
                }
            }
        });

        m_Ctrl.btnLeft.onClick.AddListener(OnLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnRight);

        m_Ctrl.btnYijia.onClick.AddListener(() =>
        {
            yijia = !yijia;
            OnClickYiJia();
        });
    }
    

    private void InitScreen()
    {
        // Takes Role's bag dictionary; PetInfoChangeA reassigns it when pet info changes.
        petInfos = Singleton<Role>.Instance.petInfos;
        m_Ctrl.bagLayout.cellScreenBase = typeof(UIBourseAddedPetItemScreen);
        m_Ctrl.bagLayout.onUpdateCell += OnUpdateBag;
        // The bag grid has 5 cells and the depot grid 20; a cell with no matching pet is shown
        // empty.
        m_Ctrl.bagLayout.cellCount = 5;
        m_Ctrl.bagLayout.Rebuild();

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseAddedPetItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 20;
        m_Ctrl.reuseLayout.Rebuild();
    }

    /// <summary>
    /// Shows child 0 when yijia is true and child 1 when it is false.
    /// </summary>
    private void OnClickYiJia()
    {
        m_Ctrl.btnYijia.transform.GetChild(0).gameObject.SetActiveEx(yijia);
        m_Ctrl.btnYijia.transform.GetChild(1).gameObject.SetActiveEx(!yijia);
    }

    /// <summary>
    /// Accepts only replies for the logged-in role with isAll false. It then relabels the page and
    /// rebuilds the depot grid from the new dictionary.
    /// </summary>
    private void OngetPetDepot(long rid, Dictionary<long, SprotoType.PetDepotInfo> PetDepotInfo,bool isAll)
    {
        if (rid==Role.curLoginRid&&!isAll)
        {
            m_Ctrl.txtDep.text = LanguageUtil.GetLanguageMsgByID(70360) + respotiPageIndex.ToString() + "/" + role.roleAttr.petDepotPlace;
            allInfo.Clear();
            allInfo = PetDepotInfo;
            m_Ctrl.reuseLayout.Rebuild();
        }
    }
    /// <summary>
    /// Same as OngetPetDepot for the new protocol, and it also skips public depot replies.
    /// </summary>
    private void GetNewPetDepotInfo(long rid,SprotoType.NewPet_GetNewPetDepotInfo.response response)
    {
        if(rid==Role.curLoginRid&&!response.isAll&&!response.isPublic)
        {
            m_Ctrl.txtDep.text = LanguageUtil.GetLanguageMsgByID(70360) + respotiPageIndex.ToString() + "/" + role.roleAttr.petDepotPlace;
            allnewPetInfo.Clear();
            allnewPetInfo = response.petInfoList;
            m_Ctrl.reuseLayout.Rebuild();
        }
    }

    /// <summary>
    /// Moves one page back with wraparound: with petDepotPlace 3, page 1 becomes 0 and wraps to 3.
    /// With one page it returns early. The label changes at once; the grid changes when the page
    /// reply arrives.
    /// </summary>
    private void OnLeft()
    {
        if (role.roleAttr.petDepotPlace == 1)
        {
            return;
        }
        respotiPageIndex--;
        if (respotiPageIndex < 1)
        {
            respotiPageIndex = (int)role.roleAttr.petDepotPlace;
        }
        if(openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(respotiPageIndex,false, role.roleAttr.rid);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPageIndex, role.roleAttr.rid);
        }
        m_Ctrl.txtDep.text= LanguageUtil.GetLanguageMsgByID(70360) + respotiPageIndex.ToString() + "/" + role.roleAttr.petDepotPlace;
    }

    /// <summary>
    /// Mirror of OnLeft: with 3 pages, page 3 becomes 4 and wraps to 1.
    /// </summary>
    private void OnRight()
    {
        if (role.roleAttr.petDepotPlace == 1)
        {
            return;
        }
        respotiPageIndex++;
        if (respotiPageIndex > role.roleAttr.petDepotPlace)
        {
            respotiPageIndex = 1;
        }
        if (openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(respotiPageIndex, false, role.roleAttr.rid);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPageIndex, role.roleAttr.rid);
        }
        m_Ctrl.txtDep.text = LanguageUtil.GetLanguageMsgByID(70360) + respotiPageIndex.ToString() + "/" + role.roleAttr.petDepotPlace;
    }



    /// <summary>
    /// Clicking the pet that is already selected does nothing, since info is compared by reference.
    /// Otherwise the old highlight is hidden, the new one is shown, and the panel is redrawn as a
    /// bag pet.
    /// </summary>
    private void OnClickBourseBag(SprotoType.PetInfo _info, long _index, GameObject _select)
    {
        if (info != _info)
        {
            info = _info;
            petIndex = _index;
            if (select)
            {
                select.SetActive(false);
            }
            select = _select;
            select.SetActive(true);

            bag = true;
            ShowInfo(_info);
            OnClickYiJia();
        }
    }

    /// <summary>
    /// Same as OnClickBourseBag, but marks the selection as a depot pet.
    /// </summary>
    private void OnClickBourseItem(SprotoType.PetInfo _info, long _index, GameObject _select)
    {
        if (info != _info)
        {
            info = _info;
            petIndex = _index;
            if (select)
            {
                select.SetActive(false);
            }
            select = _select;
            select.SetActive(true);

            bag = false;
            ShowInfo(_info);
            OnClickYiJia();
        }
    }

    /// <summary>
    /// Tapping the preview opens the pet details screen. The level label gets a star prefix only
    /// when star upgrades are enabled.
    /// </summary>
    private void ShowInfo(SprotoType.PetInfo _info)
    {
        CommonPetScreen screen = new CommonPetScreen(m_Ctrl.petCtrl, new CommonPetScreenParameter((petInfo, petId)=> {
            UITool.OpenUIPetDetailsScreen(petInfo.petId, petInfo);

        }));
        screen.Init();
        screen.SetInfo(_info);
        screen.UpdatePet(_info.petId, 0, 0, true);
        if(DataManager.Instance.isOpenPetUpStar)
        {
            m_Ctrl.level.text = string.Format("[{0}]", Singleton<PetLogic>.Instance.GetPetStarText(_info.petStar,_info.petId)) + LanguageUtil.GetLanguageMsgByID(31007, _info.trans, _info.level);
        }
        else
        {
            m_Ctrl.level.text =   LanguageUtil.GetLanguageMsgByID(31007, _info.trans, _info.level);
        } 
        m_Ctrl.petCtrl.SetActiveEx(true);
        m_Ctrl.level.SetActiveEx(true);
        // Resets the price to the floor of 10 for each newly selected pet, then requests price
        // history in the current currency.
        sell = 10;
        SetSellCurrency();
        OnInputNumber(10);
        ClientSendProtocolMsg.SendNewShopGetPetPriceRecord(info.petId, Curreny);
    }

    private void SetSellCurrency()
    {
        m_Ctrl.currencyNum.text = sell.ToString();
    }

    /// <summary>
    /// Takes the popup value with a floor of 10: 5 becomes 10, and 25 stays 25.
    /// </summary>
    private void OnInputNumber(long entered)
    {
        sell = (int)entered;
        if (sell < 10)
        {
            sell = 10;
        }
        SetSellCurrency();
    }

    /// <summary>
    /// Sets up the currency toggles from the config tax list. A toggle whose tax is 0 or less is
    /// hidden. The others show their currency icon and tax percent, and when switched on they call
    /// SetCurrecy with codes 1, 8, 2 and 3 for indexes 0 to 3.
    /// </summary>
    private void SetCurecy()
    {
        List<int> tax = Common.m_Configs.GetConfig().newShopTax;
        if (m_Ctrl.content.Count>0)
        {
            for (int i = 0; i < m_Ctrl.content.Count; i++)
            {
                UISetCurrecy ui = m_Ctrl.content[i].GetComponentInChildren<UISetCurrecy>();
                // Listeners are removed first, so a second run does not stack handlers.
                m_Ctrl.content[i].onValueChanged.RemoveAllListeners();
                if (tax[i] <= 0)
                {
                    m_Ctrl.content[i].SetActiveEx(false);
                }
                else
                {
                    m_Ctrl.content[i].SetActiveEx(true);
                    if (i==0)
                    {
                        var setCurrecyScreen = new UISetCurrecyScreen(ui, null);
                        setCurrecyScreen.SetCurrecy(ECurrecyType.Diamond, tax[0].ToString()+ "%");
                        m_Ctrl.content[i].onValueChanged.AddListener((v) =>
                        {
                            if (v)
                            {
                                SetCurrecy(1);
                            }
                        });
                    }
                    else if(i==1)
                    {
                        var setCurrecyScreen = new UISetCurrecyScreen(ui, null);
                        setCurrecyScreen.SetCurrecy(ECurrecyType.Medal, tax[1].ToString() + "%");
                        m_Ctrl.content[i].onValueChanged.AddListener((v) =>
                        {
                            if (v)
                            {
                                SetCurrecy(8);
                            }
                        });
                    }
                    else if(i==2)
                    {
                        var setCurrecyScreen = new UISetCurrecyScreen(ui, null);
                        setCurrecyScreen.SetCurrecy(ECurrecyType.OnLine, tax[2].ToString() + "%");
                        m_Ctrl.content[i].onValueChanged.AddListener((v) =>
                        {
                            if (v)
                            {
                                SetCurrecy(2);
                            }
                        });
                    }
                    else if(i==3)
                    {
                        var setCurrecyScreen = new UISetCurrecyScreen(ui, null);
                        setCurrecyScreen.SetCurrecy(ECurrecyType.Stone, tax[3].ToString() + "%");
                        m_Ctrl.content[i].onValueChanged.AddListener((v) =>
                        {
                            if (v)
                            {
                                SetCurrecy(3);
                            }
                        });
                    }
                }
            }
            // The first toggle starts checked and the other three unchecked.
            m_Ctrl.content[0].NewIsOn = true;
            m_Ctrl.content[1].NewIsOn = false;
            m_Ctrl.content[2].NewIsOn = false;
            m_Ctrl.content[3].NewIsOn = false;
        }
    }

    /// <summary>
    /// Stores the code and changes every price icon to that currency. If a pet is selected, it also
    /// requests that pet's price history in the new currency.
    /// </summary>
    private void SetCurrecy(int curreny)
    {
        Curreny = curreny;
        foreach (var item in m_Ctrl.pices)
        {
            item.sprite = UITool.GetCurrencyImage(curreny);
        }
        if(info!=null)
        {
            ClientSendProtocolMsg.SendNewShopGetPetPriceRecord(info.petId,Curreny);
        }
    }

    /// <summary>
    /// Cell 0 shows bag key 1 and cell 4 shows key 5; a missing key gives an empty cell.
    /// </summary>
    private void OnUpdateBag(SubScreenBase screenBase, int index)
    {
        var item = screenBase as UIBourseAddedPetItemScreen;
        if (petInfos.ContainsKey(index + 1))
        {
            item.Updata(petInfos[index + 1], (int)petInfos[index+1].petIndex,true);
        }
        else
        {
            item.Updata(null, 0,true);
        }
    }

    /// <summary>
    /// Reads allInfo first, and allnewPetInfo only for indexes past allInfo's count. With 3 old
    /// entries, cell 5 checks allnewPetInfo at position 5. ElementAt follows the dictionary's
    /// enumeration order.
    /// </summary>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        var item = screenBase as UIBourseAddedPetItemScreen;
        if (allInfo.Count > index)
        {
            item.Updata(allInfo.ElementAt(index).Value.petInfo, allInfo.ElementAt(index).Value.petInfo.uniqueIndex,false);
        }
        else
        {
            if(allnewPetInfo.Count> index)
            {
                item.Updata(allnewPetInfo.ElementAt(index).Value, allnewPetInfo.ElementAt(index).Value.uniqueIndex, false);
            }
            else
            {
                item.Updata(null, 0, false);
            }
            
        }
    }

    /// <summary>
    /// Re-reads Role's bag pets on each pet info message and redraws the bag grid.
    /// </summary>
    private void PetInfoChangeA(MessageRouteArg arg)
    {
        petInfos = Singleton<Role>.Instance.petInfos;
        m_Ctrl.bagLayout.Rebuild();
    }

    /// <summary>
    /// Reloads the current depot page through the configured protocol after an upload reply.
    /// </summary>
    private void OnNewUploadPetDepotToAh(SprotoType.Other_NewUploadPetDepotToAh.response response)
    {
        if(openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(respotiPageIndex,false, role.roleAttr.rid);
        }
        else
        {
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPageIndex, role.roleAttr.rid);
        }
        
    }

    /// <summary>
    /// Ignores replies whose pet or currency differs from the current selection, which can happen
    /// after a switch. With allPrice 300 and allNum 4, the average shows 75. With no sales, both
    /// labels show a fixed message.
    /// </summary>
    private void NewShopGetPetPriceRecord(SprotoType.Other_NewShopGetPetPriceRecord.response response)
    {
        if (response == null) return;
        if (info == null) return;
        if (response.currecy==Curreny&&response.petId==info.petId)
        {
            if (response.allNum > 0)
            {
                m_Ctrl.txtAverage.text = ((float)response.allPrice / response.allNum).ToString();
                m_Ctrl.txtLow.text = response.lowPrice.ToString();
            }
            else
            {
                m_Ctrl.txtAverage.text = LanguageUtil.GetLanguageMsgByID(70510);
                m_Ctrl.txtLow.text = LanguageUtil.GetLanguageMsgByID(70510);
            }
        }
    }

    public void SetMax(int sell)
    {
        MaxSell = sell;
    }

    /// <summary>
    /// Removes every event and message handler added in InitEvent, so a destroyed screen no longer
    /// receives them.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.GetPetDepotInfo.RemoveListener(OngetPetDepot);
        EventManager.OnClickBourseBag.RemoveListener(OnClickBourseBag);
        EventManager.OnClickBourseItem.RemoveListener(OnClickBourseItem);
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        EventManager.GetNewPetDepotInfo.RemoveListener(GetNewPetDepotInfo);

        MessageRoute.UnReg(typeof(SprotoType.Pet_PetInfo.request), PetInfoChangeA);

        EventManager.UnRegSprotoEvent<SprotoType.Other_NewUploadPetDepotToAh.response>(OnNewUploadPetDepotToAh);
        EventManager.UnRegSprotoEvent<SprotoType.Other_NewShopGetPetPriceRecord.response>(NewShopGetPetPriceRecord);
    }
}
