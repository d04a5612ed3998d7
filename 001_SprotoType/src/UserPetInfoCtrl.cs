/*
 * Keeps a panel showing the logged-in role's level, head, HP and MP, and the fighting pet's head,
 * HP, level and experience. Awake sets twelve sprites, subscribes to role HP/MP and pet events,
 * then draws both halves once. OnRole and OnPet each rebuild their half from current data, so each
 * event handler just calls one of them. OnDestroy removes the four event subscriptions made in
 * InitEvent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UserPetInfoCtrl : MonoBehaviour
{
    /// <summary>
    /// OnRole reads this cached instance, while the HP/MP handlers compare event ids against
    /// Role.curLoginRid.
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    public UIImgHuanPi_yh huanPi_Yh;
    public Image imgRole;
    public Image imgPet;
    public Image imgRoleHp;
    public Image imgRoleMp;
    public Image imgPetHp;
    public Image imgExp;
    public TextMeshProUGUI txtRoleLevel;
    public TextMeshProUGUI txtPetLevel;
    public TextMeshProUGUI txtRoleHp;
    public TextMeshProUGUI txtRoleMp;
    public TextMeshProUGUI txtPetHp;
    public TextMeshProUGUI txtPetExp;
    public Button btnRole;
    public Button btnPet;
    public Image imgAdd;
    void Awake()
    {
        // Sprites come from the uispr_uihome bundle and are assigned by fixed index, so
        // huanPi_Yh.images needs at least twelve entries in this order; indices 4, 6, 8 and 10 get
        // bar fills, each after a line_di at the index before it.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "bg_player_pet2");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "bg_player_pet1");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "bg_player_pet");


        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_di");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_hp1");

        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_di");
        huanPi_Yh.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_mp2");

        huanPi_Yh.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_di");
        huanPi_Yh.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_hp1");

        huanPi_Yh.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_di");
        huanPi_Yh.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "line_exp3");


        huanPi_Yh.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_jiahao5");
        // Subscriptions are made first, then InitScreen fills both halves from current data, so
        // the panel is correct even before any event fires.
        InitEvent();
        InitScreen();
    }
    private void InitEvent()
    {
        EventManager.OnRoleHpChange.AddEventListener(OnRoleHpChange);
        EventManager.OnRoleMpChange.AddEventListener(OnRoleMpChange);
        EventManager.OnPetAddDelMessage.AddEventListener(OnPetAddDelMessage);
        EventManager.OnPetInfoChange.AddEventListener(OnPetInfoChange);
        // Clearing the button listeners first means each click opens its screen once, even if
        // InitEvent runs again on the same buttons.
        btnRole.onClick.RemoveAllListeners();
        btnPet.onClick.RemoveAllListeners();
        btnRole.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleShowScreen>(null, true);
        });
        btnPet.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(null, true);
        });
    }


    /// <summary>
    /// Both pet events ignore their payloads and redraw from GetFightPetInfo, so any add, removal
    /// or change of a pet refreshes the whole pet half.
    /// </summary>
    private void OnPetAddDelMessage(Dictionary<long, SprotoType.PetInfo> p, Dictionary<long, string> pp)
    {
        OnPet();
    }

    private void OnPetInfoChange(List<PetInfoChange> petInfoChanges)
    {
        OnPet();
    }

    private void OnRoleHpChange(long rid)
    {
        // HP and MP events carry a role id; only changes for the logged-in role redraw.
        if (rid == Role.curLoginRid)
        {
            OnRole();
        };
    }
    private void OnRoleMpChange(long rid)
    {
        if (rid == Role.curLoginRid)
        {
            OnRole();
        };
    }

    void InitScreen()
    {
        OnRole();
        OnPet();
    }
    void OnRole()
    {
        txtRoleLevel.text = LanguageUtil.GetLanguageMsgByID(71101, new object[] { role.roleAttr.trans, role.roleAttr.level });
        imgRole.sprite = UITool.GetHeadSprite(role.roleAttr.headId);
        txtRoleHp.text = role.roleAttr.hp.ToString();
        txtRoleMp.text = role.roleAttr.mp.ToString();
        // Multiplying the max by 1.0f forces float division: hp 30 with hpMax 120 gives 0.25,
        // where integer division would give 0.
        imgRoleHp.fillAmount = role.roleAttr.hp / (role.roleAttr.hpMax * 1.0f);
        imgRoleMp.fillAmount = role.roleAttr.mp / (role.roleAttr.mpMax * 1.0f);
    }
    void OnPet()
    {
        // A null result means the logged-in role has no fighting pet and sends the panel to the
        // empty branch.
        var petinfo = Singleton<PetLogic>.Instance.GetFightPetInfo(Role.curLoginRid);
        if (petinfo != null)
        {
            imgPet.sprite = UITool.GetHeadSprite(petinfo.imageId);
            imgPet.SetActiveEx(true);
            txtPetHp.text = petinfo.hp.ToString();
            float fillAmount = petinfo.hp / (petinfo.hpMax * 1.0f);
            imgPetHp.fillAmount = fillAmount;
            txtPetLevel.text = LanguageUtil.GetLanguageMsgByID(71101, new object[] { petinfo.trans, petinfo.level });
            // The bar is current exp over the amount GetNextLevelExp returns for the pet's level,
            // e.g. 50 of 200 gives 0.25.
            long exp = Singleton<PetLogic>.Instance.GetNextLevelExp((int)petinfo.level);
            imgExp.fillAmount = petinfo.exp / (exp * 1.0f);
            int maxLevel = 140;
            // petMaxLevel is indexed by trans, and a trans past the end uses the last entry: with
            // five entries, trans 2 reads index 2 and trans 7 reads index 4.
            var petAttrs = Common.m_Configs.GetConfig().petMaxLevel;
            if (petinfo.trans >= petAttrs.Count)
            {
                maxLevel = petAttrs[petAttrs.Count - 1];
            }
            else
            {
                maxLevel = petAttrs[(int)petinfo.trans];
            }
            // At the level cap the exp text is blanked and the bar forced full, overriding the
            // ratio set above.
            if (petinfo.level == maxLevel)
            {
                txtPetExp.text = "";
                imgExp.fillAmount = 1;
            }
            else
            {
                txtPetExp.text = petinfo.exp.ToString();
            }
            imgPetHp.SetActiveEx(true);
            imgExp.SetActiveEx(true);
            imgAdd.SetActiveEx(false);
        }
        else
        {
            // Without a fighting pet the numbers read 0, the level text is cleared, head and bars
            // are hidden, and imgAdd is shown.
            txtPetHp.text = 0.ToString();
            txtPetExp.text = 0.ToString();
            txtPetLevel.text = "";
            imgPet.SetActiveEx(false);
            imgPetHp.SetActiveEx(false);
            imgExp.SetActiveEx(false);
            imgAdd.SetActiveEx(true);
        }
        
    }

    /// <summary>
    /// Both response handlers redraw the matching half from current data; the message argument is
    /// not read.
    /// </summary>
    void RoleInfoResponse(MessageRouteArg arg)
    {
        OnRole();
    }
    void PetInfoResponse(MessageRouteArg arg)
    {
        OnPet();
    }

    private void OnDestroy()
    {
        // Removes the four subscriptions made in InitEvent, so these events no longer call into
        // the destroyed component.
        EventManager.OnRoleHpChange.RemoveListener(OnRoleHpChange);
        EventManager.OnRoleMpChange.RemoveListener(OnRoleMpChange);
        EventManager.OnPetAddDelMessage.RemoveListener(OnPetAddDelMessage);
        EventManager.OnPetInfoChange.RemoveListener(OnPetInfoChange);
    }
}
