// Stands in for Unity's UnityEngine.Camera (orthographic or perspective, mapping between screen,
// viewport and world points), Ray, RenderTexture, Graphics and ImageConversion. Headless: nothing is
// rendered, so a render texture or a blit keeps its pixels blank.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum RenderTextureFormat { ARGB32 = 0, Default = 7 }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// A new camera starts orthographic here; one added in Unity starts with a perspective
        /// projection.
        /// </summary>
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5;
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool allowHDR { get; set; }
        public bool allowMSAA { get; set; }

        static IEnumerable<Camera> All => Loop.Live().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled);
        public static Camera main => All.FirstOrDefault(c => c.gameObject.CompareTag("MainCamera"));
        // The camera rendering now; headless, none is.
        public static Camera current => null;

        float PixelWidth => targetTexture != null ? targetTexture.width : Screen.width;
        float PixelHeight => targetTexture != null ? targetTexture.height : Screen.height;
        float HalfHeight(float distance) => orthographic ? orthographicSize : distance * (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

        // A viewport point (0..1, z = distance in front of the camera) in world space.
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float h = HalfHeight(v.z), w = h * PixelWidth / PixelHeight;
            var local = new Vector3((v.x * 2 - 1) * w, (v.y * 2 - 1) * h, v.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = HalfHeight(local.z), w = h * PixelWidth / PixelHeight;
            return new Vector3((local.x / w + 1) / 2, (local.y / h + 1) / 2, local.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / PixelWidth, s.y / PixelHeight, s.z));
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var v = WorldToViewportPoint(p);
            return new Vector3(v.x * PixelWidth, v.y * PixelHeight, v.z);
        }
        public Ray ScreenPointToRay(Vector3 s)
        {
            var near = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
            return new Ray(near, orthographic ? transform.forward : near - transform.position);
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public RenderTexture(int width, int height, int depth, Experimental.Rendering.GraphicsFormat format) : this(width, height, depth) { }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Always makes a new texture and ignores the format, where Unity's GetTemporary reuses
        /// pooled textures.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default) =>
            new RenderTexture(width, height, depthBuffer);
        /// <summary>
        /// Destroys the texture, where Unity returns it to the pool of temporary textures.
        /// </summary>
        public static void ReleaseTemporary(RenderTexture temp) => Object.Destroy(temp);
        public void DiscardContents() { }
        public void Release() { }
    }

    // Stands in for Unity's UnityEngine.ScreenCapture: headless, the screen is blank.
    public static class ScreenCapture
    {
        public static Texture2D CaptureScreenshotAsTexture() => new Texture2D(Screen.width, Screen.height);
        /// <summary>
        /// Writes the file at once, where Unity's CaptureScreenshot writes it at the end of the
        /// frame.
        /// </summary>
        public static void CaptureScreenshot(string filename) => System.IO.File.WriteAllBytes(filename, CaptureScreenshotAsTexture().EncodeToPNG());
    }

    // Stands in for Unity's UnityEngine.RectTransformUtility: screen points against a RectTransform,
    // through the camera of its canvas (null: an overlay canvas, where world units are screen pixels).
    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            var ray = cam != null ? cam.ScreenPointToRay(screenPoint) : new Ray(new Vector3(screenPoint.x, screenPoint.y, -1), Vector3.forward);
            var normal = rect.forward;
            float denom = Vector3.Dot(normal, ray.direction);
            if (System.Math.Abs(denom) < 1e-9f) return false;
            float dist = Vector3.Dot(rect.position - ray.origin, normal) / denom;
            localPoint = rect.InverseTransformPoint(ray.GetPoint(dist));
            return true;
        }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam) =>
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var p) && rect.rect.Contains(p);
    }

    public static class Graphics
    {
        /// <summary>
        /// Copies nothing, so dest keeps its contents, where Unity's Blit renders source into dest.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }
}

namespace UnityEngine.Experimental.Rendering
{
    public enum GraphicsFormat { R8G8B8A8_UNorm = 8 }
}
