/*
 * Loads timeline prefabs by name, instantiates them under this object and keeps each
 * PlayableDirector in a name map. Lookup returns null for unknown names. Unloading releases the
 * asset, destroys the instance and drops the entry. A name must be unloaded before it is loaded
 * again, because Dictionary.Add throws on a duplicate key.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Playables;

public class TimeLineManager : SingletonMono<TimeLineManager>
{
    private Dictionary<string,PlayableDirector> dic=new Dictionary<string, PlayableDirector>();

    public override void Init()
    {
        base.Init();
    }

    public PlayableDirector LoadPlayable(string name)
    {
        GameObject go = AssetsBundleManager.Instance.LoadAssets<GameObject>(EAssetsType.TimeLine, name);
        GameObject timeLineObj = GameObject.Instantiate(go,transform);
        PlayableDirector pd=timeLineObj.GetComponent<PlayableDirector>();
        dic.Add(name,pd);
        return pd; 
    }
    
    public PlayableDirector GetPlayableDirector(string name)
    {
        if (dic.ContainsKey(name))
        {
            return dic[name];
        }
        return null;
    }
    
    public void UnLoadPlayable(string name)
    {
        if (dic.ContainsKey(name))
        { 
            AssetsBundleManager.Instance.UnLoadAssets(name);
            Object.Destroy(dic[name].gameObject);
            dic.Remove(name);
        }
    }

    public override void UnInit()
    {
        base.UnInit(); 
    }
}
