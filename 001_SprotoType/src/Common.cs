/*
 * Static helpers for a Unity game client, shared through static state. InitConfigsData loads the
 * config table from an asset bundle into m_Configs, and the trail-effect, server-region and
 * game-speed helpers read it later, so it must succeed first. Other helpers send sproto requests,
 * map UI positions through the UI and role cameras into map coordinates, and return list items to
 * the object pool. Scene objects are looked up by name or path on first use and cached: hint and
 * highlight templates are cloned once and then moved between parents, and the world light and
 * video camera are kept. PlayCG hides the listed cameras while a video plays and brings them back
 * when it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Data;
using Sproto;
using SprotoType;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.EventSystems;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using DG.Tweening;

public class Common
{
    #region [memberfiles]

    public static long dispatchRid;

    /// <summary>
    /// The phone login's mark in LocalName.LastLoginType, apart from every LoginType value and
    /// the 1 and 4 that NewLoginScreen stores. After a phone login RoleInfoItemScreen deletes
    /// roles with the phone request.
    /// </summary>
    public enum EPLATFORM_TYPE
    {
        EPT_Phone = 5,
    }

    /// <summary>
    /// Colour names indexed by a trans value through GetColorByTrans.
    /// </summary>
    public static List<string> m_TransColor = new List<string>() { "whitewhite", "paleYellow", "green", "tinyblue", "red", "fuchsia", "olive", "orange", "redorange" };

    /// <summary>
    /// Numeric id for each chat channel. ALL_WORLD has its own number here but shares WORLD's local
    /// name in m_ChannelTypeLocalName.
    /// </summary>
    public static Dictionary<ChannelType, int> m_ChannelTypeName = new Dictionary<ChannelType, int>
    {
        {ChannelType.MAP, 400002},
        {ChannelType.TEAM, 400003},
        {ChannelType.GUILD, 400004},
        {ChannelType.WORLD, 400005},
        {ChannelType.JOB, 400006},
        {ChannelType.SYSTEM, 400007},
        {ChannelType.PRIVATE, 400008},
        {ChannelType.ALL_WORLD, 400009},
    };

    public static Dictionary<ChannelType, string> m_ChannelTypeLocalName = new Dictionary<ChannelType, string>
    {
        {ChannelType.MAP, LocalName.MapChannel},
        {ChannelType.TEAM, LocalName.TeamChannel},
        {ChannelType.GUILD, LocalName.GuildChannel},
        {ChannelType.WORLD, LocalName.WorldChannel},
        {ChannelType.JOB, LocalName.JobChannel},
        {ChannelType.SYSTEM, LocalName.SystemChannel},
        {ChannelType.PRIVATE, LocalName.PrivateChannel},
        {ChannelType.ALL_WORLD, LocalName.WorldChannel},
    };

    public static bool Init = false;

    public static GameObject m_MaskBaseGo = null;

    public static GameObject m_TopMaskBaseGo = null;

    public static GameObject m_NewTopMaskBaseGo = null;
    public static GameObject m_NewTopMaskBaseGo2 = null; // 第二层级弹窗遮罩

    public static GameObject m_MaskBaseMaskGo = null;

    public static GameObject m_NewTopMaskBaseMaskGo = null;
    public static GameObject m_NewTopMaskBaseMaskGo2 = null;// 第二层级弹窗遮罩

    public static GameObject m_MaskBaseResourceGo = null;

    public static GameObject m_MaskbaseGuildResourceGo = null;

    public static bool roleLoginResponse = false;

	public static bool swithRoleFlag = false;

    //大地图灯光
    private static Light m_WorldLight = null;

    /// <summary>
    /// Resolved once, when the class is first initialized, and then reused by the pet-image and
    /// sprite lookups.
    /// </summary>
    private static AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;

    public static GameObject m_NpcAction = null;

    //停止所有加载图片的标志位
    private static Dictionary<long, bool> m_StopImageFlag = new Dictionary<long, bool>();

    //遮罩BaseInfo 信息
    public static Dictionary<GameObject, MaskBaseInfo> m_MaskBaseInfoMap = new Dictionary<GameObject, MaskBaseInfo>();

    //遮罩BaseInfo 信息
    public static Dictionary<GameObject, MaskBaseInfo> m_NewTopMaskBaseInfoMap = new Dictionary<GameObject, MaskBaseInfo>();

    //选中对象的特效
    private static GameObject m_HintTarget = null;
    //高级按钮光效
    private static GameObject m_ObjectHight = null;
    private static GameObject m_ObjectHightEx = null;

    private static MonoBehaviour m_CoroutineGo = null;

    //线程停止标志位
    public static bool m_ThreadStopFlag = false;

    //cg视频要停止的对象
    private static List<GameObject> m_AllCameraGos = new List<GameObject>();

    //cg视频摄像机
    private static GameObject m_VideoCameraGo = null;

    /// <summary>
    /// Scene object names that InitAllCameraAndAndio looks up so PlayCGImpl can hide them while a
    /// video plays.
    /// </summary>
    private static List<string> m_allGoNames = new List<string>() { "MainCamera", "MainAudio", "TopUICamera", "ObjCamera", "UIRoleCamera", "MiniMapCamera",
                                                                  "MapBgCamera","TopRoleCamera","ParticleCamera","TileCamera"
                                                                };
    // 技能物品提示
    private static GameObject m_TaskItemUseTipGo = null;
    // 战斗COMBO提示
    private static GameObject m_BattleComboTip = null;

    //工厂系统
    private static GoManager m_GoManager = Singleton<GoManager>.Instance;
    private static ThreadPoolMgr m_ThreadPoolMgr = Singleton<ThreadPoolMgr>.Instance;

    //帮会建设祈祷Gameobject
    private static GameObject m_GuildBuildInfoGo = null;


    //选择玩家职业界面
    private static GameObject m_SelectBuildModeGo = null;
    //选择玩家技能界面
    private static GameObject m_SelectRoleSkillGo = null;

    /// <summary>
    /// Replaced by InitConfigsData. isTaiwanServer, getGameSpeed and ShowRoleTrailEffect read it,
    /// so they need that load to have succeeded first.
    /// </summary>
    public static Data.Configs m_Configs = null;

    /// <summary>
    /// The single clone of m_HintTarget. SetTargetHint moves it from parent to parent instead of
    /// making new copies.
    /// </summary>
    private static GameObject m_HintTargetGo = null;
    /// <summary>
    /// The single clone of m_ObjectHight, reused by SetTargetHight in the same way.
    /// </summary>
    private static GameObject m_ObjectHightGo = null;
    #endregion

    #region [memberfunc]
    /// <summary>
    /// Round-trips src through binary serialization in memory, so the whole object graph must be
    /// serializable. The copy comes back as object, and the caller must cast it.
    /// </summary>
    public static object DeepCopy(object src)
    {
        var formatter = new BinaryFormatter();
        var ms = new MemoryStream();
        formatter.Serialize(ms, src);
        ms.Seek(0, SeekOrigin.Begin);
        var ret = formatter.Deserialize(ms);
        ms.Close();
        return ret;
    }

    /// <summary>
    /// When no driver is given, the game socket driver from ThreadPoolMgr is used. The request is
    /// serialized with type T and the session flag, then sent as a SPROTOMSG packet. The send flag
    /// is passed on unchanged.
    /// </summary>
    public static void SendProtocolMsg<T>(SprotoTypeBase req, bool session = false, SocketDriver socketDriver = null, bool send = false)
    {
        if (socketDriver == null)
        {
            //有人物
            socketDriver = m_ThreadPoolMgr.GetGameSocketDriver();
        }
        socketDriver.SendMessage(socketDriver.Serializerobject<T>(req, session), ProtocolTypeEnum.SPROTOMSG, send);
    }

    /// <summary>
    /// Reads the first two bytes as a big-endian value. For example, {0x01, 0x02} gives 0x0102 =
    /// 258. Any further bytes are ignored.
    /// </summary>
    public static UInt16 ToUnt16(byte[] data)
    {
        if (data == null || data.Length < 2)
        {
            Debug.LogError("源数据有问题");
            // Null or one-byte input is logged and yields 0.
            return 0;
        }

        return (UInt16)((data[0] << 8 | data[1]));
    }

    public static string GetAssetBundlePath(string name)
    {
        return Application.streamingAssetsPath + "/AssetBundles/" + name;
    }

    public static string GetAssetBundleUpdatePath(string name)
    {
        return string.Format("{0}/AssetBundles/{1}", Application.streamingAssetsPath, name);
    }


    /// <summary>
    /// 优先返回热更新路径中的Assetbundle
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string GetAssetBundleRealPath(string name)
    {
        // A file at the update path takes precedence. Otherwise the packaged path is used.
        string updatePath = GetAssetBundleUpdatePath(name);
        if (System.IO.File.Exists(updatePath))
        {
            return updatePath;
        }
        else
        {
            return GetAssetBundlePath(name);
        }
    }

    public static DateTime ConvertIntDateTime(double d)
    {
        // Starts from 1970-01-01 run through TimeZoneInfo.ConvertTime into the local zone, then
        // adds d seconds.
        return TimeZoneInfo.ConvertTime(new System.DateTime(1970, 1, 1), TimeZoneInfo.Local).AddSeconds(d);
    }

    public static Int64 GetTimeStamp()
    {
        // Whole seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the fractional part to
        // the nearest integer, with ties going to even, so 1.5 s becomes 2.
        return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
    }

    public static bool InitConfigsData(bool self = false)
    {
        string path = string.Empty;

        // self forces the packaged bundle and skips any updated copy.
        if (self)
        {
            path = GetAssetBundlePath("configs.assetbundle");
        }
        else
        {
            path = GetAssetBundleRealPath("configs.assetbundle");
        }    

        //偏移值
        UInt64 offsetValue = AssetBundleMgr.offsetValue;
        // The bundle is read from the given byte offset into the file. The offset comes from
        // AssetBundleMgr.offsetValue.
        var assetBundle = AssetBundle.LoadFromFile(path, 0, offsetValue);
        if (assetBundle == null)
        {
            return false;
        }
        m_Configs = new Data.Configs();
        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(assetBundle.LoadAsset<TextAsset>("Configs.txt").bytes))
        {
            // tabtoy.DataReader needs the header at the start of the stream, and ReadHeader has to
            // pass before Deserialize fills m_Configs.
            ms.Position = 0;
            tabtoy.DataReader dr = new tabtoy.DataReader(ms);
            if (!dr.ReadHeader())
            {
                return false;
            }
            Data.Configs.Deserialize(m_Configs, dr);
        }

        // Runs only after deserialization, because Unload(true) also destroys the loaded TextAsset
        // whose bytes were parsed.
        assetBundle.Unload(true);

        return true;
    }

    public static void ResetChildScale(GameObject go, bool localpostion = true)
    {
        // Reparenting can leave an inherited scale, so the scale is forced back to one. The
        // position is zeroed only when localpostion is true.
        go.transform.localScale = new Vector3(1f, 1f, 1f);

        if (localpostion)
        {
            go.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// 获取图片材质中的部分图片
    /// </summary>
    /// <param name="sprite"></param>
    /// <returns></returns>
    public static Texture2D textureFromSprite(Sprite sprite)
    {

        // A width different from the texture's means the sprite is one region of a larger atlas.
        // For example, a 64-pixel sprite on a 512-pixel atlas gets its pixels copied into a new
        // 64-wide texture. GetPixels requires the source texture to be readable.
        if (sprite.rect.width != sprite.texture.width)
        {
            Texture2D newText = new Texture2D((int)sprite.rect.width, (int)sprite.rect.height);
            Color[] newColors = sprite.texture.GetPixels((int)sprite.textureRect.x, (int)sprite.textureRect.y, (int)sprite.textureRect.width, (int)sprite.textureRect.height);
            newText.SetPixels(newColors);
            newText.Apply();
            return newText;
        }
        else
            return sprite.texture;
    }

    public static void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);
        GameObject current = data.pointerCurrentRaycast.gameObject;
        // Only the first hit that is not the object already under the pointer receives the event.
        // If every hit is that object, nothing is executed.
        for (int i = 0; i < results.Count; i++)
        {
            if (current != results[i].gameObject)
            {
                ExecuteEvents.Execute(results[i].gameObject, data, function);
                //RaycastAll后ugui会自己排序，只响应透下去的最近的一个
                break;
            }
        }
    }

    /// <summary>
    /// 隐藏自己和父结点
    /// </summary>
    /// <param name="go"></param>
    public static void HideParent(GameObject go)
    {
        // go must have a parent. The parent is turned off only when it is active itself.
        GameObject parentGo = go.transform.parent.gameObject;
        go.SetActive(false);

        if (parentGo.activeSelf)
        {
            parentGo.SetActive(false);
        }
    }

    public static string GetColorByTrans(int trans)
    {
        // Out-of-range values fall back to the first colour. For example, 4 gives "red" and 12
        // gives "whitewhite".
        if (trans < m_TransColor.Count)
        {
            return m_TransColor[trans];
        }

        return m_TransColor[0];
    }

    public Int64 GetMaxChatLine()
    {
        return 10L;
    }

    public static string GetServerStatusIcon(AreaList.ServreInfo _serverInfo)
    {
        string[] serverStatus = new string[] { "svr_gray", "svr_green", "svr_org", "svr_red" };
        // Maintenance always shows gray. Otherwise the online count sets the colour: 1000 or fewer
        // is green, 1001 to 3000 is orange, and more is red. For example, 2500 gives "svr_org".
        if (_serverInfo.m_isMaintain)
        {
            return serverStatus[0];
        }
        else
        {
            if (_serverInfo.m_online <= 1000)
            {
                return serverStatus[1];
            }
            else if (_serverInfo.m_online <= 3000)
            {
                return serverStatus[2];
            }
            else
            {
                return serverStatus[3];
            }
        }
    }

    public static bool EnterUI()
    {
        // True while the current EventSystem has the pointer over a UI element.
        return EventSystem.current.IsPointerOverGameObject() == true;
    }

    public static SprotoType.RoleAttr.RolePos GetUIRoleMapPos(Camera UICamera, Camera UIRoleCamera, GameObject UIGo)
    {
        // Assigning to a Vector2 drops the viewport depth. ViewportToWorldPoint therefore gets z
        // 0, which is the point on the role camera's own plane.
        Vector2 pos = UICamera.WorldToViewportPoint(UIGo.transform.position);
        pos = UIRoleCamera.ViewportToWorldPoint(pos);
        Vector3 mapPos = Singleton<MapLogic>.Instance.WorldToMap(pos);
        // Map coordinates are scaled by 100 and truncated. For example, x 12.345 gives 1234.
        return new SprotoType.RoleAttr.RolePos() { x = (long)(mapPos.x * 100f), y = (long)(mapPos.y * 100f) };
    }

    public static Vector3 GetUIParticlePos(Camera UICamera, Camera UIRoleCamera, GameObject UIGo)
    {
        Vector2 pos = UICamera.WorldToViewportPoint(UIGo.transform.position);
        pos = UIRoleCamera.ViewportToWorldPoint(pos);
        // The Vector2 converts back to a Vector3 with z 0.
        return pos;
    }

    /// <summary>
    /// Sets the layer on the object and, recursively, on every descendant.
    /// </summary>
    public static void ChangeLayer(GameObject go, int layer)
    {
        go.layer = layer;

        for (int i = 0; i < go.transform.childCount; i++)
        {
            ChangeLayer(go.transform.GetChild(i).gameObject, layer);
        }
    }

    public static void PlaySceneEffect(Vector3 pos, int effect, string layer = "Default")
    {
    }

    /// <summary>
    /// Returns null when the trail id has no config. Otherwise it reuses an existing
    /// TrailEffectController or adds one, then fills it from the config.
    /// </summary>
    public static TrailEffectController ShowRoleTrailEffect(GameObject role, int effectId, EUnityLayer layerName = EUnityLayer.UIRole, bool isBattle = false)
    {
        var cfg = m_Configs.GetTrailByID(effectId);
        if (cfg == null)
        {
            return null;
        }

        TrailEffectController controller = role.GetComponent<TrailEffectController>();
        if (controller == null)
        {
            controller = role.AddComponent<TrailEffectController>();
        }

        // Each config array holds the normal value at index 0 and the battle value at index 1.
        // Battle use therefore needs arrays with at least two entries.
        int index = 0;
        if (isBattle)
        {
            index = 1;
        }
        var durationTime = cfg.durationTime[index];
        var scale = cfg.scale[index];
        var spawnTimeval = cfg.spawnTimeval[index];
        controller.trailPerfab = ParticleAssetsMgr.Instance.LoadPrefab(cfg.prefebName);
        controller.durationTime = durationTime;
        controller.scale = scale;
        controller.spawnTimeval = spawnTimeval;
        // The layer is passed on as the enum member's name.
        controller.layerName = layerName.ToString();

        return controller;
    }

    public static void HideRoleTrailEffect(GameObject role)
    {
        TrailEffectController controller = role.GetComponent<TrailEffectController>();
        if (controller != null)
        {
            // DestroyImmediate removes the component at once, so a ShowRoleTrailEffect call in the
            // same frame adds a fresh controller.
            GameObject.DestroyImmediate(controller);
        }
    }

    public static SpriteAnimation ShowCmdTag(GameObject role, string name)
    {
        // The search includes the role itself and only active children. If none is found, a new
        // child is created with the given name on the role's layer.
        SpriteAnimation spriteAnimation = role.GetComponentInChildren<SpriteAnimation>();
        if (spriteAnimation == null)
        {
            GameObject go = new GameObject("SpriteAnimation");
            go.name = name;
            spriteAnimation = go.AddComponent<SpriteAnimation>();
            go.transform.parent = role.transform;
            go.layer = role.layer;
        }
        // The atlas is reloaded by name and Init runs on every call, so an existing animation is
        // switched to the new atlas.
        spriteAnimation.spriteAtlas = SpriteFrameAssetsMgr.Instance.LoadSpriteAtlas(name);
        spriteAnimation.Init();
        return spriteAnimation;
    }

    public static Vector3 GetScreenCenterWorldPos(Camera camera)
    {
        // Screen centre in world space, with z flattened to 0 for the 2D scene.
        Vector3 pos = camera.ScreenToWorldPoint(new Vector3(Screen.width / 2.0f, Screen.height / 2.0f, 0.0f));
        pos.z = 0;
        return pos;
    }

    public static Vector3 GetScreenLeftUpWorldPos(Camera camera)
    {
        // Screen point at one third of the width and height divided by 1.4. For example, 1920x1080
        // gives (640, about 771.4) before conversion.
        Vector3 pos = camera.ScreenToWorldPoint(new Vector3(Screen.width / 3.0f, Screen.height / 1.4f, 0.0f));
        pos.z = 0;
        return pos;
    }
    public static Vector3 GetScreenRightDownWorldPos(Camera camera)
    {
        // Screen point at width divided by 1.5 and height divided by 2.6. For example, 1920x1080
        // gives (1280, about 415.4).
        Vector3 pos = camera.ScreenToWorldPoint(new Vector3(Screen.width / 1.5f, Screen.height / 2.6f, 0.0f));
        pos.z = 0;
        return pos;
    }

    public static bool CheckLanaugeLeftOrRight(Int64 msgId, int step)
    {
        return true;
    }

    public static string GetLanguageMsgByIDEx(Int64 _languageId, int index = 0, string _color = null, int _fontSize = 0, bool noSo = false)
    {
        // Only the id reaches LanguageUtil, so the other parameters do not change the result.
        return LanguageUtil.GetLanguageMsgByID(_languageId);
    }

    //计算时间差可以显示秒 特殊需求另写
    public static string GetDiffTimeString(Int64 lTime, Int64 rTime, bool isAllTime = false)
    {
        if (!isAllTime)
        {
            // Uses the absolute difference, so argument order does not matter. For example, 125
            // seconds gives minutes 2 and seconds 5 as the format arguments. Under 60 seconds the
            // minutes argument is 0.
            Int64 timeVal = System.Math.Abs((lTime - rTime));
            if (timeVal < 60)
            {
                return string.Format(GetLanguageMsgByIDEx(30665), 0, timeVal);
            }
            else
            {
                return string.Format(GetLanguageMsgByIDEx(30665), (int)(timeVal / 60), timeVal % 60);
            }
        }
        else
        {
            // In this mode rTime is ignored, and lTime itself is formatted as a time string.
            return string.Format(GetLanguageMsgByIDEx(31171), Timer.ConvertUnixTimeToString(lTime));
        }
    }

    public static void SetWorldLight(bool light = true)
    {
        if (m_WorldLight == null)
        {
            // Found by name only once. The light is then cached, so the scene must contain an
            // active "WorldLight" on the first call.
            m_WorldLight = GameObject.Find("WorldLight").GetComponent<Light>();
        }

        if (light == false)
        {
            // Dimmed intensity 0.8, against the normal 1.0.
            m_WorldLight.intensity = 0.8f;
        }
        else
        {
            m_WorldLight.intensity = 1.0f;
        }
    }



    public static void ShowCountDown(string format, int countDown, Int64 mapId = -1, bool isBattle = false)
    {
    }

    public static void HideCountDown()
    {
    }

    private static void InitPetImageCallback(bool ret, Int64 imageId)
    {
        if (ret != true)
        {
            m_StopImageFlag[imageId] = true;
        }
    }

    // 废弃的功能接口
    [System.Obsolete("功能是失效，不要调用")]
    private static IEnumerator GetPetStaticImageImpl(Int64 imageId, GameObject go, Image img, Vector2 defaultSize = default(Vector2))
    {
        Dictionary<Int64, Sprite> charSprites = new Dictionary<Int64, Sprite>();
        m_StopImageFlag[imageId] = false;
        while (m_StopImageFlag[imageId] == false && m_AssetBundleMgr.LoadCharSprite(imageId, go, ref charSprites, 1, 3, InitPetImageCallback) == false)
        {
            yield return null;
            if (m_StopImageFlag.ContainsKey(imageId) == false)
            {
                m_StopImageFlag[imageId] = false;
            }
        }

        m_StopImageFlag.Remove(imageId);

        if (charSprites != null)
        {
            foreach (KeyValuePair<Int64, Sprite> kv in charSprites)
            {
                img.sprite = kv.Value;
                if (defaultSize != default(Vector2))
                {
                    Vector2 itemSize = kv.Value.bounds.size;
                    if (imageId == 110112)
                    {
                        itemSize.x = defaultSize.x + defaultSize.x * 0.4f;
                        itemSize.y = defaultSize.y + defaultSize.y * 0.4f;
                        img.rectTransform.sizeDelta = itemSize;
                    }
                    else
                    {
                        itemSize.x *= 100f;
                        itemSize.y *= 100f;
                        if (itemSize.x > defaultSize.x)
                        {
                            itemSize.y *= defaultSize.x / itemSize.x;
                            itemSize.x = defaultSize.x;
                        }
                        else if (itemSize.y > defaultSize.y)
                        {
                            itemSize.x *= defaultSize.y / itemSize.y;
                            itemSize.y = defaultSize.y;
                        }
                        img.rectTransform.sizeDelta = itemSize;
                    }
                }
                break;
            }
        }
    }

    public static void GetPetStaticImage(Int64 imageId, GameObject go, Image img, Vector2 defaultSize = default(Vector2))
    {
        // Only ids of 100000 and above are handled. Lower ids leave img untouched.
        if (imageId >= 100000)
        {
            Sprite sprite = UITool.GetPetStaticImage(imageId);
            if (sprite != null)
            {
                img.sprite = sprite;
                // A zero defaultSize means no resizing.
                if (defaultSize != default(Vector2))
                {
                    Vector2 itemSize = sprite.bounds.size;
                    // Bounds are in world units and are scaled by 100 to become UI size.
                    itemSize.x *= 100f;
                    itemSize.y *= 100f;
                    // Width is checked first and the aspect ratio is kept. For example, bounds 3x2
                    // become 300x200. Against a default of 150x150 the width is too wide, so the
                    // size becomes 150x100.
                    if (itemSize.x > defaultSize.x)
                    {
                        itemSize.y *= defaultSize.x / itemSize.x;
                        itemSize.x = defaultSize.x;
                    }
                    else if (itemSize.y > defaultSize.y)
                    {
                        itemSize.x *= defaultSize.y / itemSize.y;
                        itemSize.y = defaultSize.y;
                    }
                    img.rectTransform.sizeDelta = itemSize;
                }
            }
            else
            {
                // A missing pet sprite shows a fixed pet icon instead, with no resize.
                img.sprite = m_AssetBundleMgr.GetUISprite("ee_Icon_Pet_01");
            }
        }
    }

    public static string GetCurrencyTypeImage(RewardType type)
    {
        // Any reward type not listed falls back to "stone".
        string imageName = "stone";
        if (type == RewardType.DENAR)
        {
            imageName = "denar";
        }
        else if (type == RewardType.GOLD)
        {
            imageName = "gold";
        }
        else if (type == RewardType.LOCK_DENAR)
        {
            imageName = "lockDenar";
        }
        else if (type == RewardType.GUILD_DEDICATION)
        {
            imageName = "guildDedicationPoint";
        }
        else if (type == RewardType.ACTIVE)
        {
            imageName = "active";
        }

        return imageName;
    }

    /// <summary>
    /// 将列表中所有子物体回池
    /// </summary>
    /// <param name="go"></param>列表自己
    /// <param name="prefabType"></param>列表的预制件类型
    /// <param name="pcb"></param>
    public static void RecycleListItem(GameObject go, AssetBundleEnum prefabType, PushGoCallback pcb = null)
    {
        // Only active children go back to the GoManager pool under the given prefab type. Inactive
        // children stay where they are.
        for (int i = 0; i < go.transform.childCount; i++)
        {
            GameObject subGo = go.transform.GetChild(i).gameObject;
            if (subGo.activeSelf)
            {
                m_GoManager.PushGameObject(prefabType, subGo, pcb);
            }
        }
    }

    public static void SetParent(GameObject subGo, GameObject parentGo, bool localpostion = true)
    {
        // After reparenting, the scale is reset (and the position too, unless disabled). Moving
        // the object to the last sibling makes uGUI draw it above its siblings.
        subGo.transform.SetParent(parentGo.transform);
        Common.ResetChildScale(subGo, localpostion);
        subGo.transform.SetAsLastSibling();
    }

    public static void SetTargetHint(GameObject parent = null)
    {
        if (m_HintTarget == null)
        {
            // Template found once by its full scene path. Only its clone is ever shown.
            m_HintTarget = GameObject.Find("MainCamera/UIRoot/MainCanvas/ItemTarget");
        }

        if (m_HintTargetGo == null)
        {
            m_HintTargetGo = GameObject.Instantiate(m_HintTarget);
        }

        // A null parent hides the shared hint clone.
        if (parent == null)
        {
            m_HintTargetGo.SetActive(false);
            return;
        }
        m_HintTargetGo.SetActive(true);
        SetParent(m_HintTargetGo, parent);
        // Zero offsets put the clone's edges on its anchors, so it stretches over the area the
        // anchors span in the new parent.
        m_HintTargetGo.transform.GetComponent<RectTransform>().offsetMax = Vector2.zero;
        m_HintTargetGo.transform.GetComponent<RectTransform>().offsetMin = Vector2.zero;

    }

    public static void SetTargetHight(GameObject parent = null, bool IsClose = false)
    {
        if (m_ObjectHight == null)
        {
            string path = "MainCamera/UIRoot/MainCanvas/ObjectHight";
            m_ObjectHight = GameObject.Find(path);
        }



        if (m_ObjectHightGo == null)
        {
            m_ObjectHightGo = GameObject.Instantiate(m_ObjectHight);
        }

        // Calling with no parent, or with IsClose, hides the shared highlight clone. Only in the
        // close case is the parent ignored.
        if (parent == null)
        {
            m_ObjectHightGo.SetActive(false);
            return;
        }
        if (IsClose)
        {
            m_ObjectHightGo.SetActive(false);
        }
        else
        {

            m_ObjectHightGo.SetActive(true);
            SetParent(m_ObjectHightGo, parent);
            m_ObjectHightGo.transform.GetComponent<RectTransform>().offsetMax = Vector2.zero;
            m_ObjectHightGo.transform.GetComponent<RectTransform>().offsetMin = Vector2.zero;

        }
    }

    /// <summary>
    /// size是B单位
    /// </summary>
    /// <returns></returns>
    public static string SizeToString(System.Int64 size)
    {
        string str = string.Empty;
        float G = 1024 * 1024 * 1024;
        float M = 1024 * 1024;
        float K = 1024;
        // The checks use strict greater-than. For example, 1536 gives "1.5K", while exactly 1024
        // stays "1024.0B".
        if (size > G)
        {
            str = string.Format("{0:F1}G", size / G);
        }
        else if (size > M)
        {
            str = string.Format("{0:F1}M", size / M);
        }
        else if (size > K)
        {
            str = string.Format("{0:F1}K", size / K);
        }
        else
        {
            str = string.Format("{0:F1}B", size);
        }
        
        return str;
    }

    public static string ConvertNumberToSprite(System.Int64 num, int height = 30, int width = 30, string color = GameConst.COLOR_r)
    {
        StringBuilder builder = new StringBuilder();
        string n = num.ToString();
        for (int i = 0; i < n.Length; i++)
        {             
            // One TextMesh Pro sprite tag per character, named by the colour prefix followed by
            // the character. For example, 12 gives two tags, for the prefix plus 1 and the prefix
            // plus 2.
            builder.Append(string.Format("<sprite w={0} h={1} n={2}{3}>", height, width, color, n[i]));
        }         
        return builder.ToString();
    }

    public static void PlayCG(string path)
    {
        // Playback runs as a coroutine on CoroutineMgr because preparing the video takes several
        // frames.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Normal, PlayCGImpl(path));
    }

    private static IEnumerator PlayCGImpl(string path)
    {
        // The camera list is collected before anything is hidden, so the same objects can be
        // turned back on when playback ends.
        InitAllCameraAndAndio();
        if (m_VideoCameraGo == null)
        {
            m_VideoCameraGo = GameObject.Find("VideoCamera");
        }
        m_VideoCameraGo.SetActive(true);
        VideoPlayer videoPlayer = m_VideoCameraGo.GetComponent<VideoPlayer>();
        // path is relative to StreamingAssets.
        videoPlayer.url = Application.streamingAssetsPath + "/" + path;
        videoPlayer.Prepare();
        var waitTime = WaitForSecondsCache.GetWaitForSeconds(0.5f);

        // Polls every half second, using a cached wait object, until Prepare finishes.
        while (videoPlayer.isPrepared == false)
        {
            yield return waitTime;
        }
        // Called with the default false, so the collected cameras and audio are hidden just before
        // Play.
        ShowAllCameraAndAudio();
        videoPlayer.loopPointReached += CheckPlayOver;
        videoPlayer.Play();

    }

    private static void InitAllCameraAndAndio()
    {
        // GameObject.Find only returns active objects. Objects that are already inactive are not
        // collected, so they are not turned on again afterwards.
        m_AllCameraGos.Clear();
        for (int i = 0; i < m_allGoNames.Count; i++)
        {
            GameObject go = GameObject.Find(m_allGoNames[i]);
            if (go != null)
            {
                m_AllCameraGos.Add(go);
            }
        }
    }

    private static void ShowAllCameraAndAudio(bool active = false)
    {
        for (int i = 0; i < m_AllCameraGos.Count; i++)
        {
            m_AllCameraGos[i].SetActive(active);
        }
    }

    private static void CheckPlayOver(VideoPlayer v)
    {
        // Triggered by loopPointReached at the video's end. It stops the player, restores the
        // hidden objects and turns the video camera off.
        v.Stop();
        ShowAllCameraAndAudio(true);
        GameObject.Find("VideoCamera").SetActive(false);
    }

    public static void ShowListCheck(GameObject showGo)
    {
        // Clears the "Border/Check" mark on every other active sibling, so only showGo's mark
        // stays on. Each active sibling must have that child path.
        for (int i = 0; i < showGo.transform.parent.childCount; i++)
        {
            GameObject go = showGo.transform.parent.GetChild(i).gameObject;
            if (go.activeSelf)
            {
                if (go != showGo)
                {
                    go.transform.Find("Border/Check").gameObject.SetActive(false);
                }
            }
        }
        showGo.transform.Find("Border/Check").gameObject.SetActive(true);
    }

    public static List<T> RandomSortList<T>(List<T> ListT)
    {
        System.Random random = new System.Random();
        List<T> newList = new List<T>();
        foreach (T item in ListT)
        {
            // Each item is inserted at a uniformly chosen position from 0 to the current count,
            // which gives a random permutation. The input list is not changed. A new Random is
            // created on every call.
            newList.Insert(random.Next(newList.Count + 1), item);
        }
        return newList;
    }

    public static void HideNewUIRole(UIRoleNormalEvent go)
    {
        // Returns the role view to the pool under UI_ROLE_NORMAL_PREFAB.
        m_GoManager.PushGameObject(AssetBundleEnum.UI_ROLE_NORMAL_PREFAB, go.gameObject);
    }

    public static GameObject ShowParticleUIPos(Int64 particleId, GameObject ParticleUIGo, string layer = GameConst.STRING_UIROLE)
    {
        // Both cameras are found by name on every call. MainCamera serves as the UI camera for the
        // position mapping.
        Camera UIRoleCamera = GameObject.Find("UIRoleCamera").GetComponent<Camera>();
        Camera MainCamera = GameObject.Find("MainCamera").GetComponent<Camera>();
        GameObject ParticleGo = m_GoManager.PopParticle(particleId);
        ParticleGo.transform.position = GetUIParticlePos(MainCamera, UIRoleCamera, ParticleUIGo);
        // Only the particle's root object gets the layer. Its children keep theirs, unlike with
        // ChangeLayer.
        ParticleGo.layer = LayerMask.NameToLayer(layer);
        return ParticleGo;
    }

    /// <summary>
    /// 获取所有属性的背景图 (四属性满了显示金色)
    /// </summary>
    /// <param name="earth"></param>
    /// <param name="water"></param>
    /// <param name="fire"></param>
    /// <param name="wind"></param>
    /// <returns></returns>
    public static string GetFieldAttr(Int64 earth = 0, Int64 water = 0, Int64 fire = 0, Int64 wind = 0)
    {
        string bgImageName = "transBg";

        // The first positive value in the order earth, water, fire, wind picks the branch, and
        // inside it the first true test wins. For example, earth 60 with water 40 gives "field_2",
        // earth 50 with water 50 gives "field_3", and earth 30 with wind 70 gives "field_16".
        if (earth > 0)
        {
            if (earth == 100)
            {
                bgImageName = "field_1";
            }
            else if (earth > 50 && water > 0)
            {
                bgImageName = "field_2";
            }
            else if (earth == water)
            {
                bgImageName = "field_3";
            }
            else if (earth > 50 && wind > 0)
            {
                bgImageName = "field_4";
            }
            else if (wind > 50 && earth > 0)
            {
                bgImageName = "field_16";
            }
            else if (wind == earth)
            {
                bgImageName = "field_5";
            }
            else if (water > 50 && earth > 0)
            {
                bgImageName = "field_9";
            }
        }
        else if (water > 0)
        {
            if (water == 100)
            {
                bgImageName = "field_6";
            }
            else if (water > 50 && fire > 0)
            {
                bgImageName = "field_7";
            }
            else if (water == fire)
            {
                bgImageName = "field_8";
            }
            else if (fire > 50 && water > 0)
            {
                bgImageName = "field_12";
            }
        }
        else if (fire > 0)
        {
            if (fire == 100)
            {
                bgImageName = "field_10";
            }
            else if (fire > 50 && wind > 0)
            {
                bgImageName = "field_13";
            }
            else if (fire == wind)
            {
                bgImageName = "field_11";
            }
            else if (wind > 50 && fire > 0)
            {
                bgImageName = "field_15";
            }
        }
        else if (wind > 0)
        {
            // Wind alone is only mapped at exactly 100. Any other wind value keeps "transBg".
            if (wind == 100)
            {
                bgImageName = "field_14";
            }
        }

        return bgImageName;
    }

    /// <summary>
    /// 获取文件的md5码
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static string GetMD5HashFromFile(string fileName)
    {
        try
        {
            // Any failure is rethrown as a plain Exception that carries only the original message.
            FileStream file = new FileStream(fileName, System.IO.FileMode.Open);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                // Lowercase hex, two characters per byte, so 32 characters for the 16-byte MD5.
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        catch (Exception ex)
        {
            throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
        }
    }

    /// <summary>
    /// 是否是数字和英文
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static bool IsNumAndEnCh(String input)
    {
        // Only ASCII letters and digits, at least one of them. An empty string returns false.
        Regex regex = new Regex("^[A-Za-z0-9]+$");
        return regex.IsMatch(input);
    }

    public static long GetNumberInt(string str)
    {
        long result = 0;
        if (str != null && str != string.Empty)
        {
            // Keeps only digits and dots. For example, "x 1,234" becomes "1234" and then 1234.
            str = Regex.Replace(str, @"[^\d.\d]", "");
            if (Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$"))
            {
                // TryParse uses integer style and accepts no dot, so any remaining "." leaves the
                // result 0. An input with no digits gives an empty string, which also yields 0.
                Int64.TryParse(str, out result);
            }
        }

        return result;
    }

    public static bool isTaiwanServer()
    {
        // Requires InitConfigsData to have loaded m_Configs.
        return m_Configs.GetConfig().isTaiwanServer;
    }
    public static string getHbStr(bool isTai)
    {
        // "NT$" when true, "￥" otherwise.
        string str = "NT$";
        if (!isTai)
            str = "￥";
        return str;
    }

    public static void getMapPic(int tId)
    {
        // Copies a map texture from the project's Assets folder into MapItem under the working
        // directory. Any existing copy there is replaced, and the MapItem folder must already
        // exist.
        string tmapSrc = "Assets/Texture/Map/0/" + tId.ToString() + ".png";
        string mapName = Directory.GetCurrentDirectory() + "/MapItem/" + tId.ToString() + ".png";
        if (File.Exists(tmapSrc))
        {
            if (File.Exists(mapName))
                File.Delete(mapName);
            File.Copy(tmapSrc, mapName);
        }
        else
            Debug.Log(tId + "不存在");
    }

    public static float getGameSpeed()
    {
        float speed = Common.m_Configs.GetConfig().normalSpeed;
        // While watching a battle, the playback speed comes from that state's fastLevel. The state
        // with this id must be a WatchBattle for the cast to succeed.
        if (StateMachine.Instance.CurrentState.GetStateId == (int)SceneState.WatchBattle)
        {
            speed = ((WatchBattle)StateMachine.Instance.CurrentState).fastLevel;
        }
        return speed;
    }

    public static string getFileNameFromPath(string abPath)
    {
        // Returns the last path segment. For example, "a/b/c.ab" gives "c.ab".
        return Path.GetFileName(abPath);
    }

    public static bool isDownloadCharAbMode()
    {
        return true;
    }

    public static Int64 tonum64(string str)
    {
        try
        {
            // A null string gives 0 from Convert.ToInt64. Non-numeric or out-of-range text throws,
            // and that is caught and returns 0. For example, "42" gives 42 and "abc" gives 0.
            return Convert.ToInt64(str);
        }
        catch (Exception)
        {
            return 0;
        }
    }
    
    public static bool isOpenVisitorLogin()
    {
        return false;
    }
    #endregion

    #region [property]
    // 保存创建的小精灵
    private static Dictionary<Int64, Sprite> petSpriteMap = new Dictionary<long, Sprite>();
    static UnityEngine.U2D.SpriteAtlas spriteAtlas = null;
    #endregion
}
