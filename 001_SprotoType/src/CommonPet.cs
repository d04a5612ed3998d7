/*
 * Shows one pet tile: an icon, a level line and a name, with the name and level texts shown or
 * hidden by inspector flags at construction. UpdatePet fills it either from a config id, by
 * looking up the monster definition, or from a SprotoType.PetInfo, which also records the info and
 * its index. A click passes the stored info and index to onConfirm, and the stored id, narrowed to
 * int, to onConfirmInfo. Each parameter constructor sets only one of these callbacks, and nothing
 * is called when no parameter was given.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class CommonPetCtrl : UISubCtrlBase
{
    public Button btnBg;
    public Image imgIcon;
    public TextMeshProUGUI txtNum;
    public TextMeshProUGUI txtName;
    public bool showName;//是否显示名字
    public bool showNum;
}

public class CommonPetScreenParameter : ScreenParameter
{
    public Action<SprotoType.PetInfo,int> onConfirm; //选中后回调
    public Action<int> onConfirmInfo; //选中后回调
    public CommonPetScreenParameter(Action<SprotoType.PetInfo,int> _onConfirm)
    {
        onConfirm = _onConfirm;
    }
    public CommonPetScreenParameter(Action<int> _onConfirmInfo)
    {
        onConfirmInfo = _onConfirmInfo;
    }
}

public class CommonPetScreen : SubScreenBase
{
    public CommonPetCtrl m_Ctrl;
    private CommonPetScreenParameter m_Param;
    private SprotoType.PetInfo info;
    public int index;
    private long itemId;
    /// <summary>
    /// The control and parameter are resolved here rather than in OnInit, so the update methods
    /// have m_Ctrl even before OnInit runs.
    /// </summary>
    public CommonPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as CommonPetCtrl;
        m_Param = param as CommonPetScreenParameter;
        
        m_Ctrl.txtName.SetActiveEx(m_Ctrl.showName);
        m_Ctrl.txtNum.SetActiveEx(m_Ctrl.showNum);
    }

    public void SetIndex(int _index)
    {
        index = _index;
    }

    public void SetInfo(SprotoType.PetInfo _info)
    {
        info = _info;
        SetPetId(info.petId);
        SetIndex((int)info.petIndex);
    }

    public void SetPetId(long id)
    {
        itemId = id;
    }
    /// <summary>
    /// 不带任何参数
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="tran"></param>
    /// <param name="level"></param>
    /// <param name="head"></param>
    public void UpdatePet(long itemId, int tran = 0, int level = 0, bool head = false,string name="")
    {
        SetPetId(itemId);
        var item = Common.m_Configs.GetMonsterByID(itemId);

        if (head)
        {
            PetHeadImage(item.imageId);
        }
        else
        {
            PetStaticImage(item.imageId);
        }

        Petlevel(tran, level);

        if (string.IsNullOrEmpty(name))
        {
            m_Ctrl.txtName.text = DataManager.Instance.GetPetNameById(item.ID);
        }
        else
        {
            m_Ctrl.txtName.text = name;
        }
    }

    public void UpdatePet(SprotoType.PetInfo _pet)
    {
        SetInfo(_pet);
        PetHeadImage((int)_pet.imageId);
        Petlevel((int)_pet.trans, (int)_pet.level);
        var name = _pet.name;
        if (string.IsNullOrEmpty(name))
        {
            name = DataManager.Instance.GetPetNameById(_pet.petId);
        }
        m_Ctrl.txtName.text = name;
    }

    /// <summary>
    /// 静态图片
    /// </summary>
    /// <param name="itemId"></param>
    public void PetStaticImage(long itemId)
    {
        // An id of zero or less hides the icon, though a sprite is still requested for it.
        m_Ctrl.imgIcon.SetActiveEx(itemId > 0);

        m_Ctrl.imgIcon.sprite = UITool.GetPetStaticImage(itemId);
    }

    public void PetHeadImage(int imageId)
    {
        m_Ctrl.imgIcon.SetActiveEx(imageId > 0);
        m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(imageId);
    }

    public void Petlevel(int trans, int level)
    {
        m_Ctrl.txtNum.text = string.Format(LanguageUtil.GetLanguageMsgByID(31007), trans, level);
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.btnBg.onClick.RemoveAllListeners();
        m_Ctrl.btnBg.onClick.AddListener(OnClickItem);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btnBg.onClick.RemoveListener(OnClickItem);
    }

    private void OnClickItem()
    {
        if (m_Param != null)
        {
            m_Param.onConfirm?.Invoke(info, index);
            m_Param.onConfirmInfo?.Invoke((int)itemId);
        }
    }
}
