// Stand-in for the Unity engine's player loop, not the engine itself. Step() is the stand-in-only
// call that advances the game by one fixed step of 0.02 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float stepTime = 0.02f;
        public static int stepCount;

        /// <summary>
        /// Start for every behaviour not yet started, then FixedUpdate, Update and the coroutines
        /// whose wait is over, on active objects only.
        /// </summary>
        public static void Step()
        {
            stepCount++;
            foreach (Behaviour behaviour in ActiveBehaviours())
            {
                StartOnce(behaviour);
            }
            foreach (Behaviour behaviour in ActiveBehaviours())
            {
                StartOnce(behaviour);
                Send(behaviour, "FixedUpdate");
            }
            foreach (Behaviour behaviour in ActiveBehaviours())
            {
                StartOnce(behaviour);
                Send(behaviour, "Update");
            }
            foreach (Behaviour behaviour in ActiveBehaviours())
            {
                foreach (KeyValuePair<IEnumerator, int> routine in behaviour.coroutines.ToArray())
                {
                    if (routine.Value <= stepCount && behaviour.coroutines.Remove(routine))
                    {
                        Resume(behaviour, routine.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Destroys every object, so a host or test can build a new scene.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                go.MarkDestroyed();
            }
            stepCount = 0;
        }

        internal static void Resume(Behaviour behaviour, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Resumes in the step where its wait is over: n steps after the one it was started
                // in, or after n more steps when started between steps.
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                int steps = wait == null ? 1 : (int)Math.Ceiling(wait.seconds / stepTime - 0.001f);
                behaviour.coroutines.Add(new KeyValuePair<IEnumerator, int>(routine, stepCount + steps));
            }
        }

        internal static void Wake(GameObject go)
        {
            foreach (Behaviour behaviour in go.components.OfType<Behaviour>().ToArray())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Send(behaviour, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    Wake(child.gameObject);
                }
            }
        }

        /// <summary>
        /// Stops the coroutines of an object made inactive, and of its children.
        /// </summary>
        internal static void Stop(GameObject go)
        {
            foreach (Behaviour behaviour in go.components.OfType<Behaviour>())
            {
                behaviour.coroutines.Clear();
            }
            foreach (Transform child in go.transform.children)
            {
                Stop(child.gameObject);
            }
        }

        private static Behaviour[] ActiveBehaviours()
        {
            return GameObject.all.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Behaviour>()).ToArray();
        }

        private static void StartOnce(Behaviour behaviour)
        {
            if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
        }

        private static void Send(Behaviour behaviour, string message)
        {
            if (!behaviour.gameObject.activeInHierarchy || behaviour.destroyed)
            {
                return;
            }
            for (Type type = behaviour.GetType(); type != typeof(Behaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
