// Stand-in for the Unity player.
using System.Reflection;
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Builds the scene and runs a frame of 1/60 s per typed line.
/// </summary>
public static class Player
{
    public static void Main()
    {
        var earth = new GameObject("Earth");
        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -12.656009f);
        var view = camera.AddComponent<Camera>();
        MonoBehaviour[] scripts =
        [
            earth.AddComponent<Rotator>(),
            camera.AddComponent<CameraMovement>(),
            new GameObject("HUD").AddComponent<DetailsRenderer>(),
        ];
        Call(scripts, "Start");
        Time.deltaTime = 1 / 60f;
        for (string line; !Application.QuitRequested && (line = Console.ReadLine()) != null;)
        {
            Keyboard.current.qKey.isPressed = line == "q";
            GUI.Click = line.Split(' ') is ["click", var x, var y] ? (float.Parse(x), float.Parse(y)) : null;
            Call(scripts, "Update");
            Camera.current = view;
            // OnGUI runs once per frame here, unlike Unity, which calls it once per GUI event,
            // such as layout and repaint.
            Call(scripts, "OnGUI");
            Console.WriteLine($"Earth turned {earth.transform.eulerAngles.z:0.####} degrees");
        }
    }

    private static void Call(MonoBehaviour[] scripts, string name)
    {
        foreach (var script in scripts)
            script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}
