// Stand-in for the Unity engine's AudioSource, not the engine itself: it only keeps what it was told.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }
}
