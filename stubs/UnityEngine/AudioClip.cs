// Stand-in for the Unity engine's AudioClip, not the engine itself: a named clip with no sound.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
