// Stand-in for the Unity engine: the least player loop, and what the editor's scene loader does.
// The engine has no class of this name; a host program (example/, tests/) drives it.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        /// <summary>
        /// Starts from an empty scene: no objects, pending Invoke calls, coroutines or drawn lines.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            Gizmos.lines.Clear();
        }

        /// <summary>
        /// One frame: Time advances, Start runs once and then Update on the enabled behaviours of
        /// active objects, then the Invoke calls that are due run and each coroutine takes a step.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            // A coroutine started during this frame takes its next step in the next one.
            IEnumerator[] running = coroutines.ToArray();
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.realtimeSinceStartup += deltaTime;

            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Component c in o.Components())
                        if (c is MonoBehaviour b && b.enabled)
                            live.Add(b);
            foreach (MonoBehaviour b in live)
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in live)
                Call(b, "Update");

            var due = invokes.FindAll(i => i.time <= Time.time);
            invokes.RemoveAll(i => i.time <= Time.time);
            due.Sort((x, y) => x.time.CompareTo(y.time));
            foreach (var i in due)
                Call(i.target, i.method);

            foreach (IEnumerator routine in running)
                if (!routine.MoveNext())
                    coroutines.Remove(routine);
        }

        /// <summary>
        /// Sets a field of a script, [SerializeField] private ones included, as a loaded scene does.
        /// </summary>
        public static void SetField(Object target, string field, object value)
        {
            for (System.Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Members);
                if (info != null)
                {
                    info.SetValue(target, value);
                    return;
                }
            }
            throw new System.MissingFieldException(target.GetType().Name, field);
        }

        internal static void Call(object target, string method, object arg = null)
        {
            for (System.Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, Members);
                if (info != null)
                {
                    object[] args = info.GetParameters().Length == 0 ? null : new[] { arg };
                    info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }
}
