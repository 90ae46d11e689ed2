// Stand-in for the Unity engine, which cannot run here: only the members that src/ and the example call.
// It draws nothing and has no physics engine. Each GUI pass lists its controls, numbered, and the host
// (example/) sets the clicks, typed text, mouse, keys and screen for each frame.
namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        /// <summary>
        /// Unity also gives false for an object that was destroyed; this stub has no destroying, so
        /// here only null gives false.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
        public override string ToString() => $"{name} ({GetType().FullName})";
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new();
        public string tag = "Untagged";
        public List<Component> components = new();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
        /// <summary>
        /// A tag that no object carries gives null here for any tag, where Unity throws for a tag
        /// that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => scene.Find(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Transform : Component { public Vector3 position; }
    public class BoxCollider : Component { }
    public class MonoBehaviour : Component { public static void print(object message) => Debug.Log(message); }
    public class GUISkin : Object { }
    public class Texture2D : Object { }

    public class Camera : Component
    {
        public static Camera main;

        // Perspective, looking along +z, with a vertical field of view whose half-angle has tangent 1/2.
        public Ray ScreenPointToRay(Vector3 p) =>
            new Ray(transform.position, new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, Screen.height));
    }

    public struct RaycastHit { public Transform transform; }

    public static class Physics
    {
        // The nearest object with a BoxCollider, a unit box about its position, that the ray enters within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            foreach (var g in GameObject.scene)
                if (g.GetComponent("BoxCollider") && Enter(ray, g.transform.position) is float t && t <= maxDistance)
                {
                    maxDistance = t;
                    hit.transform = g.transform;
                }
            return hit.transform;
        }

        static float? Enter(Ray ray, Vector3 center)
        {
            float near = 0, far = float.MaxValue;
            for (var i = 0; i < 3; i++)
            {
                float o = ray.origin[i] - center[i], d = ray.direction[i];
                if (d == 0) { if (Math.Abs(o) > 0.5f) return null; continue; }
                float a = (-0.5f - o) / d, b = (0.5f - o) / d;
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            // A ray whose origin is inside the box hits at distance 0 here, whereas Unity's
            // raycasts pass through colliders that contain their origin.
            return near <= far ? near : null;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 right => new(1, 0, 0);
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        /// <summary>
        /// A zero vector gives NaN components here, where Unity gives the zero vector for a
        /// magnitude near zero.
        /// </summary>
        public Vector3 normalized => this * (1 / MathF.Sqrt(Dot(this, this)));
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new(0, 0);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct Plane
    {
        public Vector3 normal;
        public float distance;

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            normal = inNormal.normalized;
            distance = -Vector3.Dot(normal, inPoint);
        }

        public bool Raycast(Ray ray, out float enter)
        {
            var d = Vector3.Dot(ray.direction, normal);
            enter = d == 0 ? 0 : -(Vector3.Dot(ray.origin, normal) + distance) / d;
            return enter > 0;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
        public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
    }

    public struct Resolution { public int width, height; }

    public static class Screen
    {
        public static int width = 800, height = 480;
        public static Resolution[] resolutions = { };
    }

    public enum KeyCode { X, Y, Z }

    public static class Input
    {
        // Set by the host for each frame; only mouse button 0 exists.
        public static Vector3 mousePosition;
        public static bool buttonDown, button, buttonUp;
        public static KeyCode? keyDown;
        public static bool GetMouseButtonDown(int b) => b == 0 && buttonDown;
        public static bool GetMouseButton(int b) => b == 0 && button;
        public static bool GetMouseButtonUp(int b) => b == 0 && buttonUp;
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public enum EventType { MouseDown, MouseUp, MouseDrag, Layout, Repaint, Used }

    public class Event
    {
        public static Event current = new();
        public EventType type = EventType.Repaint;
        public Vector2 mousePosition, delta;

        // As in the engine, layout and repaint events are not to be used: every control needs them.
        public void Use()
        {
            if (type is EventType.Layout or EventType.Repaint) Debug.Log("Warning: a " + type + " event was used");
            type = EventType.Used;
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild = true;
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quit;
        /// <summary>
        /// OpenURL and LoadLevelAsync only log their argument; Unity would open the link and load
        /// the scene.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
        public static void LoadLevelAsync(string name) => Debug.Log("LoadLevelAsync: " + name);
        public static void Quit() => quit = true;
    }

    public static class PlayerPrefs
    {
        // Keys and values are kept one pair a line, tab between, so they last between runs.
        public static string file = "PlayerPrefs.txt";

        static Dictionary<string, string> Load() => File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new();

        public static string GetString(string key, string defaultValue) => Load().GetValueOrDefault(key, defaultValue);

        public static void SetString(string key, string value)
        {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static void DeleteAll() => File.Delete(file);
    }

    public class GUILayoutOption { public float width, height; }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static GUISkin skin;
        /// <summary>
        /// DragWindow, BringWindowToFront and FocusWindow do nothing here, so windows never move or
        /// change order as they do in Unity.
        /// </summary>
        public static void DragWindow() { }
        public static void BringWindowToFront(int id) { }
        public static void FocusWindow(int id) { }
    }

    public static class GUILayoutUtility
    {
        public static Rect last;
        public static Rect GetLastRect() => last;
    }

    public static class GUILayout
    {
        // The controls of this pass, numbered by their place; the host aims a click or typed text at a number.
        public static List<string> pass = new();
        public static int click = -1, typedAt = -1;
        public static string typed;
        static readonly Stack<Rect> views = new();

        // Coordinates inside a window are the window's own, as in the engine.
        public static Rect Window(int id, Rect rect, GUI.WindowFunction func, string text)
        {
            pass.Add($"Window {id} \"{text}\" {rect} skin: {(GUI.skin ? GUI.skin.name : "default")}");
            var mouse = Event.current.mousePosition;
            Event.current.mousePosition -= new Vector2(rect.x, rect.y);
            func(id);
            Event.current.mousePosition = mouse;
            // The rect comes back unchanged, where Unity's layout window can return it resized to
            // its contents or moved by a drag.
            return rect;
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            pass.Add($"Button \"{text}\"");
            return pass.Count - 1 == click;
        }

        public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
        {
            if (pass.Count == click) value = !value;
            pass.Add($"Toggle [{(value ? "x" : " ")}] \"{text}\"");
            return value;
        }

        public static string TextField(string text, int maxLength, params GUILayoutOption[] options) =>
            Field("TextField", text, maxLength, t => t);

        public static string PasswordField(string password, char maskChar, int maxLength, params GUILayoutOption[] options) =>
            Field("PasswordField", password, maxLength, t => new string(maskChar, t.Length));

        static string Field(string kind, string text, int maxLength, Func<string, string> shown)
        {
            if (pass.Count == typedAt) text = typed;
            if (text.Length > maxLength) text = text[..maxLength];
            pass.Add($"{kind} \"{shown(text)}\"");
            return text;
        }

        public static void Label(string text) => pass.Add($"Label \"{text}\"");

        // A scroll view has no layout: it lies at its window's top left, sized from its Width and Height options.
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params object[] options)
        {
            pass.Add($"ScrollView {scrollPosition}");
            var sizes = options.OfType<GUILayoutOption>();
            views.Push(new Rect(0, 0, sizes.Sum(o => o.width), sizes.Sum(o => o.height)));
            // The position comes back unchanged, so the view scrolls only when the caller changes
            // it; Unity's scroll view also moves it by scrollbar and wheel.
            return scrollPosition;
        }

        public static void EndScrollView() => GUILayoutUtility.last = views.Pop();
        public static GUILayoutOption Width(float width) => new() { width = width };
        public static GUILayoutOption Height(float height) => new() { height = height };
        /// <summary>
        /// These group and space calls lay nothing out, unlike Unity's, so no control gets a rect
        /// from them.
        /// </summary>
        public static void BeginVertical(params object[] options) { }
        public static void EndVertical() { }
        public static void BeginHorizontal(params object[] options) { }
        public static void EndHorizontal() { }
        public static void FlexibleSpace() { }
        public static void Space(float pixels) { }
    }
}
