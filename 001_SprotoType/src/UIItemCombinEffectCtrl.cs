/*
 * Holds the success and failure animators of the combine result overlay.
 */
using UnityEngine;

public class UIItemCombinEffectCtrl : UICtrlBase
{
    public Animator synthesis_OK;
    public Animator synthesis_NO;
}
