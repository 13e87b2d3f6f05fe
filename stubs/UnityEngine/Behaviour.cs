// Stand-in for the Unity engine's Behaviour, not the engine itself.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool awoken;
        internal bool started;
        // Each running coroutine with the step it resumes at.
        internal List<KeyValuePair<IEnumerator, int>> coroutines = new List<KeyValuePair<IEnumerator, int>>();

        internal override Component Clone()
        {
            Behaviour copy = (Behaviour)base.Clone();
            copy.awoken = false;
            copy.started = false;
            copy.coroutines = new List<KeyValuePair<IEnumerator, int>>();
            return copy;
        }
    }
}
