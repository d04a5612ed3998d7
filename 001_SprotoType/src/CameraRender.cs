/*
 * After each render by this camera, discards the contents of the target texture captured in Awake.
 */
using UnityEngine;

public class CameraRender : MonoBehaviour {

    RenderTexture m_RenderTexture;

    void Awake()
    {
        m_RenderTexture = this.gameObject.GetComponent<Camera>().targetTexture;
    }

    void OnPostRender()
    {
        m_RenderTexture.DiscardContents();
    }
}
