/*
 * Raw image, model parent and render camera for the dice animation.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;

public class UILotterySaiziCtrl : UICtrlBase
{
    public RawImage raw;
    public Transform trans;
    public Camera _camera;
}
