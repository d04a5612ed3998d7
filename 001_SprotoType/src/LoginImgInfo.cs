/*
 * Serializable name-and-Image pair, so it can be edited in the Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class LoginImgInfo
{
    public string name;
    public Image img;
}
