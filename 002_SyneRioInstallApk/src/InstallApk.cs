/*
 * Passes a path string to a static Java "install" method through Unity's Android bridge and
 * returns its bool result.
 */
using UnityEngine;

namespace SyneRio.InstallApk
{
	public class InstallApk
	{
		public static bool Install(string path)
		{
			AndroidJavaClass installApk =
				new AndroidJavaClass("com.nightgame.installapk.InstallApk");
			return installApk.CallStatic<bool>("install", path);
		}
    }
}
