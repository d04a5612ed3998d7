/*
 * A full-screen transition on the main camera. OnRenderImage blits every frame through material m.
 * Once startTime has passed, it also steps time and writes it to the shader: Switch counts _Cutoff
 * down from 1 by speed, and Switch2 counts _Fade up from 0 by fadeSpeed. Steps happen once per
 * rendered frame, not per second. Init finds or adds the component on the main camera and loads
 * its material and textures through Resources.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CustomImageFX : MonoBehaviour
{
    public static CustomImageFX Ins;
    public float speed     = 0.1f;
    public float fadeSpeed = 0.1f;
    //场景淡入淡出材质 
    public Material m;
    Texture[] textures;
    //特效开始和消失的方式 渐强还是渐弱 这种是渐弱模式
    public float time;
    float startTime;
    bool switchType;
    /// <summary>
    /// The blit runs on every frame, whether or not the transition has started.
    /// </summary>
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination, m);
        if (startTime < Time.realtimeSinceStartup)
        {
            if (switchType)
            {
                if (time > 0)
                {
                    // With speed 0.1, the cutoff reaches 0 after about ten rendered frames; the
                    // component disables itself on the frame after that.
                    time -= speed;
                    if (time <= 0)
                    {
                        time = 0;
                    }
                    m.SetFloat("_Cutoff", time);
                    //显示完毕
                }
                else
                {
                    enabled = false;
                }
            }
            else
            {
                //关闭完毕
                if (time > 1)
                {
                    this.enabled = false;
                }
                else
                {
                    time += fadeSpeed;
                    if (time > 1)
                    {
                        time = 1;
                    }
                    m.SetFloat("_Fade", time);

                }
            }

        }

       
    }

    public static void Init()
    {
        if (Camera.main == null)
            return;
        // An existing component is reused; the material loads only when the component is added
        // here, and the textures load whenever they are missing.
        Ins = Camera.main.gameObject.GetComponent<CustomImageFX>();
        if (Ins == null)
        {
            Ins = Camera.main.gameObject.AddComponent<CustomImageFX>();
            Ins.m = Resources.Load<Material>("Simple");
        }
        if (Ins.textures == null)
            Ins.textures = Resources.LoadAll<Texture>("TransitionMap");
    }

    public static void Switch()
    {

        if (Ins == null)
            Init();
        if(Ins!=null)
        {
            // Uses the texture at position 2 of the loaded array, so the TransitionMap folder
            // needs at least three textures.
            int index = 2;
            Ins.m.SetTexture("_TransitMap", Ins.textures[index]);
            Ins.m.SetFloat("_Cutoff", 1);
            Ins.m.SetFloat("_Fade", 0);
            Ins.switchType = true;
            Ins.time = 1;
            // Realtime is not affected by Time.timeScale, so the short start delay still runs out
            // when the game is paused.
            Ins.startTime = Time.realtimeSinceStartup + 0.01f;
            Ins.enabled = true;
        }
        
    }

    public static void Switch2()
    {


        if (Ins == null)
            Init();

        if (Ins!=null)
        {
            Ins.m.SetFloat("_Cutoff", 0);
            Ins.m.SetFloat("_Fade", 0);
            Ins.switchType = false;
            Ins.time = 0;
            // The fade starts 0.75 seconds of real time after the call.
            Ins.startTime = Time.realtimeSinceStartup + 0.75f;
            Ins.enabled = true;
        }

       
    }



}
