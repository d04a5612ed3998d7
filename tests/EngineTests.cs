using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.StandIn;
using Xunit;

// The engine stand-in's player loop is one per process: every test that ticks it joins this collection.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

[Collection("Engine")]
public class EngineTests
{
    class Probe : MonoBehaviour
    {
        public Transform target;
        public List<string> log = new List<string>();
        public Probe seenInAwake;
        void Awake() { log.Add("Awake"); seenInAwake = target?.GetComponent<Probe>(); }
        void OnEnable() => log.Add("OnEnable");
        void Start() => log.Add("Start");
        void Update() => log.Add("Update");
        void OnDisable() => log.Add("OnDisable");
        void OnDestroy() => log.Add("OnDestroy");

        public IEnumerator Steps()
        {
            log.Add("co0");
            yield return null;
            log.Add("co1");
            yield return Nested();
            log.Add("co3");
            yield return new WaitForEndOfFrame();
            log.Add("co4");
        }
        IEnumerator Nested() { yield return null; log.Add("co2"); }
    }

    [Fact]
    public void ScriptMessagesFollowThePlayerLoop()
    {
        var go = new GameObject("a");
        var p = go.AddComponent<Probe>();
        Assert.Equal(new[] { "Awake", "OnEnable" }, p.log);
        Player.Tick();
        go.SetActive(false);
        Player.Tick();
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "OnDisable" }, p.log);
    }

    [Fact]
    public void CoroutineResumesAfterEachYield()
    {
        var p = new GameObject("c").AddComponent<Probe>();
        p.log.Clear();
        p.StartCoroutine(p.Steps());
        Assert.Equal(new[] { "co0" }, p.log);
        Player.Tick();
        Assert.Equal(new[] { "co0", "Start", "Update", "co1" }, p.log);
        Player.Tick();
        Assert.Contains("co2", p.log);
        Assert.Equal("co4", p.log[p.log.Count - 1]);
        Assert.DoesNotContain("co3", p.log.GetRange(0, p.log.IndexOf("co2")));
    }

    [Fact]
    public void DestroyedObjectEqualsNullAtTheEndOfTheFrame()
    {
        var parent = new GameObject("parent");
        var child = new GameObject("child");
        child.transform.SetParent(parent.transform);
        var p = child.AddComponent<Probe>();
        Object.Destroy(parent);
        Assert.True(child != null);
        Player.Tick();
        Assert.True(parent == null);
        Assert.True(child == null && p == null);
        Assert.Equal("OnDestroy", p.log[p.log.Count - 1]);
    }

    [Fact]
    public void InstantiateRemapsReferencesInsideTheCopy()
    {
        var template = new GameObject("t");
        var child = new GameObject("inner");
        child.transform.SetParent(template.transform);
        child.AddComponent<Probe>();
        var outer = template.AddComponent<Probe>();
        outer.target = child.transform;
        var copy = Object.Instantiate(outer);
        Assert.Equal("t(Clone)", copy.name);
        Assert.NotSame(child.transform, copy.target);
        Assert.Same(copy.transform.GetChild(0), copy.target);
        Assert.Same(copy.target.GetComponent<Probe>(), copy.seenInAwake);
    }

    public class Panel : MonoBehaviour
    {
        public SpriteRenderer icon;
        public GameObject marker;
        public bool iconSeenInAwake;
        void Awake() => iconSeenInAwake = icon != null;
    }

    [Fact]
    public void BundleReadsFromItsOffsetAndWiresPrefabReferences()
    {
        var path = Path.GetTempFileName();
        File.WriteAllBytes(path, Encoding.UTF8.GetBytes(new string('x', 531) +
            "StandInAssetBundle\nTextAsset Configs.txt 5\nabcde\nGameObject Panel\n  Panel: EngineTests+Panel\n    marker [inactive]:\n"));
        var bundle = AssetBundle.LoadFromFile(path, 0, 531);
        Assert.Equal("abcde", bundle.LoadAsset<TextAsset>("Configs.txt").text);
        var panel = Object.Instantiate(bundle.LoadAsset<GameObject>("Panel")).GetComponent<Panel>();
        Assert.True(panel.iconSeenInAwake);
        Assert.Same(panel.transform, panel.icon.transform.parent);
        Assert.False(panel.marker.activeSelf);
        Assert.Null(AssetBundle.LoadFromFile(path + ".missing", 0, 531));
        bundle.Unload(true);
    }

    class Collect : DownloadHandlerScript
    {
        public readonly MemoryStream got = new MemoryStream();
        public bool complete;
        protected override bool ReceiveData(byte[] data, int dataLength) { got.Write(data, 0, dataLength); return true; }
        protected override void CompleteContent() => complete = true;
    }

    [Fact]
    public void WebRequestFeedsItsScriptHandlerOnTheMainThread()
    {
        var path = Path.GetTempFileName();
        File.WriteAllBytes(path, new byte[200000]);
        var request = UnityWebRequest.Get("file://" + path);
        var handler = new Collect();
        request.downloadHandler = handler;
        var op = request.SendWebRequest();
        for (int i = 0; i < 500 && !op.isDone; i++) { Player.Tick(); System.Threading.Thread.Sleep(5); }
        Assert.Equal(UnityWebRequest.Result.Success, request.result);
        Assert.True(handler.complete);
        Assert.Equal(200000, handler.got.Length);
    }
}
