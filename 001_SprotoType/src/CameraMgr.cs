/*
 * Keeps references to the scene's cameras and uses them for zoom, layer-to-camera lookup, three
 * screen-transition effects and a noise-driven shake of MapBgCamera. LoadSceenCallBack looks
 * cameras up again by GameObject name and creates ExcessiveRenderTexture if it is missing. The
 * transition classes read that texture when they are built, so it should exist before
 * ExcessiveCameraEntry, ExcessiveCameraQuit or ExcessiveSceneSwitch is first called. Each
 * transition points the world cameras at that texture, shows tiles that sample it, and sets the
 * cameras' targets back to null when it ends. Shake events raise a shared trauma value, and Update
 * decays it every frame; Init adds the event listeners and UnInit removes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Experimental.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CameraMgr : SingletonMono<CameraMgr>
{
    public Camera MainCamera;

    public Camera VideoCamera;
    
    public Camera MiniCamera;
    public Camera TopUICamera; //顶层UI相机
    
    public Camera TileCamera;
    public Camera UIRoleCamera;
    
    public Camera ObjCamera;
    
    public Camera MapBgCamera;
    
    public Camera TopRoleCamera;
    
    public Camera ParticleCamera;
    
    public Camera HudCamera;

    public Image m_mapBg;

    public Image m_fightBg;
    
    [Tooltip("相机在三个轴向进行平移的最大位置； 默认使用旋转方式达到抖动效果； 此参数无效")]
    [SerializeField]
    Vector3 maximumTranslationShake = Vector3.one * 0.5f;
    /// <summary>
    /// Largest Euler angle in degrees per axis, scaled in ShakeRotate by Perlin noise and by
    /// trauma; OnShuiJiZhenDong replaces it.
    /// </summary>
    [SerializeField]
    [Tooltip("相机在三个方向进行旋转的最大角度； 默认使用旋转方式达到抖动效果； 此参数有效")]
    Vector3 maximumAngularShake = Vector3.one * 0.5f;
    /// <summary>
    /// Multiplies Time.time when sampling Perlin noise, so a larger value moves faster through the
    /// noise and the shake becomes quicker.
    /// </summary>
    [Tooltip("相机抖动频率")]
    [SerializeField]
    float frequency = 25;
    /// <summary>
    /// Trauma removed per second; at 1.5 a full trauma of 1 falls to 0 in about 0.67 s.
    /// </summary>
    [SerializeField]
    [Tooltip("相机由抖动状态恢复至平稳状态的速度")]
    float recoverySpeed = 1.5f;
    [SerializeField]
    [Tooltip("相机抖动强度")]
    float traumaExponent = 0.1f;
    
    

    /// <summary>
    /// Shared render target: transitions point TileCamera, ObjCamera and sometimes MapBgCamera at
    /// it, and tile RawImages sample it.
    /// </summary>
    public RenderTexture ExcessiveRenderTexture;
    /// <summary>
    /// Holds the most recent transition coroutine; each new Excessive call replaces it.
    /// </summary>
    public Coroutine m_ExcessiveCoroutine;
    /// <summary>
    /// The three effect objects are built on first use and kept for later calls, so their UI
    /// objects persist.
    /// </summary>
    private ExcessiveData excessiveEntryData;
    private ExcessiveData excessiveQuitData;
    private ExcessiveData excessiveSceneData;

    /// <summary>
    /// Turns ObjCamera off while a UI screenshot is taken and back on when the flag is false.
    /// </summary>
    void OnUIScreenShot(bool isScreenShot)
    {
        if (ObjCamera != null)
        {
            ObjCamera.enabled = !isScreenShot;
        }
    }

    /// <summary>
    /// Matches the SceneManager.sceneLoaded signature. A camera that is not found keeps its
    /// previous reference instead of being cleared.
    /// </summary>
    public void LoadSceenCallBack(Scene screen, LoadSceneMode mode)
    {
        //地图动态处理
        GameObject go = GameObject.Find("MiniMapCamera");
        if (go != null)
        {
            MiniCamera = go.GetComponent<Camera>();
        }
        
        go = GameObject.Find("TileCamera");
        if (go != null)
        {
            TileCamera = go.GetComponent<Camera>();
        }
        
        go = GameObject.Find("UIRoleCamera");
        if (go != null)
        {
            UIRoleCamera = go.GetComponent<Camera>();
        }
        
        go = GameObject.Find("ObjCamera");
        if(go != null)
        {
            ObjCamera = go.GetComponent<Camera>();
        }

        go = GameObject.Find("MapBgCamera");
        if (go != null)
        {
            MapBgCamera = go.GetComponent<Camera>();
            // When MapBgCamera exists, both child images under Canvas must also exist; otherwise
            // GetComponent is called on null and throws.
            m_fightBg = go.transform.Find("Canvas/FightBgImage").GetComponent<Image>();
            m_mapBg = go.transform.Find("Canvas/MapBg").GetComponent<Image>();
        }

        go = GameObject.Find("ParticleCamera");
        if (go != null)
        {
            ParticleCamera = go.GetComponent<Camera>();
        }

        go = GameObject.Find("HudCamera");
        if (go != null)
        {
            HudCamera = go.GetComponent<Camera>();
        }
        
        // Created only once at the current screen size with a 16-bit depth buffer; later scene
        // loads reuse it even if the screen size changes.
        if (ExcessiveRenderTexture == null)
        {
            Debug.Log("ExcessiveRenderTexture !!!!");
            ExcessiveRenderTexture = new RenderTexture(Screen.width,
                Screen.height, 16, GraphicsFormat.R8G8B8A8_UNorm);
        }
    }

    /// <summary>
    /// 战斗界面是否用背景相机
    /// </summary>
    /// <param name="flg"></param>
    public void setMapBgCamera(bool flg){
        // Off: TileCamera clears to a solid colour so no stale frame shows. On: it clears only
        // depth, so what MapBgCamera drew stays visible beneath the tiles.
        MapBgCamera.enabled = flg;
        if (!flg)
        {
            TileCamera.GetComponent<Camera>().clearFlags = CameraClearFlags.SolidColor;
        }
        else
        {
            TileCamera.GetComponent<Camera>().clearFlags = CameraClearFlags.Depth;
        }
    }

    public void closeMiniMapCam()
    {
        MiniCamera?.gameObject.SetActive(false);
    }

    /// <summary>
    /// The tile, UI-role and object cameras are always switched on; only the minimap camera depends
    /// on the mode. Any of the four being null throws.
    /// </summary>
    public void SwicthMode(CameraMode mode)
    {
        TileCamera.gameObject.SetActive(true);
        UIRoleCamera.gameObject.SetActive(true);
        ObjCamera.gameObject.SetActive(true);
        MiniCamera.gameObject.SetActive(mode == CameraMode.MiniMap);
    }

    /// <summary>
    /// 城战地图使用
    /// </summary>
    public void ExtendCamera()
    {
        // Zooms out by 3 units over 0.3 s, and the Yoyo loop brings it back over another 0.3 s;
        // for example, a size of 5 goes to 8 and back to 5.
        float to = ObjCamera.orthographicSize + 3;
        ObjCamera.DOOrthoSize(to, 0.3f).SetLoops(2, LoopType.Yoyo);
        TileCamera.DOOrthoSize(to, 0.3f).SetLoops(2, LoopType.Yoyo);
        UIRoleCamera.DOOrthoSize(to, 0.3f).SetLoops(2, LoopType.Yoyo);

        // After the 0.6 s tween ends, sizes are set again from the stored vision setting, which
        // removes any tween rounding.
        Scheduler.DaleyScheduler(0.6f, () =>
        {
            ResetCameraOrthographicSize();
        });
    }


    /// <summary>
    /// 显示战斗背景图
    /// </summary>
    /// <param name="fightBg"></param>
    /// <param name="show"></param>
    public void ShowFightBg(int fightBg, bool show)
    {
        SingletonTemplate<MapAtlasManager>.Instance.ShowFightBg(fightBg, show);
    }

    public void ShowMapBg(int mapBg, bool show)
    {
        SingletonTemplate<MapAtlasManager>.Instance.ShowMapBg(mapBg, show);
    }

    /// <summary>
    /// Compares the object's layer with each named layer in order. UI maps to MainCamera, and any
    /// other layer returns null.
    /// </summary>
    public Camera GetCameraByGo(GameObject go)
    {
        if (go.layer == UnityLayerMask.NameToLayer(EUnityLayer.Role))
        {
            return ObjCamera;
        }
        else if (go.layer == UnityLayerMask.NameToLayer(EUnityLayer.HUD))
        {
            return HudCamera;
        }
        else if (go.layer == UnityLayerMask.NameToLayer(EUnityLayer.UIRole))
        {
            return UIRoleCamera;
        }
        else if (go.layer == UnityLayerMask.NameToLayer(EUnityLayer.UI))
        {
            return MainCamera;
        }
        else if (go.layer == UnityLayerMask.NameToLayer(EUnityLayer.TopUIRole))
        {
            return TopUICamera;
        }

        return null;
    }

    /// <summary>
    /// Added to the Perlin x coordinate; the +3, +4 and +5 offsets in ShakeRotate give each axis
    /// its own noise stream.
    /// </summary>
    float seed = 0.1f; //随机种子
    /// <summary>
    /// Distance in local units that ZFH moves MapBgCamera along the hit direction.
    /// </summary>
    float zhengFu = 1;//正负  

    /// <summary>
    /// Shake strength kept in 0..1: InduceStress raises it and ShakeRotate lowers it every frame.
    /// </summary>
    private float trauma;

    //重置非战斗相机高度
    public void ResetCameraOrthographicSize(float visionNum = 0.0f, long rid = -1, bool normal = false)
    {
        // Orthographic size at which 100 pixels make one world unit; for example, a
        // 1080-pixel-high screen gives 5.4.
        float orthographic = (Screen.height / 2.0f /100);
        
        // A value of -1 means the settings of the currently logged-in role are read.
        if (rid == -1)
        {
            rid = Role.curLoginRid;
        }
        // 0.4 is used outside the Battle, WatchBattle and Gaming states, and whenever the stored
        // value is the invalid marker.
        float settingVision = 0.4f;
        if (SingletonTemplate<StateMachine>.Instance.CurrentState is Battle || SingletonTemplate<StateMachine>.Instance.CurrentState is WatchBattle)
        {
            settingVision = LocalStore.GetFloatValue(LocalName.BattleVision, rid);
            if (settingVision == LocalName.InvalidFloat)
            {
                settingVision = 0.4f;
            }
        }
        else if (SingletonTemplate<StateMachine>.Instance.CurrentState is Gaming)
        {
            settingVision = LocalStore.GetFloatValue(LocalName.Vision, rid);
            if (settingVision == LocalName.InvalidFloat)
            {
                settingVision = 0.4f;
            }
        }
        
      
        float stepV = 0.5f;

        
        // The stored setting is offset by 0.5, so the default gives a factor of 0.9; at 1080
        // pixels ObjCamera and TileCamera get 5.4 × 0.9 = 4.86.
        settingVision += stepV;

        if (ObjCamera != null)
        {
            ObjCamera.orthographicSize = orthographic * settingVision;
        }

        if (TileCamera != null)
        {
            TileCamera.orthographicSize = orthographic * settingVision;
        }

        if (UIRoleCamera != null)
        {
            // The UI-role camera ignores the vision setting and keeps the base size, 5.4 in the
            // example above.
            UIRoleCamera.orthographicSize = orthographic * 1f;
        }
    }
    
    #region 相机切换

    /// <summary>
    /// UnInit removes the same three listeners.
    /// </summary>
    public override void Init()
    {
        base.Init();
        
        EventManager.OnUIScreenShot.AddEventListener(OnUIScreenShot);
        
        EventManager.OnShuiJiZhenDong.AddEventListener(OnShuiJiZhenDong);
        
        EventManager.OnFangXianZhengDong.AddEventListener(OnFangXianZhengDong);

    }

    public override void UnInit()
    {
        base.UnInit();
        EventManager.OnUIScreenShot.RemoveListener(OnUIScreenShot);
        
        EventManager.OnShuiJiZhenDong.RemoveListener(OnShuiJiZhenDong);
        
        EventManager.OnFangXianZhengDong.RemoveListener(OnFangXianZhengDong);
    }

    /// <summary>
    /// Base for the transition overlays. The constructor makes a black full-size Image at index 0
    /// under the UI canvas, sized to the fixed 1366 × 768 reference. Subclasses add tiles as
    /// children and keep their positions and UV rects under the same string keys.
    /// </summary>
    private class ExcessiveData
    {
        public Dictionary<string, RawImage> GameObjects = new Dictionary<string, RawImage>();
        public Dictionary<string, Vector2> positions = new Dictionary<string, Vector2>();
        public Dictionary<string, Rect> Rects = new Dictionary<string, Rect>();
        /// <summary>
        /// Reference resolution shared by every subclass; tile sizes and positions are derived from
        /// it rather than from the real screen.
        /// </summary>
        public static float screenX = 1366;
        public static float screenY = 768;

        public RectTransform transform;
        public RawImage rawImage;
        /// <summary>
        /// One snapshot texture shared by all effects, created on the first capture.
        /// </summary>
        public static Texture2D texture2D;
        public static Rect rect;

        public ExcessiveData(string name)
        {
            GameObject go = new GameObject(name);
            transform = go.AddComponent<RectTransform>();
            go.transform.SetParent(SingletonMono<GameUIManager>.Instance.uiCanvas.transform, false);
            // Index 0 makes the overlay the first child, so canvas children added after it draw
            // over it.
            transform.SetSiblingIndex(0);
            transform.sizeDelta = new Vector2(screenX, screenY);
            go.AddComponent<Image>().color = Color.black;
        }

        public virtual void Excessive(int step = 1)
        {
        }


        /// <summary>
        /// ReadPixels copies a 1366 × 768 pixel block from the bottom-left of the active render
        /// target; callers run it after WaitForEndOfFrame so the frame is fully drawn.
        /// </summary>
        public static void CaptureScreen()
        {
            if (texture2D == null)
            {
                texture2D = new Texture2D((int) screenX, (int) screenY, TextureFormat.RGB24, false);
                rect = new Rect(0, 0, screenX, screenY);
            }

            texture2D.ReadPixels(rect, 0, 0);
            texture2D.Apply();
        }
    }

    /// <summary>
    /// Splits the screen into four quarters that fly apart and then come back together.
    /// </summary>
    private class ExcessiveQuitData : ExcessiveData
    {
        public ExcessiveQuitData() : base("ExcessiveQuitData")
        {
            // Quarter centres relative to the overlay centre; for example, key 0 is (-341.5, 192),
            // the top-left quarter.
            positions.Add("0", new Vector2(-screenX / 4, screenY / 4));
            positions.Add("1", new Vector2(screenX / 4, screenY / 4));
            positions.Add("2", new Vector2(-screenX / 4, -screenY / 4));
            positions.Add("3", new Vector2(screenX / 4, -screenY / 4));

            // UV rects start at the bottom-left of the texture, so the top quarters use y = 0.5.
            Rects.Add("0", new Rect(0, 0.5f, 0.5f, 0.5f));
            Rects.Add("1", new Rect(0.5f, 0.5f, 0.5f, 0.5f));
            Rects.Add("2", new Rect(0, 0f, 0.5f, 0.5f));
            Rects.Add("3", new Rect(0.5f, 0f, 0.5f, 0.5f));


            for (int i = 0; i < 4; i++)
            {
                GameObject go = new GameObject("T" + i);
                RectTransform rectTransform = go.AddComponent<RectTransform>();
                rectTransform.transform.SetParent(transform, false);
                rectTransform.transform.localPosition = positions[i.ToString()];
                rectTransform.sizeDelta = new Vector2(screenX / 2, screenY / 2);
                RawImage rawImage = go.AddComponent<RawImage>();

                rawImage.texture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
                rawImage.uvRect = Rects[i.ToString()];

                GameObjects.Add(i.ToString(), rawImage);
            }
        }

        /// <summary>
        /// Cameras are set back to the screen first, so the capture taken in the coroutine shows
        /// the current view.
        /// </summary>
        public override void Excessive(int step = 1)
        {
            SingletonMono<CameraMgr>.Instance.MapBgCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.m_ExcessiveCoroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(
                EWorkType.Geming, UpdateScheduler());
        }

        IEnumerator UpdateScheduler()
        {
            //流程  先截图 --->  旋转分成四块 
            yield return new WaitForEndOfFrame();
            CaptureScreen();
            yield return null;
            transform.SetActiveEx(true);
            SingletonMono<GameUIManager>.Instance.ExcessiveGradualUI(true, false);
            for (int i = 0; i < 4; i++)
            {
                rawImage = GameObjects[i.ToString()];
                rawImage.texture = texture2D;
                rawImage.transform.localPosition = positions[i.ToString()];
                // Each quarter moves to three times its offset in 1 s; for example, (-341.5, 192)
                // goes to (-1024.5, 576), leaving the screen.
                rawImage.transform.DOLocalMove(positions[i.ToString()] * 3, 1);
            }
            yield return WaitForSecondsCache.GetWaitForSeconds(1.2f);
            // Only the tile and object cameras feed the render texture while the quarters come
            // back; MapBgCamera keeps rendering to the screen here.
            SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
            SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
            for (int i = 0; i < 4; i++)
            {
                rawImage = GameObjects[i.ToString()];
                rawImage.texture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
                // Quarters restart from the far position and return to their places over 1.5 s,
                // now showing the live render texture.
                rawImage.transform.localPosition = positions[i.ToString()] * 3;
                rawImage.transform.DOLocalMove(positions[i.ToString()], 1.5f);
            }

            yield return WaitForSecondsCache.GetWaitForSeconds(1f);
            // The fade starts 1 s into the 1.5 s return, and the overlay is hidden 0.5 s later,
            // when the tiles are in place.
            SingletonMono<GameUIManager>.Instance.ExcessiveGradualUI(false,true);
            yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
            transform.SetActiveEx(false);
            SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = null;
        }
    }

    /// <summary>
    /// An 8 × 8 grid of tiles that fall away row by row to reveal the new view, then drop back in
    /// from above.
    /// </summary>
    private class ExcessiveEntryData : ExcessiveData
    {
        private Vector2 deviation;
        private int w = 8;
        private int h = 8;
        private string tileName = "";

        public ExcessiveEntryData() : base("ExcessiveEntryData")
        {
            // One full reference height; subtracting it moves a tile one screen down, and adding
            // it moves one screen up.
            deviation = new Vector2(0, screenY);
            float splitX = 1.0f / (float) w;

            for (int j = 0; j < h; j++)
            {
                // Row j is counted from the top: j = 0 gives 384 - 48 = 336, and j = 7 gives -336.
                double y = screenY / 2f - (j + 0.5) * (screenY / (float) h); //y坐标
                for (int i = 0; i < w; i++)
                {
                    tileName = string.Format("{0}_{1}", i, j);
                    // Column centres run from the left; i = 0 gives -683 + 85.375 = -597.625.
                    double x = -screenX / 2 + (i + 0.5) * (screenX / (float) w);
                    positions.Add(tileName, new Vector2((float) x, (float) y));
                    double startX = (splitX * i);
                    // splitX (0.125) serves as both UV width and height, which holds only while w
                    // equals h; row 0 gets startY 0.875, the top strip of the texture.
                    double startY = 1 - splitX * (j + 1);
                    Rects.Add(tileName, new Rect((float) startX, (float) startY, splitX, splitX));

                    GameObject go = new GameObject(tileName);
                    RectTransform rectTransform = go.AddComponent<RectTransform>();
                    rectTransform.transform.SetParent(transform, false);
                    rectTransform.transform.localPosition = positions[tileName];
                    rectTransform.sizeDelta = new Vector2(screenX / w, screenY / h);
                    RawImage rawImage = go.AddComponent<RawImage>();

                    rawImage.texture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
                    rawImage.uvRect = Rects[tileName];

                    GameObjects.Add(tileName, rawImage);
                }
            }
        }

        public override void Excessive(int step = 1)
        {
            SingletonMono<CameraMgr>.Instance.MapBgCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.m_ExcessiveCoroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(
                EWorkType.Geming, UpdateScheduler());
        }

        IEnumerator UpdateScheduler()
        {
            //流程  先截图 --->  切换材质  --->  爆炸
            yield return new WaitForEndOfFrame();

            CaptureScreen();

            yield return null;

            transform.SetActiveEx(true);

            SingletonMono<GameUIManager>.Instance.ExcessiveGradualUI(true, false);

            // Rows fall from the bottom one (n = 7) upward. Each tile takes a random 0.45 to 1.5
            // s, and rows start 0.02 to 0.05 s apart.
            int n = h - 1;
            while (n > -1)
            {
                for (int i = 0; i < w; i++)
                {
                    this.tileName = string.Format("{0}_{1}", i, n);
                    rawImage = GameObjects[this.tileName];
                    rawImage.texture = texture2D;
                    rawImage.transform.localPosition = positions[this.tileName];
                    rawImage.transform.DOLocalMove(positions[this.tileName] - deviation,
                        1.5f * (0.3f + UnityEngine.Random.Range(0.0f, 0.7f)));
                }

                yield return WaitForSecondsCache.GetWaitForSeconds(UnityEngine.Random.Range(0.02f, 0.05f));
                n--;
            }

            //流程  切换ExcessiveRenderTexture  --->  合拢
            yield return WaitForSecondsCache.GetWaitForSeconds(1.5f);
            // All three world cameras now draw into the render texture, so the tiles show the new
            // view as they come back.
            SingletonMono<CameraMgr>.Instance.MapBgCamera.targetTexture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
            SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
            SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
            n = 0;
            // Rows come back top row first. Each tile starts one screen height above its place and
            // falls into it.
            while (n < h)
            {
                yield return WaitForSecondsCache.GetWaitForSeconds(UnityEngine.Random.Range(0.02f, 0.05f));
                for (int i = 0; i < w; i++)
                {
                    this.tileName = string.Format("{0}_{1}", i, n);
                    rawImage = GameObjects[this.tileName];
                    rawImage.texture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
                    rawImage.transform.localPosition = positions[this.tileName] + deviation;
                    rawImage.transform.DOLocalMove(positions[this.tileName],
                        1.5f * (0.3f + UnityEngine.Random.Range(0.0f, 0.7f)));
                }

                n++;
            }

            yield return WaitForSecondsCache.GetWaitForSeconds(1f);
            SingletonMono<GameUIManager>.Instance.ExcessiveGradualUI(false,true);
            yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
            transform.SetActiveEx(false);
            // Only after the overlay is hidden do the cameras draw to the screen again, so no
            // frame shows both the overlay and the live view.
            SingletonMono<CameraMgr>.Instance.MapBgCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = null;
        }
    }

    /// <summary>
    /// A step-driven transition: a live image of the scene squashes to a horizontal line, a black
    /// layer is shown, and then the image expands back.
    /// </summary>
    private class ExcessiveSceneData : ExcessiveData
    {
        private RectTransform transformT;
        private RectTransform transformImg;
        /// <summary>
        /// Scale with y set to 0; tweening to it squashes the image to a horizontal line.
        /// </summary>
        private Vector3 vector3 = new Vector3(1, 0, 1);

        public ExcessiveSceneData() : base("ExcessiveSceneData")
        {
            GameObject go = new GameObject("T0");
            transformT = go.AddComponent<RectTransform>();
            transformT.transform.SetParent(transform, false);
            transformT.sizeDelta = new Vector2(screenX, screenY);

            // Stretch anchors with zero offsets make the overlay and T0 fill their parents, which
            // overrides the 1366 × 768 sizeDelta set above.
            transformT.parent.rectTransform().anchorMax = new Vector3(1, 1, 0);
            transformT.parent.rectTransform().anchorMin = new Vector3(0, 0, 0);
            transformT.parent.rectTransform().offsetMax = new Vector3(0, 0, 0);
            transformT.parent.rectTransform().offsetMin = new Vector3(0, 0, 0);
            transformT.anchorMax = new Vector3(1, 1, 0);
            transformT.anchorMin = new Vector3(0, 0, 0);
            transformT.offsetMax = new Vector3(0, 0, 0);
            transformT.offsetMin = new Vector3(0, 0, 0);
            RawImage rawImage = go.AddComponent<RawImage>();
            // This texture is never set again, so ExcessiveRenderTexture must exist when this
            // object is first built.
            rawImage.texture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;

            GameObject goImg = new GameObject("Img");
            transformImg = goImg.AddComponent<RectTransform>();
            transformImg.transform.SetParent(transform, false);
            // First sibling, so the black Img draws behind T0.
            transformImg.SetAsFirstSibling();
            transformImg.sizeDelta = new Vector2(screenX, screenY);
            goImg.AddComponent<Image>().color = Color.black;
        }

        public override void Excessive(int step = 1)
        {
            // The caller drives the steps 1, 2, then 3; any other step value does nothing.
            if (step == 1)
            {
                SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
                SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = SingletonMono<CameraMgr>.Instance.ExcessiveRenderTexture;
                transform.SetActiveEx(true);
                transformT.transform.localScale = Vector3.one;
                // The live image squashes vertically over 0.6 s while the tile and object cameras
                // keep rendering into it.
                transformT.DOScale(vector3, 0.6f);
                transformImg.SetActiveEx(false);
                SingletonMono<GameUIManager>.Instance.ExcessiveGradualUI(true,true);
            }
            else if (step == 2)
            {
                transformImg.SetActiveEx(true);
            }
            else if (step == 3)
            {
                SingletonMono<CameraMgr>.Instance.m_ExcessiveCoroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(
                    EWorkType.Geming, UpdateScheduler());
            }
        }

        IEnumerator UpdateScheduler()
        {
            // Restarts from the squashed scale and expands to full height over 1 s, while the fade
            // starts after 0.5 s.
            transformT.transform.localScale = vector3;
            transformT.DOScale(Vector3.one, 1);
            yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
       
            SingletonMono<GameUIManager>.Instance.ExcessiveGradualUI(false,true);
            yield return WaitForSecondsCache.GetWaitForSeconds(0.5f);
            transform.SetActiveEx(false);
            SingletonMono<CameraMgr>.Instance.TileCamera.targetTexture = null;
            SingletonMono<CameraMgr>.Instance.ObjCamera.targetTexture = null;
        }
    }

    /// <summary>
    /// The first call builds the 64-tile grid, and later calls reuse it.
    /// </summary>
    public void ExcessiveCameraEntry()
    {
        if (excessiveEntryData == null)
        {
            excessiveEntryData = new ExcessiveEntryData();
        }

        excessiveEntryData.Excessive();
    }

    public void ExcessiveCameraQuit()
    {
        if (excessiveQuitData == null)
        {
            excessiveQuitData = new ExcessiveQuitData();
        }

        excessiveQuitData.Excessive();
    }


    public void ExcessiveSceneSwitch(int step = 1) // one background to another
    {
        if (excessiveSceneData == null)
        {
            excessiveSceneData = new ExcessiveSceneData();
        }

        excessiveSceneData.Excessive(step);
    }

    void Update()
    {
        // Shaking needs both world cameras, although ShakeRotate itself rotates MapBgCamera.
        if (TileCamera != null && ObjCamera != null)
        {
            ShakeRotate();
        }
    }

    /// <summary>
    /// stress adds trauma. maxAngle (per axis) and noiseFrequency overwrite the inspector values
    /// for all later shakes.
    /// </summary>
    void OnShuiJiZhenDong(float stress, float maxAngle, float noiseFrequency)//////////////////玩家自己被攻击时候的震动
    {
        
        maximumAngularShake = Vector3.one * maxAngle;
        frequency = noiseFrequency;
        InduceStress(stress);
    }
    Vector3 trans1; //地图相机原始位置
    Vector3 trans2; //现在的位置

    void OnFangXianZhengDong(Vector3 fromPos, Vector3 toPos)
    {

        // The direction from attacker to target on the XZ plane is passed to ZFH, using
        // TileCamera's local position as the base.
        var dirAngle = GetAngle(fromPos, toPos);
        trans1 = TileCamera.transform.localPosition;
        ZFH(dirAngle);
    }

    public void InduceStress(float stress)
    {
        // Stress adds up but is capped; for example, trauma 0.8 plus stress 0.5 gives 1.
        trauma = Mathf.Clamp01(trauma + stress);
    }
    private void ZFH(float f)///////////////匀速摇动
    {
        trans2 = trans1;
        // Moves MapBgCamera from the base by (cos f, sin f) × zhengFu on x and y; f = 0 gives
        // base.x + 1.
        trans2 = new Vector3((trans1.x + (Mathf.Cos(f) * zhengFu)), (trans1.y + (Mathf.Sin(f) * zhengFu)), trans1.z);
        MapBgCamera.transform.localPosition = trans2;
    }

    /// <summary>
    /// 得到抖动的方向
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    float GetAngle(Vector3 a, Vector3 b)
    {
        // Returns the bearing from a to b in degrees, measured from +z toward +x and ignoring y.
        // The axis cases return before the division so dz is never 0 there.
        b.x -= a.x; //x差  
        b.z -= a.z; //z差  
        float plusValue = 0;
        if (b.x == 0 && b.z == 0)
        {
            return 0;
        }
        if (b.x > 0 && b.z > 0)
        {
            plusValue = 0;
        }
        else if (b.x > 0 && b.z == 0)
        {
            return 90;
        }
        else if (b.x > 0 && b.z < 0)
        {
            plusValue = 180;
        }
        else if (b.x == 0 && b.z < 0)
        {
            return 180;
        }
        else if (b.x < 0 && b.z < 0)
        {
            plusValue = -180;
        }
        else if (b.x < 0 && b.z == 0)
        {
            return -90;
        }
        else if (b.x < 0 && b.z > 0)
        {
            plusValue = 0;
        }
        // Quadrant fixes: dx = 1, dz = -1 gives atan(-1) = -45 + 180 = 135, and dx = -1, dz = -1
        // gives 45 - 180 = -135, so results fall in (-180, 180].
        return Mathf.Atan(b.x / b.z) * 180 / Mathf.PI + plusValue;
    }

    private void ShakeRotate() /////////////抖动数值
    {

        // Noise of about 0..1 is mapped to -1..1 and scaled by the maximum angle and trauma; for
        // example, 0.5° at trauma 1 gives up to ±0.5° per axis.
        Quaternion rotation = Quaternion.Euler(new Vector3
            (
            maximumAngularShake.x * (Mathf.PerlinNoise(seed + 3, Time.time * frequency) * 2 - 1),
            maximumAngularShake.y * (Mathf.PerlinNoise(seed + 4, Time.time * frequency) * 2 - 1),
            maximumAngularShake.z * (Mathf.PerlinNoise(seed + 5, Time.time * frequency) * 2 - 1)
            )
            * trauma);
        // The rotation is set outright each frame, so MapBgCamera returns to identity when trauma
        // reaches 0.
        MapBgCamera.transform.localRotation = rotation;
        //衰减抖动减小趋于平稳状态
        trauma = Mathf.Clamp01(trauma - recoverySpeed * Time.deltaTime);
    }
    #endregion
}
