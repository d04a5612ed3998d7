/*
 * Serializable setting groups for the sharing SDK, the GME SDK, application identity and package
 * signing. They are gathered into one ScriptableObject asset that can be created from the asset
 * menu and edited in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ShareSdk
{
    public string shareSdkAppID;
}


[System.Serializable]
public class GmeSdk
{
    [Header("AppID")]
    public string gmeSdkAppID;

    [Header("UseID")]
    public string useID;

    public string gmeSdkAuth;
}


[System.Serializable]
public class ApplicationInfo
{
    public string appName;
    public string packageName;
    public string version;
}

[System.Serializable]
public class PackageInfo
{
    public string keystore;
    public string keystorePw;
}



[CreateAssetMenu(fileName = "PluginsConfig",menuName = "PluginsConfig")]
public class PluginsConfig:ScriptableObject
{
    public ShareSdk shareSdk;
    public GmeSdk gmeSdk;
    public ApplicationInfo applicationInfo;
    public PackageInfo packageInfo;
}
