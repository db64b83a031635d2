// Stand-in for the Unity engine: GUI, cameras, materials, sound and physics components.
// Nothing is drawn or heard: GUI keeps what it was asked to draw, and Blit draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Drawn.Add((position, text, style.normal.textColor));

        /// <summary>True where this frame's click lies in the button's rect.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Label(position, text, style);
            return Input.click is (float x, float y) && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
        }
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public Font font;
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class Font : Object { }

    public class Texture2D : Object { }

    public class RenderTexture : Object { }

    public class Camera : Behaviour
    {
        public Matrix4x4 projectionMatrix = Perspective();

        public void ResetProjectionMatrix() => projectionMatrix = Perspective();

        public void ResetWorldToCameraMatrix() { }

        /// <summary>A field of view of 60, the Screen's aspect, near 0.3 and far 1000.</summary>
        static Matrix4x4 Perspective()
        {
            float f = 1 / (float)System.Math.Tan(System.Math.PI / 6), near = 0.3f, far = 1000;
            var p = new Matrix4x4();
            p[0, 0] = f * Screen.height / Screen.width;
            p[1, 1] = f;
            p[2, 2] = -(far + near) / (far - near);
            p[2, 3] = -2 * far * near / (far - near);
            p[3, 2] = -1;
            return p;
        }
    }

    public static class GL
    {
        public static bool invertCulling;
    }

    public static class Graphics
    {
        public static void Blit(RenderTexture source, RenderTexture dest) { }
        public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { }
    }

    public class Shader : Object
    {
        public bool isSupported;

        public static Shader Find(string name) => new Shader { name = name, isSupported = true };
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        Material() { }

        public Material(Shader shader) { }

        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects => true;
    }

    public enum HideFlags { None, HideAndDontSave }

    public class MeshRenderer : Behaviour
    {
        public Material material;
    }

    public class AudioSource : Behaviour { }

    public class Rigidbody : Component { }

    /// <summary>A box: its object's position, plus or minus half its localScale.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public Collider collider;
    }
}
