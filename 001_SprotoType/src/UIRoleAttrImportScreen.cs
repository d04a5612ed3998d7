/*
 * Shows one saved point allocation of a role, taken from roleAttr.pointSave at the given index,
 * and lets the player apply or delete it. The parameter looks up the save entry when it is built,
 * and InitEvent fills four value labels and a title from it. The Use and Delete buttons send a
 * RolePointSave request with the matching action, the index and the role id. Delete goes through a
 * Yes/No confirmation first, and the RolePointSave response closes the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;
//确认属性导入

public class UIRoleAttrImportCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnUse;
    public Button btnDel;
    public TextMeshProUGUI txtContent;
    public TextMeshProUGUI txtVitality;
    public TextMeshProUGUI txtStrength;
    public TextMeshProUGUI txtStamina;
    public TextMeshProUGUI txtSpeed;
    public UIImgHuanPi huanPi;//UIImgHuanPi
}

public class UIRoleAttrImportScreenParam : ScreenParameter
{
    public SprotoType.RoleAttr.pointSaveInfo pointSaveInfo;
    public int index;
    public Role role;
    /// <summary>
    /// index must be a valid position in pointSave, because the entry is looked up here when the
    /// parameter is constructed. The screen then works from this pointSaveInfo instead of reading
    /// pointSave again.
    /// </summary>
    public UIRoleAttrImportScreenParam(int _index, Role _role)
    {
        index = _index;
        role = _role;
        pointSaveInfo = _role.roleAttr.pointSave[index];
    }
}

public class UIRoleAttrImportScreen : ScreenBase
{
    private UIRoleAttrImportCtrl m_Ctrl;
    private UIRoleAttrImportScreenParam m_Param;

    public UIRoleAttrImportScreen(ScreenParameter parameter) : base("UIRoleAttrImport", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is set only here, and InitEvent dereferences it from OnInit, so it relies on this
        // having run first.
        m_Ctrl = (UIRoleAttrImportCtrl)this.ctrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_tili");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_liliang");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_sudu");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_newrole"), "img_juese_naili");

    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Param = (UIRoleAttrImportScreenParam)this.param;
        InitEvent();
    }

    private void InitEvent()
    { 
         //注册关闭
         this.RegisterScreenClose(m_Ctrl.btnClose);
         m_Ctrl.btnUse.onClick.AddListener(OnClickBtnUse);
         m_Ctrl.btnDel.onClick.AddListener(OnClickBtnDel);
         EventManager.RegSprotoEvent<Role_RolePointSave.response>(OnRolePointSaveRespon);
         // Save fields map to labels as follows: hp to vitality, gj to strength, fy to stamina and
         // mj to speed.
         m_Ctrl.txtVitality.text = m_Param.pointSaveInfo.hp.ToString();
         m_Ctrl.txtStrength.text = m_Param.pointSaveInfo.gj.ToString();
         m_Ctrl.txtStamina.text = m_Param.pointSaveInfo.fy.ToString();
         m_Ctrl.txtSpeed.text = m_Param.pointSaveInfo.mj.ToString();
         // The slot is shown one-based: index 0 is passed as 1 to message 70879, and the styled
         // result fills the placeholder of message 70319.
         var indexStr = LanguageUtil.GetLanguageMsgByID(70879, new object[] { m_Param.index + 1 });
         m_Ctrl.txtContent.text = string.Format(LanguageUtil.GetLanguageMsgByID(70319),
             StringUtil.TextStyleToString(indexStr, ETextColor.C16, ETextSize.S5, ETextOutLine.O4));
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Matches the registration made in InitEvent.
        EventManager.UnRegSprotoEvent<Role_RolePointSave.response>(OnRolePointSaveRespon);
    }

    /// <summary>
    /// Closes on any RolePointSave response, whether Use or Delete sent the request; the response
    /// content is not read.
    /// </summary>
    void OnRolePointSaveRespon(SprotoType.Role_RolePointSave.response response)
    {
        CloseSelf();
    }

    void OnClickBtnUse()
    {
        // Sends the Export action right away, with no confirmation, unlike Delete.
        ClientSendProtocolMsg.SendRolePointSave(ClientSendProtocolMsg.EPointSaveAction.Export, m_Param.index, m_Param.role.roleAttr.rid);
    }

    void OnClickBtnDel()
    {
        // Message 31815 is formatted with four empty strings, and the Delete request is sent only
        // when the player answers Yes.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                    LanguageUtil.GetLanguageMsgByID(31815, new object[] { "","","",""}), result =>
                    {
                        if (result == EResult.Yes)
                        {
                            ClientSendProtocolMsg.SendRolePointSave(ClientSendProtocolMsg.EPointSaveAction.Delete, m_Param.index, m_Param.role.roleAttr.rid);
                        }
                    }, null, EBoxStyle.YesNo));
    }
}
