/*
 * Builds the screen that attaches pets and bag items to a mail for the role in m_Param.rid. Three
 * reusable lists work together: pets come from role.petInfos, bag items come from DataManager, and
 * enclosurePuts holds the entries already put in. A click on a pet or bag cell arrives as an
 * event; this screen stores it as the current pick together with its allowed count. The plus,
 * minus and number-popup controls keep num between 1 and MaxNum. OnPut moves the pick into
 * enclosurePuts and rebuilds all three lists, so a placed pet or item count leaves its source
 * list, and clicking a placed entry puts it back. The send button confirms the fee and, if
 * DataManager accepts it, sends item indexes, counts and pet indexes.
 */
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;


public class UIMailEnclosureScreen : ScreenBase
{
    private UIMailEnclosureCtrl m_Ctrl;
    private UIMailEnclosureScreenParameter m_Param;

    /// <summary>
    /// Role singleton captured when the screen is constructed; InitScreen reads its pets, and
    /// OnUpdateItem reads its bag size.
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Replaced by role.petInfos in InitScreen. Cell index i reads key i + 1, so keys are looked up
    /// starting from 1.
    /// </summary>
    private Dictionary<long, PetInfo> petInfos = new Dictionary<long, PetInfo>();
    /// <summary>
    /// Replaced by the bag from DataManager in InitScreen, and looked up the same way, with key i +
    /// 1 for cell i.
    /// </summary>
    private Dictionary<long, ItemSet> itemInfos = new Dictionary<long, ItemSet>();
    //暂存附件带出的物品和宠物信息
    private List<UIMailEnclosurePut> enclosurePuts = new List<UIMailEnclosurePut>();
    /// <summary>
    /// Fixed number of bag cells that are built, however many items the bag holds.
    /// </summary>
    private const int itemMaxCount = 20;
    /// <summary>
    /// The current pick: at most one of petInfo and itemInfo is set, because each click handler
    /// nulls the other. select is the lit marker of the picked cell; num is the chosen count and
    /// MaxNum its upper bound.
    /// </summary>
    private PetInfo petInfo;
    private GameObject select;
    private ItemInfo itemInfo;
    private int num;
    private int MaxNum;

    public UIMailEnclosureScreen(ScreenParameter parameter) : base("UIMailEnclosure", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // OnInit and every handler use m_Ctrl, which is assigned here.
        m_Ctrl = ctrl as UIMailEnclosureCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites to huanPi.images by fixed slot number, so the numbers must match the
    /// prefab's image list. Slots 9, 18, 33, 34, 44 and 45 are not touched here.
    /// </summary>
    private void OnHuanPi()
    {
        //背景图
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_tangchuang");
        //标题框
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_biaotikuang");
        //标题
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_zhuangshi_paihangbang1");
        //交易所
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jiaoyisuo_aoxian2");
        //宠物栏
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_beibaolan");
        //元素symbol_bottom
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        //元素symbol
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        //遮罩
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        //经验条框
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jingzhi");
        //物品栏
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jiaoyisuo_biaoti");
        
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jiaoyisuo_aoxian2");
        //宠物栏
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_beibaolan");
        //更换图标
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        //物体图标底框
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        //元素symbol_bottom
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        //宠物图标底框
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock3");
        //经验条框
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jingzhi");
        //宠物背景
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jiaoyisuo_biaoti");
        //交易所
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jiaoyisuo_aoxian2");
        //带出的物品背景
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_zhuangshi_biankuang");
        //更换图标
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        //物体图标底框
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        //元素symbol_bottom
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        //元素symbol
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");

        //个数弹窗背景
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        //按钮底框
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        //减号图标
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        //按钮底框
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        //加号图标
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        //按钮底框
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tishi_3 1");
        //按钮底框
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");

        //标题框
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_zhuangshi_paihangbang1");
        //实习奖励特效框
        //邮件特效
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "renwutu");
        //图标框
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        //底框
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uibourse"), "img_lock");
        //元素symbol_bottom
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        //元素symbol
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        //收件人底框
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "btn_133");
        //按钮底框
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        //标题框
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_zhuangshi_paihangbang1");

        //按钮底框
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
    }
    
    protected override void OnInit()
    {
        base.OnInit();

        // m_Param.rid is later used as the mail's recipient when sending.
        m_Param = param as UIMailEnclosureScreenParameter;

        // Nothing is picked at start, so both preview widgets are hidden and num shows as 0.
        m_Ctrl.itemCtrl.SetActiveEx(false);
        m_Ctrl.pet.SetActive(false);
        ShowNum();

        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    private void InitEvent()
    {
        // Each of the four event listeners added here is removed again in OnClose.
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnClickBourseBag.AddEventListener(OnClickBourseBag);
        EventManager.OnClickBourseAddItem.AddEventListener(OnClickBourseAddItem);
        EventManager.OnClickUIMailEnclosureItem.AddEventListener(OnClickUIMailEnclosureItem);
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);

        m_Ctrl.btnAdd.onClick.AddListener(() =>
        {
            // The plus button stops at MaxNum. MaxNum is 0 when nothing is picked, so the button
            // does nothing then.
            if (num < MaxNum)
            {
                num++;
                ShowNum();
            }
        });
        m_Ctrl.btnSubtract.onClick.AddListener(() =>
        {
            // The minus button never goes below 1, so after a put (num 0) it also does nothing.
            if (num > 1)
            {
                num--;
                ShowNum();
            }
        });
        m_Ctrl.btnPut.onClick.AddListener(OnPut);
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // The fee comes from the config entry sendEmailThingFee, and its currency type and
            // value are formatted into message 40000000002 for the confirm box.
            Data.familyBattleReward famil = Common.m_Configs.GetConfig().sendEmailThingFee;
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                LanguageUtil.GetLanguageMsgByID(40000000002, StringUtil.CurrecyToString((ECurrecyType) famil.currencyType, famil.currencyValue, 24)), result =>
                {
                    if (result == EResult.Yes)
                    {
                        // The mail is built only when GetCurrency returns true for the fee.
                        // Otherwise message 70678 is shown and the screen stays open.
                        if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)famil.currencyType, famil.currencyValue))
                        {
                            // With no attachments nothing is sent, but the screen still closes.
                            if (enclosurePuts.Count > 0)
                            {
                                // Items are sent as itemIndex mapped to index and count. Pets
                                // contribute only their petIndex.
                                Dictionary<long, thingIndexInfo> items = new Dictionary<long, thingIndexInfo>();
                                List<long> petIndexs = new List<long>();

                                foreach (var item in enclosurePuts)
                                {
                                    if (item.itemInfo != null)
                                    {
                                        thingIndexInfo value = new thingIndexInfo();
                                        value.index = item.itemInfo.itemIndex;
                                        value.num = item.num;
                                        items.Add(item.itemInfo.itemIndex, value);
                                    }
                                    if (item.petInfo != null)
                                    {
                                        petIndexs.Add(item.petInfo.petIndex);
                                    }
                                }

                                // The input field's text is sent along with the attachments and
                                // the same text is broadcast through OnSendFujian. The last
                                // argument is an empty thingInfo dictionary.
                                ClientSendProtocolMsg.SendNewEmailMsg(m_Param.rid, m_Ctrl.inputField.text, items, petIndexs
                                    , new Dictionary<long, thingInfo>());
                                EventManager.OnSendFujian.BroadcastMessage(m_Ctrl.inputField.text);
                            }
                            CloseSelf();
                        }
                        else
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                        }
                    }
                }));
        });
        m_Ctrl.btnInput.onClick.AddListener(() =>
        {
            // The popup gets m_Ctrl.pos's GameObject. This screen listens on OnInputNumber, which
            // clamps a number it receives.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.pos.gameObject));
        });
    }

    private void InitScreen()
    {
        // Cell lists read these dictionaries by key, so they must be set before any cell updates.
        petInfos = role.petInfos;
        m_Ctrl.reusePet.cellScreenBase = typeof(UIMailEnclosurePetScreen);
        m_Ctrl.reusePet.onUpdateCell = OnUpdatePet;
        // The pet list always has 5 cells. Cell i shows role pet key i + 1, and empty keys give
        // empty slots.
        m_Ctrl.reusePet.cellCount = 5;
        itemInfos = SingletonTemplate<DataManager>.Instance.GetBagAllItem();
        m_Ctrl.reuseBag.cellScreenBase = typeof(UIMailEnclosureBagItemScreen);
        m_Ctrl.reuseBag.onUpdateCell = OnUpdateItem;
        m_Ctrl.reuseBag.cellCount = itemMaxCount;
        m_Ctrl.reusePut.cellScreenBase = typeof(UIMailEnclosureItemScreen);
        m_Ctrl.reusePut.onUpdateCell = OnUpdatePut;
        // The put list starts empty; OnPut and OnClickUIMailEnclosureItem keep its cellCount equal
        // to enclosurePuts.Count.
        m_Ctrl.reusePut.cellCount = 0;
    }

    /// <summary>
    /// 放置
    /// </summary>
    private void OnPut()
    {
        // Without a current pick, pressing put does nothing.
        if (itemInfo == null && petInfo == null)
        {
            return;
        }

        bool isAdd = false;
        // An item already put in with the same uniqueIndex has its count raised instead of getting
        // a second entry. For example, putting 3 and then 2 of one item gives one entry with num
        // 5. With a pet picked, itemInfo is null, so nothing matches and a pet always adds a new
        // entry.
        foreach (var item in enclosurePuts)
        {
            if (itemInfo != null && item.itemInfo != null && item.itemInfo.uniqueIndex == itemInfo.uniqueIndex)
            {
                item.num += num;
                isAdd = true;
                break;
            }
        }

        if (!isAdd)
        {
            UIMailEnclosurePut enclosurePut = new UIMailEnclosurePut()
            {
                petInfo = petInfo,
                itemInfo = itemInfo,
                num = num,
            };
            enclosurePuts.Add(enclosurePut);
        }


        // Rebuilding all three lists re-runs OnUpdatePet and OnUpdateItem, which hide the placed
        // pet and lower the item's shown count.
        m_Ctrl.reusePut.cellCount = enclosurePuts.Count;
        m_Ctrl.reusePut.Rebuild(true, false, false, false);
        m_Ctrl.reusePet.Rebuild(true, false, false, false);
        m_Ctrl.reuseBag.Rebuild(true, false, false, false);

        // Clearing the pick and setting num and MaxNum to 0 keeps the plus, minus and popup inert
        // until the next pick.
        petInfo = null;
        itemInfo = null;
        num = 0;
        MaxNum = 0;
        m_Ctrl.itemCtrl.SetActiveEx(false);
        m_Ctrl.pet.SetActive(false);
        ShowNum();
    }

    private void ShowNum()
    {
        m_Ctrl.txtNum.text = num.ToString();
    }

    /// <summary>
    /// 更新宠物的背包
    /// </summary>
    /// <param name="index">格子的index</param>
    private void OnUpdatePet(SubScreenBase screenBase, int index)
    {
        // Cell index i maps to pet key i + 1. A pet already in enclosurePuts, matched as the same
        // object, is shown as an empty slot, so it cannot be picked twice.
        UIMailEnclosurePetScreen dataScreen = screenBase as UIMailEnclosurePetScreen;

        if (petInfos.ContainsKey(index + 1))
        {
            bool isOut = false;
            foreach (var item in enclosurePuts)
            {
                if (item.petInfo == petInfos[index + 1])
                {
                    isOut = true;
                    break;
                }
            }

            if (isOut)
            {
                dataScreen.Updata(null, 0);
            }
            else
            {
                // The pet's own petIndex, not the cell index, goes to the cell, which broadcasts
                // it back on click.
                dataScreen.Updata(petInfos[index + 1], (int) petInfos[index + 1].petIndex);
            }
        }
        else
        {
            dataScreen.Updata(null, 0);
        }
    }

    /// <summary>
    /// 更新物品栏的背包
    /// </summary>
    /// <param name="index">格子的index</param>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UIMailEnclosureBagItemScreen dataScreen = screenBase as UIMailEnclosureBagItemScreen;

        // Cell index i maps to bag key i + 1, the same offset the pet list uses.
        if (itemInfos.ContainsKey(index + 1))
        {
            // shownCount starts at the stack's overlay and drops by the count already placed. For
            // example, overlay 10 with 4 placed shows 6, and overlay 10 with all 10 placed gives
            // an empty cell.
            int shownCount = (int) itemInfos[index + 1].itemInfo.overlay;
            foreach (var item in enclosurePuts)
            {
                // Entries are matched by object reference to the bag's ItemInfo.
                if (item.itemInfo == itemInfos[index + 1].itemInfo)
                {
                    shownCount = (int) itemInfos[index + 1].itemInfo.overlay - item.num;
                    break;
                }
            }

            if (shownCount == 0)
            {
                // The second argument is true for every cell whose index is at or beyond
                // role.roleAttr.bagNum, whatever that cell holds.
                dataScreen.UpdateItem(-1, index >= role.roleAttr.bagNum, null, 0);
            }
            else
            {
                dataScreen.UpdateItem(itemInfos[index + 1].itemId, index >= role.roleAttr.bagNum,
                    itemInfos[index + 1].itemInfo, shownCount);
            }
        }
        else
        {
            dataScreen.UpdateItem(-1, index >= role.roleAttr.bagNum, null, 0);
        }
    }
    
    /// <summary>
    /// 更新投放物的背包
    /// </summary>
    /// <param name="index">格子的index</param>
    private void OnUpdatePut(SubScreenBase screenBase, int index)
    {
        (screenBase as UIMailEnclosureItemScreen).Updata(enclosurePuts[index]);
    }

    private void OnClickBourseBag(PetInfo _petInfo, long _index, GameObject _select)
    {
        // Only one select marker is lit at a time: the previously picked cell's marker is turned
        // off before the new one is turned on.
        if (select != null)
        {
            select.SetActive(false);
        }

        select = _select;
        select.SetActive(true);
        petInfo = _petInfo;
        itemInfo = null;
        m_Ctrl.itemCtrl.SetActiveEx(false);
        m_Ctrl.pet.SetActive(true);
        // The preview is drawn with trans and level 0, and the real values are written into
        // txtLevel below.
        CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        commonPetScreen.Init();
        commonPetScreen.UpdatePet(_petInfo.petId,
            0, 0, true);

        // When pet star-up is open, the star text is prefixed in brackets before the trans and
        // level message 31007.
        if (SingletonTemplate<DataManager>.Instance.isOpenPetUpStar)
        {
            m_Ctrl.txtLevel.text = $"[{Singleton<PetLogic>.Instance.GetPetStarText(_petInfo.petStar, _petInfo.petId)}]" +
                                   LanguageUtil.GetLanguageMsgByID(31007, _petInfo.trans, _petInfo.level);
        }
        else
        {
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, _petInfo.trans, _petInfo.level);                       
        }

        // A pet is one unit, so num and MaxNum are both 1 and the count controls cannot change it.
        num = 1;
        MaxNum = 1;
        ShowNum();
    }

    private void OnClickBourseAddItem(ItemInfo _itemInfo, long _num, GameObject _select)
    {
        if (select != null)
        {
            select.SetActive(false);
        }

        select = _select;
        select.SetActive(true);
        petInfo = null;
        itemInfo = _itemInfo;
        m_Ctrl.itemCtrl.SetActiveEx(true);
        m_Ctrl.pet.SetActive(false);
        UICommonItemScreen itemScreen =
            new UICommonItemScreen(m_Ctrl.itemCtrl, new UICommonItemScreenParameter(Singleton<Role>.Instance));
        itemScreen.Init();
        itemScreen.UpdateItemByInfo(_itemInfo, (int)_itemInfo.itemIndex);
        num = 1;
        // MaxNum is the count sent with the click. For example, _num 6 lets num range from 1 to 6.
        MaxNum = (int)_num;
        ShowNum();
    }

    /// <summary>
    /// 点击清除提前放置物
    /// </summary>
    /// <param name="enclosurePut"></param>
    private void OnClickUIMailEnclosureItem(UIMailEnclosurePut enclosurePut)
    {
        // Removal is by reference, so the entry broadcast by the clicked cell is the one dropped.
        // The rebuilds then show the pet, or the restored item count, in its source list again.
        enclosurePuts.Remove(enclosurePut);
        m_Ctrl.reusePut.cellCount = enclosurePuts.Count;
        m_Ctrl.reusePut.Rebuild(true, false, false, false);
        m_Ctrl.reusePet.Rebuild(true, false, false, false);
        m_Ctrl.reuseBag.Rebuild(true, false, false, false);
    }

    private void OnInputNumber(long _num)
    {
        // The number is clamped to between 1 and MaxNum. For example, with MaxNum 6 an input of 0
        // becomes 1 and 9 becomes 6. With MaxNum 0 the second check overrides the first, so num
        // ends as 0.
        if (_num < 1)
        {
            _num = 1;
        }

        if (_num > MaxNum)
        {
            _num = MaxNum;
        }

        num = (int)_num;
        ShowNum();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnClickBourseBag.RemoveListener(OnClickBourseBag);
        EventManager.OnClickBourseAddItem.RemoveListener(OnClickBourseAddItem);
        EventManager.OnClickUIMailEnclosureItem.RemoveListener(OnClickUIMailEnclosureItem);
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        // Releases the mailenclosure bundle whose sprites OnHuanPi loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            UIAtlasManager.Instance.GetABName("uispr_mailenclosure"));
    }
}

/// <summary>
/// One attachment entry. OnPut copies the current pick, so only one of petInfo and itemInfo is set,
/// and num is 1 for a pet. Entries are compared and removed by reference.
/// </summary>
public class UIMailEnclosurePut
{
    public PetInfo petInfo;
    public ItemInfo itemInfo;
    public int num;
}
