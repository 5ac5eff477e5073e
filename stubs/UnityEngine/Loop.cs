// Stand-in for the game engine: the frame loop that the engine would run. Not an engine API.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scripts' Awake, Start, FixedUpdate and Update by reflection, one FixedUpdate per
    /// Update, 0.02 s of Time.time a frame.
    /// </summary>
    public static class Loop
    {
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>True while a frame runs: what the scripts change then is shown.</summary>
        internal static bool running;

        internal static void Add(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                behaviours.Add(behaviour);
            }
        }

        /// <summary>Drops every object, as loading a new scene does; time goes on.</summary>
        public static void NewScene()
        {
            behaviours.Clear();
            Application.quitRequested = false;
        }

        /// <summary>
        /// Every pending Awake (objects first active in the hierarchy) before any Start, then Start
        /// once on each active component that has not started, then FixedUpdate and Update.
        /// </summary>
        public static void Frame()
        {
            running = true;
            MonoBehaviour[] current = behaviours.ToArray();
            bool woke = true;
            while (woke)
            {
                woke = false;
                foreach (MonoBehaviour behaviour in current)
                {
                    if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                    {
                        behaviour.awoken = true;
                        woke = true;
                        Call(behaviour, "Awake");
                    }
                }
            }
            foreach (MonoBehaviour behaviour in current)
            {
                if (behaviour.awoken && !behaviour.started && Running(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (string step in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in current)
                {
                    if (behaviour.started && Running(behaviour))
                    {
                        Call(behaviour, step);
                    }
                }
            }
            Time.time += 0.02f;
            Time.frameCount++;
            running = false;
        }

        private static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        private static void Call(MonoBehaviour behaviour, string step)
        {
            MethodInfo method = Find(behaviour.GetType(), step);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }

        private static MethodInfo Find(Type type, string step)
        {
            if (methods.TryGetValue((type, step), out MethodInfo found))
            {
                return found;
            }
            for (Type owner = type; owner != null && found == null; owner = owner.BaseType)
            {
                found = owner.GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            methods[(type, step)] = found;
            return found;
        }
    }
}
