// Stands in for the Unity binding of the cloud shield (game firewall) SDK, ClinkSDKForUnity. The
// shield's service does not run here, so no key can be verified: Start fails (-1) and the shield
// stays off, as with a key the service rejects; the client IP is then unknown (0).
using System;

public static class ClinkSDKForUnity
{
    public static void dunSetAutoChangePort(int enable) { }

    public static int Start(string key, out string sysName)
    {
        sysName = Environment.OSVersion.Platform.ToString();
        return -1;
    }

    public static long dunGetClientIP() => 0;
}
