// Stand-in for the Unity engine: only what src/ and the player call.
namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public record struct Rect(float x, float y, float width, float height);

public class Transform
{
    public Vector3 position;
    public Vector3 eulerAngles;

    /// <summary>
    /// Adds the angles straight onto eulerAngles, so z passes 360 without wrapping, unlike Unity,
    /// which stores a quaternion and reads Euler angles back within 0 to 360.
    /// </summary>
    public void Rotate(float x, float y, float z) =>
        eulerAngles = new(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
}

public class GameObject
{
    private static readonly List<GameObject> _all = new();
    private readonly List<Component> _components = new();
    public readonly string name;
    public readonly Transform transform = new();

    public GameObject(string name)
    {
        this.name = name;
        _all.Add(this);
    }

    public static GameObject Find(string name) => _all.Find(o => o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        _components.Add(component);
        return component;
    }

    public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Camera : Component { public static Camera current; }

public class Debug { }

public class Texture2D { public static readonly Texture2D grayTexture = new(); }

public class GUIStyleState { public Texture2D background; }

public class GUIStyle { public GUIStyleState normal = new(); }

public static class Mathf
{
    public const float PI = MathF.PI;
    public static float Abs(float f) => Math.Abs(f);
}

public static class Time { public static float deltaTime; }

/// <summary>
/// Fixed at 1024 by 768 here, unlike Unity, where these give the current window size.
/// </summary>
public static class Screen { public const int width = 1024, height = 768; }

public static class Application
{
    internal static bool QuitRequested;
    public static void Quit() => QuitRequested = true;
}

public static class GUI
{
    internal static (float x, float y)? Click;

    public static void Label(Rect position, string text) => Draw(position, text);

    public static void Box(Rect position, string text, GUIStyle style) => Draw(position, text);

    public static bool Button(Rect position, string text) => Draw(position, $"[{text}]") != null;

    public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) =>
        Draw(position, value.ToString()) is float at ? leftValue + (rightValue - leftValue) * at : value;

    // Prints "x,y text"; returns how far across the control the frame's click hit it, 0 to 1, or null.
    private static float? Draw(Rect r, string text)
    {
        Console.WriteLine($"{r.x},{r.y} {text}");
        return Click is var (x, y) && y >= r.y && y <= r.y + r.height && (x - r.x) / r.width is >= 0 and <= 1 and var at ? at : null;
    }
}
