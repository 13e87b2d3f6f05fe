// Stand-in for the Unity engine's Input, not the engine itself: the host sets what the player does.
namespace UnityEngine
{
    public static class Input
    {
        public static bool[] mouseButtons = new bool[3];
        public static Vector3 mousePosition;

        public static bool GetMouseButton(int button)
        {
            return mouseButtons[button];
        }
    }
}
