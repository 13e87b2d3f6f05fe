// Stand-in for the Unity engine's Quaternion, not the engine itself: a rotation is only kept.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
    }
}
