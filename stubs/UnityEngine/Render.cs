// Stand-in for the Unity engine, not Unity's code: no renderer and no 3D world. A collider covers
// a rectangle of the screen, and GL keeps what one frame drew.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags { HideAndDontSave }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        public Shader shader = new Shader();
        public Color color = Color.white;

        public Material(string contents)
        {
        }

        /// <summary>
        /// Always returns true and prepares nothing, unlike Unity, where this call sets up the
        /// material's pass for the drawing that follows.
        /// </summary>
        public bool SetPass(int pass) => true;
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;

        public Material sharedMaterial { get => material; set => material = value; }
    }

    public class Collider : Component
    {
        public Rect rect;
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Finds a hit only when a collider's rectangle holds the ray's origin, unlike Unity, which
        /// casts the ray through the 3D colliders of the scene.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit { collider = Under(ray.origin) };
            return hit.collider;
        }

        internal static Collider Under(Vector2 point) => Engine.scene.Find(o => o.activeInHierarchy && o.GetComponent<Collider>() && o.GetComponent<Collider>().rect.Contains(point))?.GetComponent<Collider>();
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;

        public static Camera main => Engine.First<Camera>();

        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public static class GL
    {
        public const int TRIANGLE_STRIP = 5, QUADS = 7;
        public static readonly List<Shape> drawn = new List<Shape>();
        static Color color;

        public class Shape
        {
            public int mode;
            public Color color;
            public readonly List<Vector3> vertices = new List<Vector3>();
        }

        public static void Begin(int mode) => drawn.Add(new Shape { mode = mode });
        public static void Color(Color c) => color = c;
        public static void End() { }

        public static void Vertex3(float x, float y, float z)
        {
            drawn[drawn.Count - 1].vertices.Add(new Vector3(x, y, z));
            drawn[drawn.Count - 1].color = color;
        }

        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadPixelMatrix() { }
        public static void Viewport(Rect pixelRect) { }
    }
}
