// Stand-in for Unity's Android player class com.unity3d.player.UnityPlayer: the activity the game runs in.
package com.unity3d.player;

import android.app.Activity;

public class UnityPlayer {
    public static Activity currentActivity = new Activity();
}
