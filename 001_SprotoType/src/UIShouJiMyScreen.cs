/*
 * Shows the player's pet photo album: sixteen reusable cells, the owner's name and head icon, and
 * an editable album note. On init the screen requests the role info and the photo list. Every
 * reply that changes the album (a move, an upload from collect, depot or bag, or a delete)
 * triggers a new list request; the list reply replaces petCollectInfos and rebuilds the layout,
 * which calls onUpdate for each cell. The JiaoHuan flag turns on swap mode, in which cells report
 * clicks through onClickZhaoXiang and two clicks are paired into one move request. OnDestroy
 * unregisters every server handler that InitEvent registered.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Data;


/// <summary>
/// Scene references for the album page; UIShouJiMyScreen casts its ctrl to this type.
/// </summary>
public class UIShouJiMyCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public TMP_InputField inputField;
    public Button btnZhengli;
    public Button btnQuxiao;
    public Image select;
}
public class UIShouJiMyScreen : SubScreenBase
{
    private UIShouJiMyCtrl m_Ctrl;

    private int headId = 0;
    private string myName = "";
    /// <summary>
    /// Album photos keyed by one-based slot; each list reply replaces the whole dictionary, so a
    /// slot missing from the reply renders empty.
    /// </summary>
    private Dictionary<long,SprotoType.photoPetInfo> petCollectInfos = new Dictionary<long, SprotoType.photoPetInfo>();
    /// <summary>
    /// Public because each cell reads it when clicked; both buttons set it and then call
    /// SetJiaohuan, so the button state stays in step with it.
    /// </summary>
    public bool JiaoHuan = false;
    /// <summary>
    /// One-based slot of the first pick in swap mode, or -1 when nothing is picked; photoPet and
    /// select belong to the same pick, and photoPet is null if that slot was empty.
    /// </summary>
    private int index = -1;
    private SprotoType.photoPetInfo photoPet;
    GameObject select = null;
    public UIShouJiMyScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiMyCtrl;

        // Runs before the buttons are wired, so the screen opens with JiaoHuan false: the organise
        // button is shown and the cancel button and highlight are hidden.
        SetJiaohuan();
        InitEvent();
        InitScreen();
        // The reply handlers are registered above before these two requests go out.
        ClientSendProtocolMsg.SendGetNewFriendRoleInfo(Role.curLoginRid);
        ClientSendProtocolMsg.SendGetPetPhotoList();
    }
    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.PetCollect_GetPetPhotoList.response>(OnGetPetPhotoList);
        EventManager.RegSprotoEvent<SprotoType.NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_ChangePetPhotoPos.response>(OnChangePetPhotoPos);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_UploadPetPhotoFromCollect.response>(OnUploadPetPhotoFromCollect);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_DeletePetPhoto.response>(OnDeletePetPhoto);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_UploadPetPhotoFromDepot.response>(OnUploadPetPhotoFromDepot);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_UploadPetPhotoFromBag.response>(OnUploadPetPhotoFromBag);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_AddPhotoName.response>(OnAddPhotoName);
        EventManager.onClickZhaoXiang.AddEventListener(onClickZhaoXiang);
        // The organise button only turns on swap mode; picks happen through cell broadcasts.
        m_Ctrl.btnZhengli.onClick.AddListener(delegate ()
        {
            JiaoHuan = true;
            SetJiaohuan();
        });
        // Cancel leaves swap mode and drops any half-made pick, hiding its highlight, so the next
        // swap starts again from a first click.
        m_Ctrl.btnQuxiao.onClick.AddListener(delegate ()
        {
            JiaoHuan = false;
            SetJiaohuan();
            if (select != null)
            {
                select.SetActive(false);
            }
            photoPet = null;
            index = -1;
        });
        // The note is sent every time editing ends; OnAddPhotoName writes the server's name back
        // into the field.
        m_Ctrl.inputField.onEndEdit.AddListener(delegate (string str)
        {
            ClientSendProtocolMsg.SendAddPhotoName(str);
        });
    }
    private void SetJiaohuan()
    {
        m_Ctrl.select.SetActiveEx(JiaoHuan);
        m_Ctrl.btnZhengli.SetActiveEx(!JiaoHuan);
        m_Ctrl.btnQuxiao.SetActiveEx(JiaoHuan);
    }
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIShouJiMyItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        // The grid has 16 cells; onUpdate maps each zero-based cell index to slot index+1.
        m_Ctrl.reuseLayout.cellCount = 16;
    }
    /// <summary>
    /// Pairs two swap-mode clicks. The first click records the slot and shows its highlight. On the
    /// second click, the same photo again cancels the pick; otherwise a move is sent from the first
    /// pick to the second, using a photo's pos or an empty slot's number. Example: a photo at pos
    /// 3, then empty slot 5, sends (3, 5). Two empty slots in a row send nothing, and the first
    /// pick stays.
    /// </summary>
    private void onClickZhaoXiang(SprotoType.photoPetInfo _photoPet,int _index,GameObject _select)
    {

        if (index == -1)
        {
            photoPet = _photoPet;
            select = _select;
            index = _index;
            select.SetActive(true);
        }
        else
        {

            if (photoPet != null)
            {
                if (_photoPet != null)
                {
                    if (photoPet.pos == _photoPet.pos)
                    {
                        // The same position was clicked twice, so the pick is cleared and no
                        // request is sent.
                        photoPet = null;
                        _select.SetActive(false);
                        index = -1;
                    }
                    else
                    {
                        // The first pick's highlight is hidden before the request; the list
                        // refresh that follows the reply redraws both cells.
                        select.SetActive(false);
                        ClientSendProtocolMsg.SendChangePetPhotoPos(photoPet.pos, _photoPet.pos);
                        photoPet = null;
                        index = -1;
                        
                    }
                }
                else
                {
                    select.SetActive(false);
                    // _index is the one-based slot of the empty cell clicked second.
                    ClientSendProtocolMsg.SendChangePetPhotoPos(photoPet.pos, _index);
                    photoPet = null;
                    index = -1;
                }

            }
            else
            {
                if (_photoPet != null)
                {
                    select.SetActive(false);
                    // The first pick had no photo, so its one-based slot number is sent as the
                    // source.
                    ClientSendProtocolMsg.SendChangePetPhotoPos(index, _photoPet.pos);
                    photoPet = null;
                    index = -1;
                }
            }

        }
    }

    /// <summary>
    /// 获取照相相册
    /// </summary>
    private void OnGetPetPhotoList(SprotoType.PetCollect_GetPetPhotoList.response response)
    {
        // The reply's dictionary replaces the local one, and Rebuild then reruns onUpdate for
        // every cell.
        petCollectInfos = response.collectInfo;
        m_Ctrl.inputField.text = response.name;
        m_Ctrl.reuseLayout.Rebuild(true);
    }
    private void onUpdate(SubScreenBase subScreen, int index)
    {
        UIShouJiMyItemScreen item = subScreen as UIShouJiMyItemScreen;
        // Cell 0 reads slot 1, and so on; a missing key gives an empty cell. The zero-based index
        // is passed on because the cell adds one itself.
        if (petCollectInfos.ContainsKey(index + 1))
        {
            item.Updata(petCollectInfos[index + 1],index,this);
        }
        else
        {
            item.Updata(null, index, this);
        }
    }
    /// <summary>
    /// 获取玩家信息
    /// </summary>
    private void OnGetNewFriendRoleInfo(SprotoType.NewEmail_GetNewFriendRoleInfo.response response)
    {
        // headId is narrowed to int for UITool.GetMail, which supplies the head sprite.
        headId = (int)response.headId;
        myName = response.name;
        m_Ctrl.txtName.text = myName;
        m_Ctrl.imgIcon.sprite = UITool.GetMail(headId);
    }


    /// <summary>
    /// 交换相册照片位置
    /// </summary>
    private void OnChangePetPhotoPos(SprotoType.PetCollect_ChangePetPhotoPos.response response)
    {
        // The move reply carries no album data that is used here; the screen re-requests the full
        // list, and the list reply redraws the cells. The upload and delete handlers below work
        // the same way.
        ClientSendProtocolMsg.SendGetPetPhotoList();
    }


    /// <summary>
    /// 上架宠物到照相相册中
    /// </summary>
    private void OnUploadPetPhotoFromCollect(SprotoType.PetCollect_UploadPetPhotoFromCollect.response response)
    {
        ClientSendProtocolMsg.SendGetPetPhotoList();
    }


    /// <summary>
    /// 对某格照相相册删除
    /// </summary>
    private void OnDeletePetPhoto(SprotoType.PetCollect_DeletePetPhoto.response response)
    {
        ClientSendProtocolMsg.SendGetPetPhotoList();
    }


    /// <summary>
    /// 移动仓库中宠物照相相册
    /// </summary>
    private void OnUploadPetPhotoFromDepot(SprotoType.PetCollect_UploadPetPhotoFromDepot.response response)
    {
        ClientSendProtocolMsg.SendGetPetPhotoList();
    }

    /// <summary>
    /// 移动背包中宠物到照相相册
    /// </summary>
    private void OnUploadPetPhotoFromBag(SprotoType.PetCollect_UploadPetPhotoFromBag.response response)
    {
        ClientSendProtocolMsg.SendGetPetPhotoList();
    }


    /// <summary>
    /// 为相册添加备注信息
    /// </summary>
    private void OnAddPhotoName(SprotoType.PetCollect_AddPhotoName.response response)
    {
        // Only the field changes here; the photo cells are not redrawn.
        m_Ctrl.inputField.text = response.name;
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unregistration mirrors InitEvent, so a closed album stops reacting to later replies and
        // cell broadcasts.
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_GetPetPhotoList.response>(OnGetPetPhotoList);
        EventManager.UnRegSprotoEvent<SprotoType.NewEmail_GetNewFriendRoleInfo.response>(OnGetNewFriendRoleInfo);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_ChangePetPhotoPos.response>(OnChangePetPhotoPos);
        EventManager.onClickZhaoXiang.RemoveListener(onClickZhaoXiang);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_UploadPetPhotoFromCollect.response>(OnUploadPetPhotoFromCollect);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_DeletePetPhoto.response>(OnDeletePetPhoto);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_UploadPetPhotoFromDepot.response>(OnUploadPetPhotoFromDepot);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_UploadPetPhotoFromBag.response>(OnUploadPetPhotoFromBag);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_AddPhotoName.response>(OnAddPhotoName);
    }
}
