/*
 * A Unity editor scene for authoring per-sprite shader effects. It moves through four panels:
 * Open, New, Edit and Preview. Loading or creating an effect id fills the edit state: a fx type
 * for each of three renderers (role, back, front), plus ride-pet and mask-same flags. Edit actions
 * add or remove effect components on a live sprite, and staging copies their field values into the
 * in-memory SpriteFxJsonInfo. Export then writes that object as JSON to charFx{fxId}.txt, which
 * load, search and preview read back. Preview lists every such file and lays out up to 15 sprites
 * per page.
 */
using System;
using System.Linq;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using DG.Tweening;

public class SpriteFxEditor : MonoBehaviour
{
    private readonly GoManager m_GoManager = Singleton<GoManager>.Instance;

    /// <summary>
    /// Win32 MessageBox through P/Invoke, so this editor runs only on Windows. Type 0 shows OK
    /// only; type 1 shows OK/Cancel, and the return is 1 when OK is pressed.
    /// </summary>
    [DllImport("User32.dll", EntryPoint = "MessageBox", CharSet = CharSet.Auto, SetLastError = true, ThrowOnUnmappableChar = true)]
    public static extern int MessageBox(IntPtr handle, string message, string title, int type);
    
    public SpriteFxEditorCtrl m_Ctrl;
    /// <summary>
    /// The single sprite being edited. It is null until LoadRole, LoadRide or LoadSpriteFxTxt
    /// creates it, and OnBreakNew sets it back to null.
    /// </summary>
    private UIRoleNormalEvent uIRoleNormal;
    /// <summary>
    /// Renderer picked by the role/ride/mask toggles. AddFx reads it to decide which renderer gets
    /// the new effect.
    /// </summary>
    private SelectMode mode;
    private long fxId;
    private SpriteFXType roleFxType;
    private SpriteFXType rideFxType;
    private SpriteFXType maskFxType;
    /// <summary>
    /// True when the edited sprite is a fixed body riding a pet. The pet image id then identifies
    /// an entry instead of the role image id.
    /// </summary>
    private bool isRidePetMode = false;
    /// <summary>
    /// When true, Update keeps copying the role renderer's effect values onto the front (mask)
    /// renderer.
    /// </summary>
    private bool isMaskRoleSame = false;
    private const int MaxCol = 5;
    private const int MaxRow = 3;

    /// <summary>
    /// Full list of .txt paths from the fx root folder, read when the Preview panel opens. Search
    /// filters are always rebuilt from it.
    /// </summary>
    private string[] files;
    
    /// <summary>
    /// The document being edited or previewed. Its unitRoleFxInfos hold one entry per rid, and each
    /// entry holds up to three renderer effects keyed by index 1, 2 or 3.
    /// </summary>
    private SpriteFxJsonInfo spriteFxJsonInfo = new SpriteFxJsonInfo();
    private float[] SliderMaxs = new float[] { 100, 1, 1 };

    /// <summary>
    /// Accumulates every console message since startup, so the console text grows with each
    /// staging.
    /// </summary>
    private StringBuilder consoleInfo = new StringBuilder();
    
    /// <summary>
    /// Index of the first entry shown on the current preview page; it moves in steps of 15.
    /// </summary>
    private int showSpriteFxOffset = 0;
    /// <summary>
    /// Paths currently backing the preview scroll list: either all of files or the results of the
    /// last search.
    /// </summary>
    private List<string>spriteFxPathList = new List<string>();

    private void Awake()
    {
        Init();
    }

    /// <summary>
    /// Order matters: configs and asset bundles must be ready before sprites can be created.
    /// Listeners are attached last, once the dropdowns already hold their options.
    /// </summary>
    private void Init()
    {
        Common.InitConfigsData(true);
        Singleton<AssetBundleMgr>.Instance.Init(false);
        ShowUI(UIType.Open);
        InitData();
        InitEvent();
    }

    /// <summary>
    /// Rescans the folder each time Preview opens, so newly exported files appear. It also hides
    /// both paging buttons until a file is chosen through ShowAllSpriteFx.
    /// </summary>
    private void InitPreviewUI()
    {
        files = Directory.GetFiles(SingletonTemplate<FileTool>.Instance.charFxRootPath, "*.txt");
        spriteFxPathList.Clear();
        spriteFxPathList.AddRange(files);
        m_Ctrl.scrollRect.cellScreenBase = typeof(SpriteFxEffectItemScreen);
        m_Ctrl.scrollRect.onUpdateCell = OnUpdateScrollRect;
        m_Ctrl.scrollRect.cellCount =spriteFxPathList.Count;
        m_Ctrl.btnNext.SetActiveEx(false);
        m_Ctrl.btnPre.SetActiveEx(false);
    }

    /// <summary>
    /// Called after a search changes spriteFxPathList, so the list shows the new count instead of
    /// the old cells.
    /// </summary>
    private void ReBuildScrollRect()
    {
        m_Ctrl.scrollRect.cellCount =spriteFxPathList.Count;
        m_Ctrl.scrollRect.Rebuild(true, false, false, false);
    }
    
    /// <summary>
    /// Destroys all previously shown sprites, then creates up to 15 starting at offset. Each is
    /// placed on a grid of MaxCol columns, 10 units apart.
    /// </summary>
    private void ShowSpriteFx(int offset=0)
    {
        SingletonTemplate<UIRoleAgenter>.DestroyInstance();
        SingletonMono<UIRoleCameraMgr>.DestroyInstance();
        var index = 0;
        for (var i = offset; i < spriteFxJsonInfo.unitRoleFxInfos.Count; i++)
        {
            var roleFxInfo = spriteFxJsonInfo.unitRoleFxInfos[i];
            var pos = m_Ctrl.roleOffsetPos.position;
            // Grid position from the page-local index. For example, index 7 gives column 7 % 5 = 2
            // and row 7 / 5 = 1, so the sprite sits 20 right and 10 up from roleOffsetPos.
            pos.x = pos.x + index % 5 * 10;
            pos.y = pos.y + index / MaxCol * 10;

            // Ride-pet files store the pet as rid, so the body is the fixed 100000 and every
            // stored renderer effect is applied. Plain files apply only the first unit to the role
            // renderer.
            if (spriteFxJsonInfo.isRidePet)
            {
                var uiRole = CreateSprite(100000, roleFxInfo.rid, pos);
                 foreach (var unitData in roleFxInfo.unitList)
                {
                         LoadSpriteFx(uiRole, unitData);
                }
            }
            else
            {
                var uiRole = CreateSprite(roleFxInfo.rid, 0, pos);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uiRole.m_RideRoleSpriteRender,
                    (SpriteFXType) roleFxInfo.unitList[0].fxType, roleFxInfo.unitList[0]);
            }

            index++;
            // 15 equals MaxCol * MaxRow, the size of one preview page.
            if (index >= 15)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Loads the chosen file into spriteFxJsonInfo, updates the entity-count label and shows the
    /// first page. The Next button appears only when there are more than 15 entries.
    /// </summary>
    public void ShowAllSpriteFx(string path)
    {
        if (spriteFxJsonInfo != null)
        {
            SingletonTemplate<UIRoleAgenter>.DestroyInstance();
            SingletonMono<UIRoleCameraMgr>.DestroyInstance();
        }
     
        LoadSpriteFxDataByTxt(path);
        m_Ctrl.fxRoleCount.text = string.Format("当前特效,主体数量为：{0}",spriteFxJsonInfo.unitRoleFxInfos.Count);
        m_Ctrl.btnNext.SetActiveEx(spriteFxJsonInfo.unitRoleFxInfos.Count>15);
        ShowSpriteFx();
    }
    
   private void OnUpdateScrollRect(SubScreenBase screenBase, int index)
   {
       // Each scroll cell is a SpriteFxEffectItemScreen and shows the file path at its list index.
       var btn = screenBase as SpriteFxEffectItemScreen;
       btn.SetContent(spriteFxPathList[index]);
   }
  
    /// <summary>
    /// Activates exactly one of the four panels, then runs that panel's setup.
    /// </summary>
    private void ShowUI(UIType type)
    {
        m_Ctrl.OpenUI.SetActive(type == UIType.Open);
        m_Ctrl.NewUI.SetActive(type == UIType.New);
        m_Ctrl.EditorUI.SetActive(type == UIType.Edit);
        m_Ctrl.previewUI.SetActive(type == UIType.Preview);
        switch (type)
        {
            case UIType.Open:
                break;
            case UIType.New:
                ShowNewFxInfo();
                break;
            // The ride id input, the ride toggle and the mask toggle appear only in ride-pet mode.
            // The mask toggle is also hidden when the mask just mirrors the role. The rid dropdown
            // is rebuilt from the current entries.
            case UIType.Edit:
                m_Ctrl.rideId.inputField.SetActiveEx(isRidePetMode);
                m_Ctrl.rideId.btn.SetActiveEx(isRidePetMode);
                m_Ctrl.selectRide.SetActiveEx(isRidePetMode);
                m_Ctrl.selectMask.SetActiveEx(isRidePetMode&&!isMaskRoleSame);
                m_Ctrl.dropdown.options.Clear();
                foreach (UnitRoleFxInfo unitRoleFxInfo in spriteFxJsonInfo.unitRoleFxInfos)
                {
                    Dropdown.OptionData data = new Dropdown.OptionData(unitRoleFxInfo.rid.ToString());
                    m_Ctrl.dropdown.options.Add(data);
                }

                break;
            case UIType.Preview:
                InitPreviewUI();
                break;
        }
    }

    private void ShowNewFxInfo()
    {
        m_Ctrl.newInfo.text = string.Format("FxId:{0},roleFx:{1},rideId:{2},maskId:{3}", fxId, roleFxType, rideFxType, maskFxType);
    }

    /// <summary>
    /// Replaces spriteFxJsonInfo with the parsed file. When the file is missing it logs and keeps
    /// the previous object.
    /// </summary>
    private void LoadSpriteFxDataByTxt(string path)
    {
        if (!File.Exists(path))
        {
            Debug.LogError("No Fonud file path :" + path);
            return;
        }

        var content = File.ReadAllText(path);
        spriteFxJsonInfo = JsonUtility.FromJson<SpriteFxJsonInfo>(content);
    }

    /// <summary>
    /// Parses a file without touching the edited state; search uses it to inspect every file.
    /// Returns null for a missing path.
    /// </summary>
    private SpriteFxJsonInfo GetSpriteFxJsonInfo(string path)
    {
        if (!File.Exists(path))
        {
            Debug.LogError("No Fonud file path :" + path);
            return null;
        }

       return JsonUtility.FromJson<SpriteFxJsonInfo>(File.ReadAllText(path));
    }
    
    /// <summary>
    /// Loads charFx{fxId}.txt and rebuilds the edit state from its first entry. The entry must
    /// exist. For ride pets, each unit's index (1 role, 2 back, 3 front) selects which fx type
    /// field it fills, and the sprite is body 100000 carrying the pet rid. Otherwise only the first
    /// unit's type is taken.
    /// </summary>
    private void LoadSpriteFxTxt()
    {
        var path = Path.Combine(SingletonTemplate<FileTool>.Instance.charFxRootPath, "charFx" + fxId + ".txt");
        LoadSpriteFxDataByTxt(path);
        if (spriteFxJsonInfo.isRidePet)
        {
            foreach (var unitFxInfo in spriteFxJsonInfo.unitRoleFxInfos[0].unitList)
            {
                switch (unitFxInfo.index)
                {
                    case 1:
                        roleFxType = (SpriteFXType) unitFxInfo.fxType;
                        break;
                    case 2:
                        rideFxType = (SpriteFXType) unitFxInfo.fxType;
                        break;
                    case 3:
                        maskFxType = (SpriteFXType) unitFxInfo.fxType;
                        break;
                }
            }
            uIRoleNormal = CreateSprite(100000, spriteFxJsonInfo.unitRoleFxInfos[0].rid);
        }
        else
        {
            roleFxType = (SpriteFXType) spriteFxJsonInfo.unitRoleFxInfos[0].unitList[0].fxType;
            uIRoleNormal = CreateSprite(spriteFxJsonInfo.unitRoleFxInfos[0].rid);
        }

        // The flags are copied only after the sprite exists. LoadedSpriteFxTxt then reads
        // isRidePetMode to choose which image id to look up.
        fxId = spriteFxJsonInfo.fxId;
        isRidePetMode = spriteFxJsonInfo.isRidePet;
        isMaskRoleSame = spriteFxJsonInfo.isRoleMaskSame;
        LoadedSpriteFxTxt();
    }
    /// <summary>
    /// Fills the three fx-type menus with None first, then one entry per key of
    /// SpriteFxHelper.FxDic. The option texts are the enum names, so the Enum.Parse calls in the
    /// add handlers turn them back into types.
    /// </summary>
    private void InitData()
    {
        Dropdown.OptionData nullOption = new Dropdown.OptionData(SpriteFXType.None.ToString());
        m_Ctrl.selectMenuRold.dropdown.options.Add(nullOption);
        m_Ctrl.selectMenuRide.dropdown.options.Add(nullOption);
        m_Ctrl.selectMenuMask.dropdown.options.Add(nullOption);
        foreach (var spriteFx in SpriteFxHelper.FxDic)
        {
            var data =new Dropdown.OptionData(spriteFx.Key.ToString());
            m_Ctrl.selectMenuRold.dropdown.options.Add(data);
            m_Ctrl.selectMenuRide.dropdown.options.Add(data);
            m_Ctrl.selectMenuMask.dropdown.options.Add(data);
        }
        
        // Adds BgType values 0 to 3 in order. OnSelectBg uses the same index into bgList, so
        // bgList must be ordered to match.
        for (var i = 0; i < 4; i++)
        {
            var data =new Dropdown.OptionData(((BgType) i).ToString());
            m_Ctrl.dropdownSelectBg.options.Add(data);
        }
    }

    /// <summary>
    /// Rebuilds the parameter panel with one row per attribute registered for this type. Each row
    /// is bound to a field of the given component and capped by the attribute's maxValue. A null
    /// component leaves the existing rows untouched.
    /// </summary>
    private void InitAttr(SpriteFXType type, object fxObj)
    {
        if (fxObj == null)
            return;
        ClearAttr();
        foreach (var attr in SpriteFxRegister.SpriteFxList[type])
        {
           var item = GameObject.Instantiate(m_Ctrl.paramTmp, m_Ctrl.attrObj.transform);
           item.GetComponent<SpriteFxParamItem>().SetContent(attr.name, attr.fieldName, fxObj);
           item.GetComponent<SpriteFxParamItem>().SetSliderMax(attr.maxValue);
           item.SetActive(true);
        }
    }

    /// <summary>
    /// Mirrors role effect values onto the mask renderer while isMaskRoleSame is set. Dirty is
    /// reset only after a copy, so a change made while the role has no effect component stays
    /// pending.
    /// </summary>
    public void Update()
    {
        if (isMaskRoleSame)
        {
            if (uIRoleNormal&&SpriteFxParamItem.Dirty)
            {
                var roleFx = uIRoleNormal.m_RideRoleSpriteRender.GetComponent(SpriteFxHelper.FxDic[roleFxType]);
                if (roleFx != null)
                {
                    var values=SpriteFxRegister.GetFieldValues(roleFxType, roleFx);
                    var maskFx = uIRoleNormal.m_RideFrontSpriteRender.GetComponent(SpriteFxHelper.FxDic[maskFxType]);
                    SpriteFxRegister.SetFieldValues(maskFxType, maskFx,values);
                    SpriteFxParamItem.Dirty = false;
                }
            }
        }
    }

    /// <summary>
    /// Unity's Destroy is deferred to the end of the frame, so childCount does not shrink during
    /// the loop and every child is visited.
    /// </summary>
    private void ClearAttr()
    {
        for (int i = 0; i < m_Ctrl.attrObj.transform.childCount; i++)
        {
            Destroy(m_Ctrl.attrObj.transform.GetChild(i).gameObject);
        }
    }

    private void InitEvent()
    {
        m_Ctrl.roleId.btn.onClick.AddListener(LoadRole);
        m_Ctrl.rideId.btn.onClick.AddListener(LoadRide);
        m_Ctrl.btnAction.onClick.AddListener(ChangeAction);
        m_Ctrl.btnDir.onClick.AddListener(ChangeDir);
        m_Ctrl.btnAdd.onClick.AddListener(AddFx);
        m_Ctrl.btnDel.onClick.AddListener(DelFx);
        m_Ctrl.btnDelRole.onClick.AddListener(OnDelRoleFx);
        m_Ctrl.btnMountSave.onClick.AddListener(OnClickSaveMountJson);
        m_Ctrl.btnStaging.onClick.AddListener(OnClickSave);
        m_Ctrl.btnBackNew.onClick.AddListener(OnBreakNew);
        // Toggles fire for both on and off; only the toggle turning on switches the selected
        // renderer.
        m_Ctrl.selectRole.onValueChanged.AddListener(isOn =>
        {
            if (isOn)
            {
                SelectSpriteObj(SelectMode.SelectRole);
            }
        });
        m_Ctrl.selectRide.onValueChanged.AddListener(isOn =>
        {
            if (isOn)
            {
                SelectSpriteObj(SelectMode.SelectRide);
            }
        });
        m_Ctrl.selectMask.onValueChanged.AddListener(isOn =>
        {
            if (isOn)
            {
                SelectSpriteObj(SelectMode.SelectMask);
            }
        });
        m_Ctrl.dropdown.onValueChanged.AddListener(OnDropdownValueChanged);
        m_Ctrl.dropdownSelectBg.onValueChanged.AddListener(OnSelectBg);
        m_Ctrl.loadEffectId.btn.onClick.AddListener(OnClickLoadFx);
        m_Ctrl.newEffectId.btn.onClick.AddListener(OnClickNewFx);
        m_Ctrl.btnOpenPreview.onClick.AddListener(OnClickPreview);
        m_Ctrl.selectMenuRold.btnAdd.onClick.AddListener(OnClickSelectRoleAddFx);
        m_Ctrl.selectMenuRide.btnAdd.onClick.AddListener(OnClickSelectRideAddFx);
        m_Ctrl.selectMenuMask.btnAdd.onClick.AddListener(OnClickSelectMaskAddFx);
        m_Ctrl.btnYes.onClick.AddListener(OnClickBtnYes);
        m_Ctrl.btnNo.onClick.AddListener(OnClickBtnNo);
        m_Ctrl.btnBack.onClick.AddListener(OnBreakNew);
        m_Ctrl.btnSearch.onClick.AddListener(OnSearch);
        m_Ctrl.btnNext.onClick.AddListener(OnClickNext);
        m_Ctrl.btnPre.onClick.AddListener(OnClickPre);
    }

    /// <summary>
    /// Advances one page when entries remain beyond it. With 40 entries, offset goes 0 to 15 (30
    /// &lt; 40, Next stays) and then to 30 (45 &gt;= 40, Next hides).
    /// </summary>
    private void OnClickNext()
    {
        if (showSpriteFxOffset+15 < spriteFxJsonInfo.unitRoleFxInfos.Count)
        {
            showSpriteFxOffset += 15;
            ShowSpriteFx(showSpriteFxOffset);
            m_Ctrl.btnPre.SetActiveEx(true);
        }
        m_Ctrl.btnNext.SetActiveEx(showSpriteFxOffset + 15 < spriteFxJsonInfo.unitRoleFxInfos.Count);
    }
    
    /// <summary>
    /// Steps back one page. Offset 15 becomes 0, and Pre hides because -15 &lt; 0.
    /// </summary>
    private void OnClickPre()
    {
        if (showSpriteFxOffset-15>=0)
        {
            showSpriteFxOffset -= 15;
            ShowSpriteFx(showSpriteFxOffset);
            m_Ctrl.btnNext.SetActiveEx(true);
        }
        m_Ctrl.btnPre.SetActiveEx(showSpriteFxOffset - 15 >= 0);
    }
    
    
    /// <summary>
    /// Empty search text restores all files. Otherwise only the first toggle that is on among tag,
    /// ride and role is used. Rid searches compare the text with each entry's rid as a string, and
    /// ride or role mode also filters on the file's isRidePet.
    /// </summary>
    private void OnSearch()
    {
        spriteFxPathList.Clear();
        if (string.IsNullOrEmpty(m_Ctrl.inputSearch.text))
        {
            spriteFxPathList.AddRange(files);
            ReBuildScrollRect();
            return;
        }

        if (m_Ctrl.searchTag.isOn)
        {
            foreach (var path in files)
            {
                if (GetSpriteFxJsonInfo(path).tag==m_Ctrl.inputSearch.text)
                {
                    spriteFxPathList.Add(path);
                }
            }
            ReBuildScrollRect();
            return;
        }

        if (m_Ctrl.searchRide.isOn)
        {
            foreach (var path in files)
            {
                var scirpt=GetSpriteFxJsonInfo(path);
                if (scirpt.isRidePet)
                {
                    foreach (var roleFxInfo in scirpt.unitRoleFxInfos)
                    {
                        if (roleFxInfo.rid.ToString()==m_Ctrl.inputSearch.text)
                        {
                            spriteFxPathList.Add(path);
                        }
                    }
                }
            }
            ReBuildScrollRect();
            return;
        }
        
        if (m_Ctrl.searchRole.isOn)
        {
            foreach (var path in files)
            {
                var scirpt=GetSpriteFxJsonInfo(path);
                if (!scirpt.isRidePet)
                {
                    foreach (var roleFxInfo in scirpt.unitRoleFxInfos)
                    {
                        if (roleFxInfo.rid.ToString()==m_Ctrl.inputSearch.text)
                        {
                            spriteFxPathList.Add(path);
                        }
                    }
                }
            }
            ReBuildScrollRect();
            return;
        }
    }

    private void OnSelectBg(int index)
    {
        m_Ctrl.imgBg.sprite = m_Ctrl.bgList[index];
    }

    /// <summary>
    /// The dropdown text is a rid. It becomes the pet image in ride mode or the role image
    /// otherwise, and the saved effects for that rid are then applied.
    /// </summary>
    private void OnDropdownValueChanged(int index)
    {
        if (isRidePetMode)
        {
            var rid = Convert.ToInt32(m_Ctrl.dropdown.options[index].text);
            uIRoleNormal.m_Role.roleAttr.ridePetImage = rid;
            uIRoleNormal.ChangeImage();
        }
        else
        {
            var rid = Convert.ToInt32(m_Ctrl.dropdown.options[index].text);
            uIRoleNormal.m_Role.roleAttr.imageId = rid;
            uIRoleNormal.ChangeImage();
        }

        LoadedSpriteFxTxt();
    }

    private void OnClickSelectRoleAddFx()
    {
        var type = m_Ctrl.selectMenuRold.dropdown.captionText.text;
        roleFxType = (SpriteFXType) Enum.Parse(typeof(SpriteFXType), type);
        ShowNewFxInfo();
    }

    private void OnClickSelectRideAddFx()
    {
        var type = m_Ctrl.selectMenuRide.dropdown.captionText.text;
        rideFxType = (SpriteFXType) Enum.Parse(typeof(SpriteFXType), type);
        ShowNewFxInfo();
    }

    private void OnClickSelectMaskAddFx()
    {
        var type = m_Ctrl.selectMenuMask.dropdown.captionText.text;
        maskFxType = (SpriteFXType) Enum.Parse(typeof(SpriteFXType), type);
        ShowNewFxInfo();
    }

    /// <summary>
    /// The toggles are written into the fields and the document before validation, so a rejected
    /// choice still changes them. Ride mode needs at least one non-None type and copies the role
    /// type to the mask when they are the same. Plain mode needs a role type and forces the other
    /// two to None.
    /// </summary>
    private void OnClickBtnYes()
    {
        isRidePetMode = m_Ctrl.selectRidePet.isOn;
        isMaskRoleSame = m_Ctrl.maskRoleSame.isOn;
        spriteFxJsonInfo.isRidePet = isRidePetMode;
        spriteFxJsonInfo.fxId = fxId;
        spriteFxJsonInfo.isRoleMaskSame = isMaskRoleSame;
   
        if (isRidePetMode)
        {
            if (isMaskRoleSame)
            {
                maskFxType = roleFxType;
            }
            if (roleFxType == SpriteFXType.None && rideFxType == SpriteFXType.None && maskFxType == SpriteFXType.None)
            {
                MessageBox(IntPtr.Zero, "请选择特效类型！", "提示", 0);
                return;
            }
        }
        else
        {
            if (roleFxType == SpriteFXType.None)
            {
                MessageBox(IntPtr.Zero, "请选择特效类型！", "提示", 0);
                return;
            }

            rideFxType = SpriteFXType.None;
            maskFxType = SpriteFXType.None;
        }

        ShowUI(UIType.Edit);
    }

    private void OnClickBtnNo()
    {
        ShowUI(UIType.Open);
    }

    /// <summary>
    /// An empty field keeps the previous fxId, and 0 does nothing. Convert.ToInt32 throws on
    /// non-numeric text. The file is checked here so LoadSpriteFxTxt only runs when it exists.
    /// </summary>
    private void OnClickLoadFx()
    {
        if (!string.IsNullOrEmpty(m_Ctrl.loadEffectId.inputField.text))
        {
            fxId = Convert.ToInt32(m_Ctrl.loadEffectId.inputField.text);
        }

        if (fxId != 0)
        {
            var path = Path.Combine(SingletonTemplate<FileTool>.Instance.charFxRootPath, "charFx" + fxId + ".txt");
            if (File.Exists(path))
            {
                LoadSpriteFxTxt();
                ShowUI(UIType.Edit);
            }
            else
            {
                MessageBox(IntPtr.Zero, string.Format("特效id:{0} 找不到!", fxId), "提示", 0);
            }
        }
    }

    private void OnClickPreview()
    {
        ShowUI(UIType.Preview);
    }
    
    /// <summary>
    /// Same id parsing as loading. An existing file asks for confirmation with OK/Cancel, and only
    /// OK (1) opens the New panel.
    /// </summary>
    private void OnClickNewFx()
    {
        if (!string.IsNullOrEmpty(m_Ctrl.newEffectId.inputField.text))
        {
            fxId = Convert.ToInt32(m_Ctrl.newEffectId.inputField.text);
        }

        if (fxId != 0)
        {
            var path = Path.Combine(SingletonTemplate<FileTool>.Instance.charFxRootPath, "charFx" + fxId + ".txt");
            if (File.Exists(path))
            {
                var state= MessageBox(IntPtr.Zero, "已经有此特效,是否进行覆盖?", "警告",1);
                if (state == 1)
                {
                    ShowUI(UIType.New);
                }
            }
            else
            {
                ShowUI(UIType.New);
            }
        }
    }

    /// <summary>
    /// Records the selected renderer, then builds parameter rows for whatever effect that renderer
    /// currently carries. If it has none, the rows are cleared.
    /// </summary>
    private void SelectSpriteObj(SelectMode _mode)
    {
        if (uIRoleNormal == null)
        { 
            return;
        }
        mode = _mode;
        if (mode == SelectMode.SelectRole)
        {
            var fxType = SpriteFxHelper.FindSpriteFxType(uIRoleNormal.m_RideRoleSpriteRender);
            if (fxType != SpriteFXType.None)
            {
                var obj = uIRoleNormal.m_RideRoleSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
                if (obj == null)
                {
                    ClearAttr();
                }
                InitAttr(fxType, obj);
            }
            else
            {
                ClearAttr();
            }
        }
        else if (mode == SelectMode.SelectRide)
        {
            var fxType = SpriteFxHelper.FindSpriteFxType(uIRoleNormal.m_RideBackSpriteRender);
            if (fxType != SpriteFXType.None)
            {
                var obj = uIRoleNormal.m_RideBackSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
                InitAttr(fxType, obj);
            }
            else
            {
                ClearAttr();
            }
        }
        else if (mode == SelectMode.SelectMask)
        {
            var fxType = SpriteFxHelper.FindSpriteFxType(uIRoleNormal.m_RideFrontSpriteRender);
            if (fxType != SpriteFXType.None)
            {
                var obj = uIRoleNormal.m_RideFrontSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
                InitAttr(fxType, obj);
            }
            else
            {
                ClearAttr();
            }
        }
    }

    private void AddFx()
    {
       AddSpriteFx(mode);
      
    }
    
    /// <summary>
    /// SelectMode.None replaces effects on the whole sprite. The other modes replace the fx on one
    /// renderer and rebuild the parameter rows for it. The fx is the type chosen for that renderer
    /// on the New panel (the role's for SelectMode.None); the edit dropdown only lists rids.
    /// </summary>
    private void AddSpriteFx(SelectMode mode)
    {
        // Picks the New-panel type for the target renderer. Any mode other than ride or mask,
        // including None, uses roleFxType.
        var fxType = mode == SelectMode.SelectRide ? rideFxType : mode == SelectMode.SelectMask ? maskFxType : roleFxType;
        switch (mode)
        {
            case SelectMode.None:
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal, fxType);
                break;
            case SelectMode.SelectRole:
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideRoleSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideRoleSpriteRender, fxType);
                var comoponnet = uIRoleNormal.m_RideRoleSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
                InitAttr(fxType, comoponnet);
                break;
            case SelectMode.SelectRide:
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideBackSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideBackSpriteRender, fxType);
                var comoponnet1 = uIRoleNormal.m_RideBackSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
                InitAttr(fxType, comoponnet1);
                break;
            case SelectMode.SelectMask:
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideFrontSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideFrontSpriteRender, fxType);
                var comoponnet2 = uIRoleNormal.m_RideFrontSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
                InitAttr(fxType, comoponnet2);
                break;
        }
    }

    /// <summary>
    /// Replaces the effect on the renderer named by the stored index (1 role, 2 back, 3 front) and
    /// hands over the saved entry along with the type. Any other index is ignored.
    /// </summary>
    private void LoadSpriteFx(UIRoleNormalEvent uIRoleNormal, UnitFxInfo unitFxInfo)
    {
        if (unitFxInfo.index == 1)
        {
            SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideRoleSpriteRender);
            SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideRoleSpriteRender,
                (SpriteFXType) unitFxInfo.fxType, unitFxInfo);
        }
        else if (unitFxInfo.index == 2)
        {
            SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideBackSpriteRender);
            SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideBackSpriteRender,
                (SpriteFXType) unitFxInfo.fxType, unitFxInfo);
        }
        else if (unitFxInfo.index == 3)
        {
            SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideFrontSpriteRender);
            SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideFrontSpriteRender,
                (SpriteFXType) unitFxInfo.fxType, unitFxInfo);
        }
    }
    
    /// <summary>
    /// Removes effects from the whole sprite. The staged data is unchanged until the next save.
    /// </summary>
    private void DelFx()
    {
        SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal);
    }

    /// <summary>
    /// Removes the entry for the rid currently shown, rebuilds the rid dropdown and switches the
    /// sprite to the last remaining entry. The caption is overwritten on each pass, so it ends on
    /// that same last rid.
    /// </summary>
    private void OnDelRoleFx()
    {
        long rid = 0;
        
        if (isRidePetMode)
        {
            rid = uIRoleNormal.m_Role.roleAttr.ridePetImage;
        }
        else
        {
            rid = uIRoleNormal.m_Role.roleAttr.imageId;
        }
        
        var unitRoleFxInfo = spriteFxJsonInfo.unitRoleFxInfos.Find(e => e.rid == rid);
        if (unitRoleFxInfo != null)
        {
            spriteFxJsonInfo.unitRoleFxInfos.Remove(unitRoleFxInfo);
        }

        ClearAttr();
        
        m_Ctrl.dropdown.options.Clear();
        foreach (UnitRoleFxInfo unitRoleFxInfo1 in spriteFxJsonInfo.unitRoleFxInfos)
        {
            Dropdown.OptionData data = new Dropdown.OptionData(unitRoleFxInfo1.rid.ToString());
            m_Ctrl.dropdown.options.Add(data);
            m_Ctrl.dropdown.captionText.text = unitRoleFxInfo1.rid.ToString();
        }

        if (isRidePetMode)
        {
            uIRoleNormal.m_Role.roleAttr.ridePetImage = spriteFxJsonInfo.unitRoleFxInfos[spriteFxJsonInfo.unitRoleFxInfos.Count - 1].rid;
        }
        else
        {
            rid = uIRoleNormal.m_Role.roleAttr.imageId = spriteFxJsonInfo.unitRoleFxInfos[spriteFxJsonInfo.unitRoleFxInfos.Count - 1].rid;
        }
        uIRoleNormal.ChangeImage();
    }

    /// <summary>
    /// Cycles the action through 0, 1, 2, 3, 4, 10 and back to 0. Reaching 5 jumps to 10, and
    /// passing 10 wraps to 0.
    /// </summary>
    private void ChangeAction()
    {
        uIRoleNormal.m_Role.roleAttr.action += 1;
        if (uIRoleNormal.m_Role.roleAttr.action == 5)
        {
            uIRoleNormal.m_Role.roleAttr.action = 10;
        }
        else if (uIRoleNormal.m_Role.roleAttr.action > 10)
        {
            uIRoleNormal.m_Role.roleAttr.action = 0;
        }
        uIRoleNormal.ChangeAction();
    }

    /// <summary>
    /// Cycles the facing through 0 to 7.
    /// </summary>
    private void ChangeDir()
    {
        uIRoleNormal.m_Role.roleAttr.dir += 1;
        if (uIRoleNormal.m_Role.roleAttr.dir >= 8)
        {
            uIRoleNormal.m_Role.roleAttr.dir = 0;
        }
        uIRoleNormal.ChangeDir();
    }

    /// <summary>
    /// With an empty field the role is 100000. The first call creates the sprite and applies each
    /// non-None New-panel type to its renderer. Later calls only swap the role image. Saved effects
    /// for the current id are then reapplied.
    /// </summary>
    private void LoadRole()
    {
        long rid = 100000;
        if (!string.IsNullOrEmpty(m_Ctrl.roleId.inputField.text))
        {
            rid = Convert.ToInt32(m_Ctrl.roleId.inputField.text);
        }

        if (uIRoleNormal == null)
        {
            uIRoleNormal = CreateSprite(rid);
            if (roleFxType != SpriteFXType.None)
            {
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideRoleSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideRoleSpriteRender,
                    roleFxType);
            }

            if (rideFxType != SpriteFXType.None)
            {
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideBackSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideBackSpriteRender, rideFxType);
            }

            if (maskFxType != SpriteFXType.None)
            {
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideFrontSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideFrontSpriteRender, maskFxType);
            }
        }
        else
        {
            uIRoleNormal.m_Role.roleAttr.imageId = rid;
            uIRoleNormal.ChangeImage();
        }
        LoadedSpriteFxTxt();
        m_Ctrl.txtInfo.text = string.Format("rid : {0} | ride : {1} | roldFx:{2}| rideFx:{3} | maskFx:{4}",
            uIRoleNormal.m_Role.roleAttr.imageId, uIRoleNormal.m_Role.roleAttr.ridePetImage, roleFxType.ToString(),
            rideFxType.ToString(), maskFxType.ToString());
    }
    
    /// <summary>
    /// A zero vector means no position was given, so rolePos is used; an exact origin cannot be
    /// requested. The instance key joins the ids as text, e.g. rid 100000 and rideId 0 give
    /// "editor1000000".
    /// </summary>
    private UIRoleNormalEvent CreateSprite(long rid=100000, long rideId=0, Vector3 pos = new Vector3())
    {
        if (pos == new Vector3())
        {
            pos = m_Ctrl.rolePos.position;
        }

        var roleAttr = rid;
        var result = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRole("editor"+rid+rideId, pos,
            Camera.main, roleAttr, rideId,
            1,
            3, 0, 0, 0, true);
        m_Ctrl.txtInfo.text = string.Format("rid : {0} | ride : {1} | roldFx:{2}| rideFx:{3} | maskFx:{4}",
            roleAttr, rideId, roleFxType.ToString(),
            rideFxType.ToString(), maskFxType.ToString());
        return result.m_UIRole;
    }

    /// <summary>
    /// Same as LoadRole but sets the pet: the body stays 100000 and the pet id is 0 when the field
    /// is empty.
    /// </summary>
    private void LoadRide()
    {
        long rideId = 0;
        if (!string.IsNullOrEmpty(m_Ctrl.rideId.inputField.text))
        {
            rideId = Convert.ToInt32(m_Ctrl.rideId.inputField.text);
        }

        if (uIRoleNormal == null)
        {
            uIRoleNormal = CreateSprite(100000, rideId);
            if (roleFxType != SpriteFXType.None)
            {
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideRoleSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideRoleSpriteRender,
                    roleFxType);
            }

            if (rideFxType != SpriteFXType.None)
            {
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideBackSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideBackSpriteRender, rideFxType);
            }

            if (maskFxType != SpriteFXType.None)
            {
                SingletonTemplate<SpriteFxHelper>.Instance.DelAnySpriteFx(uIRoleNormal.m_RideFrontSpriteRender);
                SingletonTemplate<SpriteFxHelper>.Instance.AddSpriteFx(uIRoleNormal.m_RideFrontSpriteRender, maskFxType);
            }
        }
        else
        {
            uIRoleNormal.m_Role.roleAttr.ridePetImage = rideId;
            uIRoleNormal.ChangeImage();
        }
        LoadedSpriteFxTxt();
        m_Ctrl.txtInfo.text = string.Format("rid : {0} | ride : {1} | roldFx:{2}| rideFx:{3} | maskFx:{4}",
            uIRoleNormal.m_Role.roleAttr.imageId, rideId, roleFxType.ToString(),
            rideFxType.ToString(), maskFxType.ToString());
    }

    /// <summary>
    /// Looks up the entry for the displayed id (pet image in ride mode, role image otherwise). It
    /// applies each stored renderer effect, and does nothing when the id has no entry.
    /// </summary>
    private void LoadedSpriteFxTxt()
    {
        var id = uIRoleNormal.m_Role.roleAttr.imageId;
        if (isRidePetMode)
        {
            id = uIRoleNormal.m_Role.roleAttr.ridePetImage;
        }
        var roleFxInfo = spriteFxJsonInfo.FindElement(id);
        if (roleFxInfo != null)
        {
            foreach (UnitFxInfo unitFxInfo in roleFxInfo.unitList)
            {
                ShowRoleSpriteFx(unitFxInfo);
            }
        }
    }

    private void ShowRoleSpriteFx(UnitFxInfo unitFxInfo)
    {
        LoadSpriteFx(uIRoleNormal, unitFxInfo);
    }
    
    /// <summary>
    /// Stages the displayed sprite into the document. An id of 0 is rejected. The old entry for the
    /// id is removed and a new one is appended, so a restaged rid moves to the end. Each renderer
    /// with an effect adds a unit holding its index, type and current field values. A sprite with
    /// only a role effect yields one unit with index 1.
    /// </summary>
    private void SaveData(UIRoleNormalEvent uIRoleNormal)
    {
        var id = uIRoleNormal.m_Role.roleAttr.imageId;
        if (isRidePetMode)
        {
            id = uIRoleNormal.m_Role.roleAttr.ridePetImage;
        }

        if (id == 0)
        {
            Debug.LogError(" 保存charId有误！");
            return;
        }
           
        spriteFxJsonInfo.DelElement(id);
        spriteFxJsonInfo.tag = m_Ctrl.inputTag.text;
        UnitRoleFxInfo unitRoleFxInfo = new UnitRoleFxInfo();
        unitRoleFxInfo.rid = id;
        unitRoleFxInfo.unitList = new List<UnitFxInfo>();
        spriteFxJsonInfo.unitRoleFxInfos.Add(unitRoleFxInfo);
        var fxType = SpriteFxHelper.FindSpriteFxType(uIRoleNormal.m_RideRoleSpriteRender);
        if (fxType != SpriteFXType.None)
        {
            UnitFxInfo unitFxInfo = new UnitFxInfo();
            unitFxInfo.index = 1;
            unitFxInfo.fxType = (int) fxType;
            var com = uIRoleNormal.m_RideRoleSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
            unitFxInfo.param = SpriteFxRegister.GetFieldValues(fxType, com);
            unitRoleFxInfo.unitList.Add(unitFxInfo);
        }

        fxType = SpriteFxHelper.FindSpriteFxType(uIRoleNormal.m_RideBackSpriteRender);
        if (fxType != SpriteFXType.None)
        {
            UnitFxInfo unitFxInfo = new UnitFxInfo();
            unitFxInfo.index = 2;
            unitFxInfo.fxType = (int) fxType;
            var com = uIRoleNormal.m_RideBackSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
            unitFxInfo.param = SpriteFxRegister.GetFieldValues(fxType, com);
            unitRoleFxInfo.unitList.Add(unitFxInfo);
        }

        fxType = SpriteFxHelper.FindSpriteFxType(uIRoleNormal.m_RideFrontSpriteRender);
        if (fxType != SpriteFXType.None)
        {
            UnitFxInfo unitFxInfo = new UnitFxInfo();
            unitFxInfo.index = 3;
            unitFxInfo.fxType = (int) fxType;
            var com = uIRoleNormal.m_RideFrontSpriteRender.GetComponent(SpriteFxHelper.FxDic[fxType]);
            unitFxInfo.param = SpriteFxRegister.GetFieldValues(fxType, com);
            unitRoleFxInfo.unitList.Add(unitFxInfo);
        }
    }

    /// <summary>
    /// Staging only changes memory; nothing reaches disk until OnClickSaveMountJson. The dropdown
    /// is rebuilt so a newly staged rid becomes selectable.
    /// </summary>
    private void OnClickSave()
    {
        SaveData(uIRoleNormal);
        m_Ctrl.dropdown.options.Clear();
        foreach (UnitRoleFxInfo unitRoleFxInfo1 in spriteFxJsonInfo.unitRoleFxInfos)
        {
            Dropdown.OptionData data = new Dropdown.OptionData(unitRoleFxInfo1.rid.ToString());
            m_Ctrl.dropdown.options.Add(data);
            m_Ctrl.dropdown.captionText.text = unitRoleFxInfo1.rid.ToString();
        }
        
        ShowConsoleInfo("数据暂存成功!");
    }

    /// <summary>
    /// Asks with OK/Cancel and resets only on OK (1). It destroys all sprites, drops the entries
    /// and toggles, and returns to Open. fxId and isRidePetMode are kept until the next load or New
    /// confirmation.
    /// </summary>
    private void OnBreakNew()
    {
        var state= MessageBox(IntPtr.Zero, "返回新建特效，是否已经导出数据？", "提示",1);
        if (state == 1)
        {
            SingletonTemplate<UIRoleAgenter>.DestroyInstance();
            SingletonMono<UIRoleCameraMgr>.DestroyInstance();
            uIRoleNormal = null;
            spriteFxJsonInfo.unitRoleFxInfos.Clear();
            m_Ctrl.selectMask.isOn = false;
            m_Ctrl.selectRide.isOn = false;
            m_Ctrl.selectRole.isOn = false;
            m_Ctrl.dropdown.captionText.text = null;
            isMaskRoleSame = false;
            ClearAttr();
            ShowUI(UIType.Open);
        }
    }

    /// <summary>
    /// DOKill stops a running flash before the next starts. The text is made transparent, then
    /// tweened to red over 2 s with two yoyo loops, so it fades in and back out over 4 s.
    /// </summary>
    private void ShowConsoleInfo(string str)
    {
        consoleInfo.AppendLine(str);
        m_Ctrl.console.text = consoleInfo.ToString();
        m_Ctrl.console.DOKill();

        m_Ctrl.console.color = new Color(0, 0, 0, 0);
        m_Ctrl.console.DOColor(Color.red, 2.0f).SetLoops(2, LoopType.Yoyo);
    }
    /// <summary>
    /// Exports only when at least one entry is staged. It creates the folder if needed and
    /// overwrites charFx{fxId}.txt with the whole document as JSON.
    /// </summary>
    private void OnClickSaveMountJson()
    {
        if (spriteFxJsonInfo.unitRoleFxInfos.Count == 0)
        {
            MessageBox(IntPtr.Zero, "没有rid数据，请先暂存！", "提示", 0);
            return;
        }

        var resultString = JsonUtility.ToJson(spriteFxJsonInfo);
        if (!Directory.Exists(SingletonTemplate<FileTool>.Instance.charFxRootPath))
        {
            Directory.CreateDirectory(SingletonTemplate<FileTool>.Instance.charFxRootPath);
        }
        var savePath = Path.Combine(SingletonTemplate<FileTool>.Instance.charFxRootPath, "charFx" + fxId + ".txt");
        File.WriteAllText(savePath, resultString);
        MessageBox(IntPtr.Zero, string.Format("特效id:{0}导出成功!,路径：{1}", fxId,savePath), "提示", 0);
    }
}
