/*
 * Holds the speed, play and exit buttons and their icon images.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIWatchBattleFuncCtrl : UISubCtrlBase
{
    public Button btnSpeed;
    public Button btnPlay;
    public Button btnExit;

    public Image imgSpeed;
    public Image imgPlay;
}
