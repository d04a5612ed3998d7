// Stand-in for Android's android.app.Activity, the device's screen: it prints on standard output
// the intent it is asked to start (the package installer opening an APK, for instance).
package android.app;

import android.content.Intent;

public class Activity {
    public void startActivity(Intent intent) {
        System.out.println("[device] startActivity " + intent);
    }
}
