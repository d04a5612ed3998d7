using System . Collections;
using System . Collections . Generic ;
using UnityEngine ;

/// <summary>
/// Holds no fields, and its Start and Update bodies are empty.
/// </summary>
public class UIModifierTanChuangDuiYuanCtrl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start ( )
    {
        
    }

    // Update is called once per frame
    void Update ( )
    {
        
    }
}
