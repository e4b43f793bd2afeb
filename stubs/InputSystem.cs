// Stand-ins for Unity's Input System and TextMesh Pro: only what src/ and the player use.
namespace TMPro { }

namespace UnityEngine.InputSystem
{
    public class Keyboard
    {
        public static readonly Keyboard current = new();
        public readonly KeyControl qKey = new();
    }

    public class KeyControl { public bool isPressed; }
}
