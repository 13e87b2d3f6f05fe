// Stand-in for the Unity engine's TextMesh, not the engine itself: the text is only kept.
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = "";
    }
}
