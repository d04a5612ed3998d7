using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class RoleUIMgr : SingletonMono<RoleUIMgr>
{
    public TextMeshProUGUI m_tmpName;
    public Image m_image;
    public GameObject m_leaderTip;
    public GameObject m_chatGo;
    /// <summary>
    /// Prefab loaded from the NPC name bundle by GetNpcNameObj. It stays null when that bundle file
    /// is absent.
    /// </summary>
    GameObject m_npcNameGo;
    public SpriteRenderer m_RoadTipSpriteRenderer;
    public GameObject m_RoadTip;
    /// <summary>
    /// Warp point prefab, loaded on demand by GetWarpPointObjFromAb.
    /// </summary>
    GameObject m_warpPoint;
    /// <summary>
    /// Realtime deadline for hiding the road tip; 0 means no pending hide.
    /// </summary>
    private float m_roadTime = 0;

    private Canvas m_Canvas;

    /// <summary>
    /// Requires a Canvas on this object. Rendering goes through the shared UI camera. The NPC name
    /// prefab is preloaded here so that CanUseNewNpcName is meaningful straight away.
    /// </summary>
    public override void Init()
    {
        base.Init();
        m_Canvas = GetComponent<Canvas>();
        m_Canvas.worldCamera = GameUIManager.Instance.uiCamera;
        GetNpcNameObj();
    }
    
    public override void UnInit()
    {
        base.UnInit();

        clearAll();
    }

    public void UpdateEx()
    {
        foreach (var v in MainLogic.Instance.m_OtherRoleScriptMaps.Values)
        {
            v.updateByMgr();
        }
    }

    /// <summary>
    /// The hide check uses unscaled real time, so a pause in Time.timeScale does not delay it.
    /// Resetting to 0 makes the hide fire once per deadline.
    /// </summary>
    public void FixUpdateEx()
    {
        if (m_roadTime > 0 && m_roadTime <= Time.realtimeSinceStartup)
        {
            HideRoadTip();
            m_roadTime = 0;
        }
        foreach (var v in MainLogic.Instance.m_OtherRoleScriptMaps.Values)
        {
            v.FixUpdateByMgr();
        }
    }

    public void SetRoleUICanvas(bool flg)
    {
        m_Canvas.SetActiveEx(flg);
    }

    public void setCameraLayer(string sortingLayerName)
    {
        m_Canvas.sortingLayerName = sortingLayerName;
    }

    /// <summary>
    /// Destroys every cached overlay in all per-role maps plus all warp points. Chat and image
    /// bubbles are destroyed through their gameObject.
    /// </summary>
    private void clearAll()
    {
        foreach (var v in m_nameList)
        {
            if (v.Value != null)
            {
                UnityEngine.Object.Destroy(v.Value);
            }
        }
        m_nameList.Clear();

        foreach (var v in m_npcNameList)
        {
            if (v.Value != null)
            {
                UnityEngine.Object.Destroy(v.Value);
            }
        }
        m_npcNameList.Clear();

        foreach (var v in m_leaderTipList)
        {
            if (v.Value != null)
            {
                UnityEngine.Object.Destroy(v.Value);
            }
        }
        m_leaderTipList.Clear();

        foreach (var v in m_roleStatus)
        {
            if (v.Value != null)
            {
                UnityEngine.Object.Destroy(v.Value);
            }
        }
        m_roleStatus.Clear();

        foreach (var v in m_sliceChat)
        {
            if (v.Value != null)
            {
                UnityEngine.Object.Destroy(v.Value.gameObject);
            }
        }
        m_sliceChat.Clear();

        foreach (var v in m_chatList)
        {
            if (v.Value != null)
            {
                UnityEngine.Object.Destroy(v.Value.gameObject);
            }
        }
        m_chatList.Clear();

        ClearAllWarpPoint();
    }

    Dictionary<GameObject, GameObject> m_nameList = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, GameObject> m_npcNameList = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, GameObject> m_sliceChat = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, GameObject> m_leaderTipList = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, GameObject> m_roleStatus = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, GameObject> m_roleTileList = new Dictionary<GameObject, GameObject>();
    Dictionary<GameObject, GameObject> m_chatList = new Dictionary<GameObject, GameObject>();
    /// <summary>
    /// Warp points indexed by map x, then map y, each cell holding one instance.
    /// </summary>
    Dictionary<int, Dictionary<int, GameObject>> m_warpPointList = new Dictionary<int, Dictionary<int, GameObject>>();

    /// <summary>
    /// Status icons are clones of the m_image template, cached per role.
    /// </summary>
    GameObject getStatusGo(GameObject roleGo)
    {
        GameObject chatGo = null;
        if (m_roleStatus.ContainsKey(roleGo))
        {
            return m_roleStatus[roleGo];
        }
        else
        {
            chatGo = UnityEngine.Object.Instantiate(m_image.gameObject);
            m_roleStatus[roleGo] = chatGo;
        }
        return chatGo;
    }

    /// <summary>
    /// Reuses or creates the role's icon, reparents it under this canvas, resets scale to 1 and
    /// parks it far away until a position setter moves it. rid is not read.
    /// </summary>
    public GameObject InitRoleStatus(GameObject roleGo, long rid)
    {
        GameObject chatGo = getStatusGo(roleGo);
        m_roleStatus[roleGo] = chatGo;
        chatGo.SetParent(transform);
        chatGo.SetActive(true);
        chatGo.transform.position = new Vector3(9999, 9999, 0);
        chatGo.transform.localScale = new Vector3(1, 1, 1);
        return chatGo;
    }

    public void setRoleStatusPos(GameObject statusGo, GameObject followGo)
    {
        if (statusGo != null)
        {
            statusGo.transform.position = followGo.transform.position;
        }
    }

    public void setRoleStatusPosByVec(GameObject statusGo, Vector2 _Vector2)
    {
        if (statusGo != null)
        {
            statusGo.transform.position = _Vector2;
        }
    }

    /// <summary>
    /// Chooses the sprite from the role's status. Any unmatched status leaves the current sprite as
    /// it is but still resizes the image to it.
    /// </summary>
    public void setRoleStatusSprite(GameObject statusGo, Role _role)
    {

        if (statusGo != null)
        {
            Image _Image = statusGo.GetComponent<Image>();
            if (_role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
            {
                string name = string.Empty;
                // For OUT_BATTLE with a team the variant is teamIndex % 3 + 1, which for positive
                // indexes is 1 to 3. For example, teamIndex 4 gives 2 and the sprite "anima_vs2".
                if (_role.roleAttr.teamIndex > 0)
                {
                    long index = _role.roleAttr.teamIndex % 3 + 1;
                    if (index > 3)
                    {
                        index = 1;
                    }
                    name = string.Format("anima_vs{0}", index);
                }
                else
                {
                    // Without a team, Next(1, 3) has an exclusive upper bound, so only "anima_vs1"
                    // or "anima_vs2" is picked.
                    System.Random random = new System.Random();
                    int i = random.Next(1, 3);
                    name = string.Format("anima_vs{0}", i);
                }
                _Image.sprite = AssetsBundleManager.Instance.LoadBattleOutImagedAsset(name);
            }
            else if (_role.roleAttr.status == (long)RoleStatus.AWAY || _role.roleAttr.status == 98)
            {
                _Image.sprite = AssetsBundleManager.Instance.LoadBattleOutImagedAsset("kanluxiang");
            }
            else if (_role.roleAttr.status == (long)RoleStatus.TRADE)
            {
                _Image.sprite = AssetsBundleManager.Instance.LoadBattleOutImagedAsset("jiaoyizhong");
            }
            else if (_role.roleAttr.status == (long)RoleStatus.OFFLINE)
            {
                _Image.sprite = AssetsBundleManager.Instance.LoadBattleOutImagedAsset("lixianzhong");
            }
            // Sizes the Image rect to the chosen sprite's pixel size.
            _Image.SetNativeSize();
        }
    }
    /// <summary>
    /// The status string is used directly as the sprite name in the battle-out image set.
    /// </summary>
    public void setNpcStatusSprite(GameObject statusGo, string status)
    {

        if (statusGo != null)
        {
            Image _Image = statusGo.GetComponent<Image>();
            _Image.sprite = AssetsBundleManager.Instance.LoadBattleOutImagedAsset(status);
            _Image.SetNativeSize();
        }
    }

    /// <summary>
    /// Does nothing when statusGo is null, so the map entry is removed only together with a live
    /// icon.
    /// </summary>
    public void recycleRoleStatus(GameObject roleGo, GameObject statusGo)
    {
        if (statusGo != null)
        {
            if(m_roleStatus.ContainsKey(roleGo))
            {
                m_roleStatus.Remove(roleGo);
            }
            UnityEngine.Object.Destroy(statusGo);
        }
    }

    GameObject getLeaderTipGo(GameObject roleGo)
    {
        GameObject chatGo = null;
        if (m_leaderTipList.ContainsKey(roleGo))
        {
            return m_leaderTipList[roleGo];
        }
        else
        {
            chatGo = UnityEngine.Object.Instantiate(m_leaderTip);
            m_leaderTipList[roleGo] = chatGo;
        }
        return chatGo;
    }

    /// <summary>
    /// Leader tips are drawn at 0.8 scale, unlike the other overlays, which are reset to 1. rid is
    /// not read.
    /// </summary>
    public GameObject InitLeaderTip(GameObject roleGo, long rid)
    {
        GameObject chatGo = getLeaderTipGo(roleGo);
        chatGo.SetParent(transform);
        chatGo.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        chatGo.SetActive(true);
        return chatGo;
    }

    public void setLeaderTipPos(GameObject leaderGo, GameObject followGo)
    {
        if (leaderGo != null)
        {
            leaderGo.transform.position = followGo.transform.position;
        }
    }

    public void setLeaderTipPosByVec(GameObject leaderGo, Vector2 Vector2 )
    {
        if (leaderGo != null)
        {
            leaderGo.transform.position = Vector2;
        }
    }

    public void recycleLeaderTip(GameObject roleGo, GameObject leaderGo)
    {
        if (leaderGo != null)
        {
            if (m_leaderTipList.ContainsKey(roleGo))
            {
                m_leaderTipList.Remove(roleGo);
            }
            UnityEngine.Object.Destroy(leaderGo);
        }
    }

    GameObject getNameGo(GameObject roleGo)
    {
        GameObject chatGo = null;
        if (m_nameList.ContainsKey(roleGo))
        {
            return m_nameList[roleGo];
        }
        else
        {
            chatGo = UnityEngine.Object.Instantiate(m_tmpName.gameObject);
            m_nameList[roleGo] = chatGo;
        }
        return chatGo;
    }
    /// <summary>
    /// Retries loading the NPC name prefab if Init could not find it. Instantiate still gets null
    /// if the bundle is absent.
    /// </summary>
    GameObject getNpcNameGo(GameObject roleGo)
    {
        GameObject chatGo = null;
        if (m_npcNameList.ContainsKey(roleGo))
        {
            return m_npcNameList[roleGo];
        }
        else
        {
            if (m_npcNameGo == null)
            {
                GetNpcNameObj();
            }
            chatGo = UnityEngine.Object.Instantiate(m_npcNameGo);
            m_npcNameList[roleGo] = chatGo;
        }
        return chatGo;
    }

    /// <summary>
    /// Places the name slightly left of and below the followed object. For example, a follow
    /// position of (1, 2) puts the name at (0.95, 1.8).
    /// </summary>
    public void setNamePos(GameObject nameGo, GameObject followGo)
    {
        if (nameGo != null)
        {
            Vector3 pos = followGo.transform.position;
            pos.x -= 0.05f;
            pos.y -= 0.2f;
            nameGo.transform.position = pos;
        }
    }
    public void setNamePosByNpc(GameObject nameGo, Vector2 _Vector2)
    {
        if (nameGo != null)
        {
            nameGo.transform.position = _Vector2;
        }
    }

    GameObject InitRoleName(GameObject roleGo, long rid, string name, int trans)
    {
        GameObject chatGo = getNameGo(roleGo);
        chatGo.SetParent(transform);
        chatGo.SetActive(true);
        TextMeshProUGUI tMP_Text = chatGo.GetComponent<TextMeshProUGUI>();
        Color color;
        ColorConst.GetRoleNameColor(trans, out color);
        tMP_Text.color = color;
        tMP_Text.text = name;
        chatGo.transform.localScale = new Vector3(1f, 1f, 1f);
        return chatGo;
    }

    /// <summary>
    /// Text lives on a child of the plate, hence GetComponentInChildren. The background sprite is
    /// loaded only when the plate has none, so a prefab-supplied background is kept.
    /// </summary>
    GameObject InitNpcName(GameObject roleGo, long rid, string name, int trans)
    {
        GameObject chatGo = getNpcNameGo(roleGo);
        chatGo.SetParent(transform);
        chatGo.SetActive(true);
        TextMeshProUGUI tMP_Text = chatGo.GetComponentInChildren<TextMeshProUGUI>();
        if (chatGo.GetComponent<Image>().sprite == null)
        {
            chatGo.GetComponent<Image>().sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uihome"), "bg_Npc_name");
        }
        Color color;
        ColorConst.GetRoleNameColor(trans, out color);
        tMP_Text.color = color;
        tMP_Text.text = name;
        chatGo.transform.localScale = new Vector3(1f, 1f, 1f);
        return chatGo;
    }

    /// <summary>
    /// isNewNpcName simply echoes isNpc, telling the caller which map and which recycle path the
    /// returned object belongs to.
    /// </summary>
    public GameObject InitName(GameObject roleGo, long rid, string name, int trans, bool isNpc,out bool isNewNpcName)
    {
        isNewNpcName = isNpc;
        GameObject chatGo = null;
        if (!isNewNpcName)
        {
            chatGo = InitRoleName(roleGo, rid, name, trans);
        }
        else
        {
            chatGo = InitNpcName(roleGo, rid, name, trans);
        }
        return chatGo;
    }
    /// <summary>
    /// Removes the role from both name maps because the caller may hold either a role name or an
    /// NPC plate.
    /// </summary>
    public void recycleRoleName(GameObject roleGo, GameObject nameGo)
    {
        if (nameGo != null)
        {
             if (m_nameList.ContainsKey(roleGo))
            {
                m_nameList.Remove(roleGo);
            }
            if (m_npcNameList.ContainsKey(roleGo))
            {
                m_npcNameList.Remove(roleGo);
            }
            UnityEngine.Object.Destroy(nameGo);
        }
    }

    GameObject getSliceChatImageGo(GameObject roleGo)
    {
        GameObject chatGo = null;
        if (m_sliceChat.ContainsKey(roleGo))
        {
            return m_sliceChat[roleGo];
        }
        else
        {
            chatGo = UnityEngine.Object.Instantiate(m_image.gameObject);
            m_sliceChat[roleGo] = chatGo;
        }
        return chatGo;
    }

    /// <summary>
    /// Also clones m_image, in a separate map from status icons, so a role can have both at once.
    /// </summary>
    public Image getSliceChatImage(GameObject roleGo)
    {
        GameObject chatGo = getSliceChatImageGo(roleGo);
        m_sliceChat[roleGo] = chatGo;

        var reo = roleGo.GetComponent<RoleNormalEvent>();
        chatGo.SetParent(transform);
        chatGo.SetActive(true);
        chatGo.transform.localScale = new Vector3(1f, 1f, 1f);
        return chatGo.GetComponent<Image>();
    }
    /// <summary>
    /// Destroys the cached instance for the role; the passed Image is not used.
    /// </summary>
    public void recycleSliceChatImage(GameObject roleGo, Image _Image)
    {
        if (m_sliceChat.ContainsKey(roleGo))
        {
            UnityEngine.Object.Destroy(m_sliceChat[roleGo]);
            m_sliceChat.Remove(roleGo);
        }
    }

    /// <summary>
    /// Reuses the role's bubble if one exists, else clones m_chatGo. The layout is forced to
    /// rebuild at once so the bubble's size fits the new text before it is next drawn.
    /// </summary>
    public GameObject initGameChat(GameObject roleGo, string txt)
    {
        GameObject chatGo = null;
        if (m_chatList.ContainsKey(roleGo))
        {
            m_chatList[roleGo].gameObject.SetActive(true);
            chatGo = m_chatList[roleGo];
        }
        else
        {
            chatGo = UnityEngine.Object.Instantiate(m_chatGo.gameObject);
            m_chatList[roleGo] = chatGo;
        }
        TextMeshProUGUI tMP_Text = chatGo.GetComponentInChildren<TMPro.TextMeshProUGUI>();
        tMP_Text.text = txt;
        chatGo.SetParent(transform);
        chatGo.SetActive(true);
        chatGo.transform.localScale = new Vector3(1f, 1f, 1f);
        UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(chatGo.transform.rectTransform());
        return chatGo;
    }

    /// <summary>
    /// Destroys the passed bubble and always forgets the role, so a later initGameChat creates a
    /// fresh clone.
    /// </summary>
    public void clearGameChat(GameObject roleGo, GameObject chatGo)
    {
        if (chatGo != null)
        {
            UnityEngine.Object.Destroy(chatGo);
        }
        if (m_chatList.ContainsKey(roleGo))
        {
            m_chatList.Remove(roleGo);
        }
    }

    /// <summary>
    /// Converts map coordinates to world space. Example: a call at realtime 100 sets the deadline
    /// to 105, and FixUpdateEx hides the tip on its first run at or after 105.
    /// </summary>
    public void ShowRoadTip(Vector2 pos)
    {
        m_RoadTip.transform.position = MapLogic.Instance.MapToWorld(pos.x, pos.y);
        //设置定时5s关闭
        m_roadTime = Time.realtimeSinceStartup + 5f;
    }

    /// <summary>
    /// A positive delay only reschedules the deadline from now. Otherwise the tip is moved to a
    /// distant point at once; it is moved rather than deactivated.
    /// </summary>
    public void HideRoadTip(float delayTime = 0)
    {
        if (delayTime > 0)
        {
            m_roadTime = delayTime + Time.realtimeSinceStartup;
        }
        else
        {
            m_RoadTip.transform.position = new Vector2(9999, 9999);
        }
    }

    public bool CanUseNewNpcName()
    {
        return m_npcNameGo != null;
    }
    /// <summary>
    /// The bundle name gets the configured UI version suffix when one exists, and the prefab inside
    /// has the same name. The bundle is unloaded with false so the prefab reference survives. A
    /// missing file leaves m_npcNameGo unchanged.
    /// </summary>
    private void GetNpcNameObj()
    {
        string abName = "uinpcname";
        Data.UiManagerDefine uiTp = Common.m_Configs.GetUiManagerByID("UIVersionName", null);
        if (uiTp != null && !string.IsNullOrEmpty(uiTp.abname))
        {
            abName += uiTp.abname;
        }
        ulong offset = AssetBundleMgr.offsetValue;
        string realPath = Common.GetAssetBundleRealPath(abName + ".assetbundle");
        if (System.IO.File.Exists(realPath))
        {
            AssetBundle assetBundle = AssetBundle.LoadFromFile(realPath, 0, offset);
            if (assetBundle)
            {
                GameObject m_npcNameGoRes = assetBundle.LoadAsset<GameObject>(abName);
                m_npcNameGo = m_npcNameGoRes;
                Debug.Log("m_npcNameGo !!get");
                assetBundle.Unload(false);
            }
        }
    }
    /// <summary>
    /// Loads once. The file name and asset name are built from the UI version suffix. When that
    /// file is not found, the fixed "warppointpub" bundle and asset are used instead.
    /// </summary>
    public void GetWarpPointObjFromAb()
    {
        if (m_warpPoint != null)
        {
            return;
        }
        string abName = "warppoint";
        string goName = "warppoint";

        Data.UiManagerDefine uiTp = Common.m_Configs.GetUiManagerByID("UIVersionName", null);
        if (uiTp != null && !string.IsNullOrEmpty(uiTp.abname))
        {
            goName += uiTp.abname + ".assetbundle";
            abName += uiTp.abname;
        }
        ulong offset = AssetBundleMgr.offsetValue;
        string realPath = Common.GetAssetBundleRealPath(goName);
        if (!System.IO.File.Exists(realPath))
        {
            goName = "warppointpub";
            abName = "warppointpub";
            realPath = Common.GetAssetBundleRealPath(goName + ".assetbundle");
        }
        AssetBundle assetBundle = AssetBundle.LoadFromFile(realPath, 0, offset);
        if (assetBundle)
        {
            GameObject m_warpPointTmp = assetBundle.LoadAsset<GameObject>(abName);
            m_warpPoint = m_warpPointTmp;
            assetBundle.Unload(false);
        }
    }
    /// <summary>
    /// Creates the inner y map the first time an x column is used, then clones the warp prefab for
    /// any empty cell.
    /// </summary>
    private GameObject getWarpPointGo(int x, int y)
    {
        GameObject chatGo = null;
        Dictionary<int,GameObject> pointsAtX;
        if (m_warpPointList.TryGetValue(x,out pointsAtX))
        {            
            if(!pointsAtX.TryGetValue(y, out chatGo))
            {
                chatGo = UnityEngine.Object.Instantiate(m_warpPoint.gameObject);
                m_warpPointList[x][y] = chatGo;
            }
        }
        else
        {
            chatGo = UnityEngine.Object.Instantiate(m_warpPoint.gameObject);
            m_warpPointList[x] = new Dictionary<int, GameObject>();
            m_warpPointList[x][y] = chatGo;
        }
        return chatGo;
    }

    /// <summary>
    /// Lifts the sprite 0.36 world units above the cell's mapped position. Sorting order is -(100x
    /// - 52y) + 50, so larger y draws later and larger x draws earlier. For example, x 3 and y 5
    /// give -(300 - 260) + 50 = 10.
    /// </summary>
    public GameObject InitWarpPoint(int x, int y)
    {
        GameObject chatGo = getWarpPointGo(x, y);
        chatGo.SetActive(true);
        Vector3 worldPostion = MapLogic.Instance.MapToWorld(x, y);
        chatGo.transform.position = new Vector2(worldPostion.x, worldPostion.y + 0.36f);
        int index = -(x * 100 - y * 52) + 50;
        chatGo.GetComponent<SpriteRenderer>().sortingOrder = index;
        return chatGo;
    }
    /// <summary>
    /// Only deactivates the sprite and keeps its cell entry, so InitWarpPoint on the same cell
    /// reactivates the same instance.
    /// </summary>
    public void HideWarpPoint(int x, int y)
    {
        Dictionary<int, GameObject> pointsAtX;
        if (m_warpPointList.TryGetValue(x, out pointsAtX))
        {
            GameObject go;
            if (pointsAtX.TryGetValue(y, out go))
            {
                go.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Destroys every warp instance, then empties each inner map and the outer map.
    /// </summary>
    public void ClearAllWarpPoint()
    {
        foreach(var v in m_warpPointList)
        {
            foreach(var point in v.Value)
            {
                if(point.Value!=null)
                {
                    UnityEngine.Object.Destroy(point.Value);
                }
            }
            v.Value.Clear();
        }
        m_warpPointList.Clear();
    }
}
