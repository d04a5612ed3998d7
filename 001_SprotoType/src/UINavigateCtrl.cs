/*
 * Holds two scene objects that UINavigateScreen switches by the stored language.
 */
using UnityEngine;
using UnityEngine.UI;
public class UINavigateCtrl : UICtrlBase
{
    public GameObject jian;
    public GameObject Fan;
}
