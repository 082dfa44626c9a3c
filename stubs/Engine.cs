// Stand-in for the Unity engine's host side: not the engine. It keeps the scenes in build order and
// plays frames, the part a real engine does from its scene files and player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        internal static AsyncOperation loading;
        internal static double time;
        static int pending = -1;

        /// <summary>Appends a scene to the build order; build creates its objects and sets their fields.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        internal static int SceneIndex(string name) =>
            scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));

        internal static void Load(int index, string asked)
        {
            if (index < 0 || index >= scenes.Count)
                Debug.LogError("Scene '" + asked + "' is not in the build settings");
            else
                pending = index;
        }

        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            // Awake waits for the next Frame in this stub, unlike Unity, which calls it inside
            // AddComponent or the scene load for an active object; fields a builder sets right
            // after AddComponent are therefore already set when Awake runs here.
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour b && !b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour b && b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Each("FixedUpdate");
            Each("Update");
            foreach (var due in invokes.Where(i => i.at <= time + 1e-6).OrderBy(i => i.at).ToList())
            {
                invokes.Remove(due);
                if (due.owner) Call(due.owner, due.method);
            }
            StepRoutines();
            StepLoading();
            EndOfFrame();
        }

        /// <summary>Frames of 0.02 s until that much unscaled time has passed.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--)
                Frame();
        }

        /// <summary>For tests: no objects, no scenes, PlayerPrefs and Input cleared, timeScale 1.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList())
                Kill(o);
            scenes.Clear();
            doomed.Clear();
            invokes.Clear();
            routines.Clear();
            loading = null;
            pending = -1;
            time = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Input.held.Clear();
            Input.touches = new Touch[0];
            RCC_Settings.current = null;
            Advertisement.SetTestAd(null);
        }

        static void Each(string method)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                if (b.started && b.enabled && b && b.gameObject.activeInHierarchy)
                    Call(b, method);
        }

        static void StepRoutines()
        {
            // A coroutine here stops only when its owner is destroyed; Unity also stops it when
            // the owner's GameObject is deactivated.
            foreach (var r in routines.ToList())
                if (!r.owner || !(r.routine.Current is AsyncOperation op && !op.isDone) && !r.routine.MoveNext())
                    routines.Remove(r);
        }

        /// <summary>An async load rises up to 0.9 while held back; once allowed, the scene loads at the end of the frame.</summary>
        static void StepLoading()
        {
            if (loading == null)
                return;
            if (!loading.allowSceneActivation)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.1f);
                return;
            }
            Application.LoadLevel(loading.scene);
            loading.progress = 1;
            loading.isDone = true;
            loading = null;
        }

        /// <summary>Calls a lifecycle or message method by name, public or not, with value where it takes one.</summary>
        internal static void Call(MonoBehaviour b, string method, object value = null)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        static void EndOfFrame()
        {
            foreach (var o in doomed.ToList())
                Kill(o);
            doomed.Clear();
            if (pending < 0)
                return;
            int index = pending;
            pending = -1;
            foreach (var o in objects.Where(o => o.transform.parent == null && !o.keep).ToList())
                Kill(o);
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].name;
            scenes[index].build();
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                components.Remove(c);
            }
            else if (o is GameObject go)
            {
                go.transform.SetParent(null);
                foreach (var child in go.transform.children.ToList())
                    Kill(child.gameObject);
                foreach (var part in go.components.ToList())
                    Kill(part);
                objects.Remove(go);
            }
        }
    }
}
