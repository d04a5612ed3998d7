package com.nightgame.installapk;

import android.app.Activity;
import android.content.Intent;
import android.net.Uri;
import com.unity3d.player.UnityPlayer;
import java.io.File;

/**
 * Java side of SyneRio.InstallApk.InstallApk: hands an APK file to the system package installer.
 */
public class InstallApk {
	public static boolean install(String path) {
		File apk = new File(path);
		Activity activity = UnityPlayer.currentActivity;
		if (!apk.isFile() || activity == null) {
			return false;
		}
		Intent intent = new Intent(Intent.ACTION_VIEW);
		intent.setDataAndType(Uri.fromFile(apk), "application/vnd.android.package-archive");
		intent.addFlags(Intent.FLAG_ACTIVITY_NEW_TASK | Intent.FLAG_GRANT_READ_URI_PERMISSION);
		try {
			activity.startActivity(intent);
			return true;
		} catch (RuntimeException e) {
			return false;
		}
	}
}
