using UnityEngine;

/// <summary>
/// Component carrying an integer ID assigned on the GameObject.
/// </summary>
public class MapBtnType : MonoBehaviour
{
  public int ID;

} // class MapBtnType
