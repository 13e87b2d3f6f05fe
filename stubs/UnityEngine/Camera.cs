// Stand-in for the Unity engine's Camera, not the engine itself: a plain orthographic mapping of a
// 1920 x 1080 screen, with no rendering.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main;
        public float orthographicSize = 10f;

        private void Awake()
        {
            main = this;
        }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float unitsPerPixel = 2f * orthographicSize / 1080f;
            return transform.position + new Vector3((screen.x - 960f) * unitsPerPixel, (screen.y - 540f) * unitsPerPixel);
        }
    }
}
