/// <summary>
/// Builds a chat-input picker with three tabs: emoji, item and pet. UIChatInputParam carries a
/// world position and the biaozhi string. OnInit moves the root to that position and keeps biaozhi,
/// and every cell callback passes biaozhi on. OnInit reads m_Ctrl, which OnLoadSuccessed sets while
/// it also applies the sprites. InitScreen wires three reusable layouts, each with zero cells, and
/// then turns the emoji toggle on. Each toggle listener calls SetMode, which copies the role's
/// items or pets into parallel value and key lists, sets the cell count and rebuilds the matching
/// layout. The per-cell callbacks index those lists, and OnClose recycles the uispr_chatinput
/// bundle.
/// </summary>
public class UIChatInputParam : ScreenParameter
{
	public UnityEngine.Vector3 pos;
	public string biaozhi;


	public UIChatInputParam(UnityEngine.Vector3 _pos,string _biaozhi)
	{
		pos=_pos;
		biaozhi=_biaozhi;
	}
}

public class UIChatInputScreen : ScreenBase
{
    private UIChatInputCtrl m_Ctrl;
    private UIChatInputParam m_Param;
   	private string biaozhi;
   	/// <summary>
   	/// Filled in SetMode from the Values of the role's item collection, right after itemInfoKeys is
   	/// filled from its Keys. OnUpdateItem reads index i of both lists together.
   	/// </summary>
   	private System.Collections.Generic.List<SprotoType.ItemInfo> itemInfos = new System.Collections.Generic.List<SprotoType.ItemInfo> (); 
	private System.Collections.Generic.List<long> itemInfoKeys = new System.Collections.Generic.List<long>();

	private System.Collections.Generic.List<SprotoType.PetInfo> petInfos= new System.Collections.Generic.List<SprotoType.PetInfo> (); 
	private System.Collections.Generic.List<long> petInfoKeys = new System.Collections.Generic.List<long>();



    public UIChatInputScreen(ScreenParameter parameter) : base("UIChatInput", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Must be set here because OnHuanPi below and every later step dereference m_Ctrl.
        m_Ctrl = ctrl as UIChatInputCtrl;
        OnHuanPi();

    }

    //换皮
    void OnHuanPi()
    {
        // Assigns sprites to slots 0 to 16 of huanPi by fixed index, so the order of images on the
        // control must match these lines. Slots 2 to 12 come from uispr_chatinput, which is the
        // only bundle OnClose recycles. The other slots come from the uispr_public and
        // uispr_public_big bundles.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");

        //chatInput
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "renwutu3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "renwutu3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "img_lock");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "white");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"), "img_renwudikuang");
        
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_huo");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_shui");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIChatInputParam;
        // With no UIChatInputParam, the root keeps its prefab position and biaozhi stays null, and
        // the cells then receive that null.
        if (m_Param!=null)
        {
        	m_Ctrl.root.transform.position= m_Param.pos;
        	biaozhi= m_Param.biaozhi;
        }
           

        RegisterScreenClose(m_Ctrl.btnClose);

        InitEvent();

        InitScreen();
    }

    void InitEvent()
    {

        // Each listener acts only when its toggle turns on. A toggle turning off does nothing, so
        // only the newly selected tab drives SetMode.
        m_Ctrl.togEmoji.onValueChanged.AddListener(delegate (bool v) {
            if (v)
            {
                SetMode(EUIChatInputMode.Emoji);
            }
        });

        m_Ctrl.togItem.onValueChanged.AddListener(delegate (bool v) {
        	if (v)
            {
       			 SetMode(EUIChatInputMode.Item);
       		}
        });

        m_Ctrl.togPet.onValueChanged.AddListener(delegate (bool v) {
        	if (v)
            {
       			 SetMode(EUIChatInputMode.Pet);
        	}
        });

    }




    void SetMode(EUIChatInputMode mode)
    {
        // Exactly one of the three panels stays active, the one matching mode.
        m_Ctrl.goEmoji.SetActive(mode== EUIChatInputMode.Emoji);
        m_Ctrl.goItem.SetActive(mode== EUIChatInputMode.Item);
        m_Ctrl.goPet.SetActive(mode== EUIChatInputMode.Pet);
        switch (mode)
        {
            case EUIChatInputMode.Emoji:
                // The emoji count is read from config every time the tab is entered, and indices 0
                // to count-1 are later looked up in the same emojiList.
                m_Ctrl.reuseLayoutEmoji.cellCount= Common.m_Configs.GetConfig().emojiList.Count;
                m_Ctrl.reuseLayoutEmoji.Rebuild(true);
                break;
            case EUIChatInputMode.Item:
                  //获取
                itemInfos.Clear();
                itemInfoKeys.Clear();
                itemInfos.AddRange(Singleton<Role>.Instance.itemInfos.Values);
                itemInfoKeys.AddRange(Singleton<Role>.Instance.itemInfos.Keys);
                // cellCount is set before Rebuild so the layout requests only indices that exist
                // in the freshly filled lists.
                m_Ctrl.reuseLayoutItem.cellCount= itemInfos.Count;
              
                m_Ctrl.reuseLayoutItem.Rebuild(true);
                break;

             case EUIChatInputMode.Pet:
                  //获取
                petInfos.Clear();
                // Same snapshot pattern as the item tab: values and keys are copied one after the
                // other, and OnUpdatePetItem pairs them by index.
                petInfoKeys.Clear();
                petInfos.AddRange(Singleton<Role>.Instance.petInfos.Values);
                petInfoKeys.AddRange(Singleton<Role>.Instance.petInfos.Keys);
                m_Ctrl.reuseLayoutPet.cellCount= petInfos.Count;
                m_Ctrl.reuseLayoutPet.Rebuild(true);
                break;






        }
    }


    void InitScreen()
    {

        // Each layout gets its cell screen type and update callback. Cell counts start at 0, so
        // nothing is built until SetMode runs. The callbacks are added with +=, so running this
        // twice would add each callback twice.
        m_Ctrl.reuseLayoutEmoji.cellScreenBase = typeof(UIChatInputEmojiScreen);
        m_Ctrl.reuseLayoutEmoji.onUpdateCell += OnUpdateEmojiItem;
        m_Ctrl.reuseLayoutEmoji.cellCount = 0;

        m_Ctrl.reuseLayoutItem.cellScreenBase = typeof(UIChatInputItemScreen);
        m_Ctrl.reuseLayoutItem.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayoutItem.cellCount = 0;

        m_Ctrl.reuseLayoutPet.cellScreenBase= typeof(UIChatInputPetScreen);
        m_Ctrl.reuseLayoutPet.onUpdateCell += OnUpdatePetItem;
        m_Ctrl.reuseLayoutPet.cellCount = 0;

        m_Ctrl.togEmoji.NewIsOn= true;
    }

    void OnUpdateEmojiItem(SubScreenBase subScreenBase, int index)
    {
        UIChatInputEmojiScreen cellScreen = subScreenBase as UIChatInputEmojiScreen;
        // The cell receives the config entry, its own index and biaozhi.
        cellScreen.UpdateItem(Common.m_Configs.GetConfig().emojiList[index],index,biaozhi);
    }

    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIChatInputItemScreen cellScreen = subScreenBase as UIChatInputItemScreen;
        // Reads the snapshot taken in SetMode, not the role's live collection, so indices stay
        // within the cellCount set at the last rebuild.
        cellScreen.UpdateItem(itemInfos[index],itemInfoKeys[index],biaozhi);
    }
    void OnUpdatePetItem(SubScreenBase subScreenBase, int index)
    {
        UIChatInputPetScreen cellScreen = subScreenBase as  UIChatInputPetScreen;
        cellScreen.UpdateItem(petInfos[index],petInfoKeys[index],biaozhi);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Recycles only the chatinput bundle loaded in OnHuanPi.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatinput"));
    }
}    
