// Stand-in for the Unity engine's player loop: holds the scene and steps one frame at a time in the
// engine's order (what the host destroyed between frames, queued messages, pending Starts, Update,
// triggers, resumed coroutines and due invokes, end-of-frame destroys). The start program and the
// tests drive the game through it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class FrameRunner
    {
        private static readonly List<GameObject> s_roots = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<Collider2D> s_colliders = new List<Collider2D>();
        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly List<(MonoBehaviour owner, string method, float due, float rate)> s_invokes = new List<(MonoBehaviour, string, float, float)>();
        private static readonly List<(Object target, float due)> s_destroys = new List<(Object, float)>();
        private static readonly List<(string target, string method, string message)> s_messages = new List<(string, string, string)>();
        private static HashSet<(Collider2D, Collider2D)> s_touching = new HashSet<(Collider2D, Collider2D)>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Exceptions thrown by game code during frames; the engine logs them and goes on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static bool HasQuit { get; private set; }

        /// <summary>Empties the scene and the engine's state, as a fresh start of the player.</summary>
        public static void Reset()
        {
            s_roots.Clear();
            s_behaviours.Clear();
            s_colliders.Clear();
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroys.Clear();
            s_messages.Clear();
            s_touching.Clear();
            Exceptions.Clear();
            HasQuit = false;
            Time.Reset();
            Input.Release();
            Input.EndFrame();
            PlayerPrefs.Reload();
            // Unity seeds Random from an arbitrary value at startup, but here every reset uses
            // seed 0, so runs repeat exactly.
            Random.InitState(0);
            Resources.ClearCache();
            EventSystems.EventSystem.current = null;
        }

        /// <summary>Runs frames for the given game time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / Time.deltaTime);
            for (int i = 0; i < frames && !HasQuit; i++)
            {
                Step();
            }
        }

        public static void Step()
        {
            // What the host destroyed between frames was destroyed in the frame that has just run.
            DestroyDue();
            Time.Advance();
            List<(string target, string method, string message)> messages = new List<(string, string, string)>(s_messages);
            s_messages.Clear();
            foreach (var message in messages)
            {
                GameObject target = Find(message.target);
                if (target != null)
                {
                    target.SendMessage(message.method, message.message);
                }
            }
            foreach (MonoBehaviour behaviour in s_behaviours.ToArray())
            {
                if (IsRunning(behaviour) && !behaviour.m_started)
                {
                    behaviour.m_started = true;
                    CallMessage(behaviour, "Start", null);
                }
            }
            foreach (MonoBehaviour behaviour in s_behaviours.ToArray())
            {
                if (IsRunning(behaviour) && behaviour.m_started)
                {
                    CallMessage(behaviour, "Update", null);
                }
            }
            // Unity raises trigger messages in its physics step, before Update and at the fixed
            // rate; here they come once per frame, after Update.
            CheckTriggers();
            foreach (Coroutine coroutine in s_coroutines.ToArray())
            {
                // Only an unfinished yielded Coroutine holds a routine past the next frame; any
                // other yielded value, such as a WaitForSeconds, lets it resume on the next frame,
                // where Unity would wait for it.
                if (!coroutine.m_done && Time.frameCount > coroutine.m_yieldFrame
                    && !(coroutine.m_waitFor is Coroutine inner && !inner.m_done))
                {
                    Advance(coroutine);
                }
            }
            // Unity stops a script's coroutines when its object is deactivated; here they go on
            // until they end or the script is destroyed.
            s_coroutines.RemoveAll(c => c.m_done || !Object.IsAlive(c.m_owner));
            int invokeCount = s_invokes.Count;
            for (int i = 0; i < invokeCount; i++)
            {
                var invoke = s_invokes[i];
                if (!Object.IsAlive(invoke.owner) || Time.time < invoke.due - 0.0001f)
                {
                    continue;
                }
                if (invoke.rate > 0f)
                {
                    s_invokes[i] = (invoke.owner, invoke.method, invoke.due + invoke.rate, invoke.rate);
                }
                else
                {
                    s_invokes[i] = (null, null, 0f, 0f);
                }
                CallMessage(invoke.owner, invoke.method, null);
            }
            s_invokes.RemoveAll(invoke => !Object.IsAlive(invoke.owner));
            DestroyDue();
            s_behaviours.RemoveAll(b => !Object.IsAlive(b));
            s_colliders.RemoveAll(c => !Object.IsAlive(c));
            Input.EndFrame();
        }

        /// <summary>Application.Quit: OnApplicationQuit to every script, then the prefs are written.</summary>
        internal static void Quit()
        {
            foreach (MonoBehaviour behaviour in s_behaviours.ToArray())
            {
                if (Object.IsAlive(behaviour))
                {
                    CallMessage(behaviour, "OnApplicationQuit", null);
                }
            }
            PlayerPrefs.Save();
            HasQuit = true;
        }

        internal static void QueueMessage(string target, string method, string message)
        {
            s_messages.Add((target, method, message));
        }

        internal static void AddRoot(GameObject gameObject)
        {
            if (!s_roots.Contains(gameObject))
            {
                s_roots.Add(gameObject);
            }
        }

        internal static void RemoveRoot(GameObject gameObject)
        {
            s_roots.Remove(gameObject);
        }

        internal static IReadOnlyList<GameObject> Roots
        {
            get { return s_roots; }
        }

        internal static void Register(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                s_behaviours.Add(behaviour);
            }
            else if (component is Collider2D collider)
            {
                s_colliders.Add(collider);
            }
        }

        /// <summary>Sends Awake to every script below this object that is now active and has not had it.</summary>
        internal static void AwakeTree(GameObject gameObject)
        {
            if (!gameObject.m_inScene || !gameObject.activeInHierarchy || gameObject.m_destroyed)
            {
                return;
            }
            foreach (Component component in gameObject.m_components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.m_awoken && Object.IsAlive(behaviour))
                {
                    behaviour.m_awoken = true;
                    CallMessage(behaviour, "Awake", null);
                }
            }
            foreach (Transform child in gameObject.transform.m_children.ToArray())
            {
                AwakeTree(child.gameObject);
            }
        }

        private static bool IsRunning(MonoBehaviour behaviour)
        {
            return Object.IsAlive(behaviour) && behaviour.m_awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>Looks a message up on the most derived class that declares it, private included.</summary>
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (s_methods.TryGetValue((type, name), out MethodInfo found))
            {
                return found;
            }
            MethodInfo method = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == name && candidate.GetParameters().Length <= 1)
                    {
                        method = candidate;
                        break;
                    }
                }
            }
            s_methods[(type, name)] = method;
            return method;
        }

        internal static void CallMessage(MonoBehaviour behaviour, string name, object value)
        {
            MethodInfo method = FindMethod(behaviour.GetType(), name);
            if (method == null)
            {
                return;
            }
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            try
            {
                // A message that returns IEnumerator, such as a coroutine Start, is called here,
                // but its iterator is never stepped, while Unity runs it as a coroutine.
                method.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogError(e);
        }

        internal static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                GameObject root = s_roots.Find(r => r.name == parts[0] && r.activeInHierarchy);
                if (root == null)
                {
                    return null;
                }
                Transform found = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
                return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
            }
            foreach (GameObject root in s_roots.ToArray())
            {
                GameObject found = FindBelow(root.transform, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static GameObject FindBelow(Transform transform, string name)
        {
            if (!transform.gameObject.activeInHierarchy)
            {
                return null;
            }
            if (transform.name == name)
            {
                return transform.gameObject;
            }
            foreach (Transform child in transform.m_children)
            {
                GameObject found = FindBelow(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
        {
            // Unity refuses to start a coroutine on an inactive object; here it starts regardless.
            Coroutine coroutine = new Coroutine { m_owner = owner, m_routine = routine };
            s_coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        private static void Advance(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.m_routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more)
            {
                coroutine.m_done = true;
                return;
            }
            coroutine.m_waitFor = coroutine.m_routine.Current;
            coroutine.m_yieldFrame = Time.frameCount;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in s_coroutines)
            {
                if (ReferenceEquals(coroutine.m_owner, owner))
                {
                    coroutine.m_done = true;
                }
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
        {
            s_invokes.Add((owner, method, Time.time + delay, rate));
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            for (int i = 0; i < s_invokes.Count; i++)
            {
                if (ReferenceEquals(s_invokes[i].owner, owner) && s_invokes[i].method == method)
                {
                    s_invokes[i] = (null, null, 0f, 0f);
                }
            }
        }

        internal static void Destroy(Object target, float delay)
        {
            if (Object.IsAlive(target))
            {
                s_destroys.Add((target, Time.time + delay));
            }
        }

        private static void DestroyDue()
        {
            foreach (var destroy in s_destroys.ToArray())
            {
                if (Time.time >= destroy.due - 0.0001f)
                {
                    s_destroys.Remove(destroy);
                    DestroyNow(destroy.target);
                }
            }
        }

        /// <summary>
        /// No OnDisable or OnDestroy reaches the destroyed scripts, unlike Unity.
        /// </summary>
        private static void DestroyNow(Object target)
        {
            if (!Object.IsAlive(target))
            {
                return;
            }
            if (target is GameObject gameObject)
            {
                Transform parent = gameObject.transform.m_parent;
                if (parent != null)
                {
                    parent.m_children.Remove(gameObject.transform);
                }
                s_roots.Remove(gameObject);
                MarkDestroyed(gameObject);
            }
            else if (target is Component component)
            {
                // Unity refuses to destroy a Transform; here it is removed like any other
                // component.
                component.gameObject.m_components.Remove(component);
                component.m_destroyed = true;
            }
        }

        private static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.m_destroyed = true;
            foreach (Component component in gameObject.m_components)
            {
                component.m_destroyed = true;
            }
            foreach (Transform child in gameObject.transform.m_children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        /// <summary>OnTriggerEnter2D, once, when an enabled box starts to overlap another (world-space boxes).</summary>
        private static void CheckTriggers()
        {
            // Unlike Unity, no Rigidbody2D or trigger flag is needed, so any two enabled boxes on
            // different objects trigger; OnTriggerStay2D and OnTriggerExit2D are never sent.
            List<Collider2D> live = s_colliders.FindAll(c => Object.IsAlive(c) && c.enabled && c.gameObject.activeInHierarchy);
            HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D a in live)
            {
                foreach (Collider2D b in live)
                {
                    if (ReferenceEquals(a.gameObject, b.gameObject) || !a.Overlaps(b))
                    {
                        continue;
                    }
                    touching.Add((a, b));
                    if (!s_touching.Contains((a, b)) && Object.IsAlive(b))
                    {
                        a.gameObject.SendMessage("OnTriggerEnter2D", b);
                    }
                }
            }
            s_touching = touching;
        }
    }
}
