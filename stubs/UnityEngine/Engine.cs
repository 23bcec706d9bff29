// Stand-in for the Unity player loop and scene loading, with the host's own calls:
// Start (register the scenes in build order and load the first), Frame, Run, Tap and Escape.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each frame advances game time by exactly 1/64 second times timeScale, unlike Unity,
        /// where deltaTime follows the real length of each frame.
        /// </summary>
        public const float step = 1f / 64; // one frame of game time at timeScale 1

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public float at;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static (string name, Action build)[] scenes = { };
        internal static int active = -1;
        static int pending = -1;
        static int frame;
        internal static float realTime;
        internal static bool building;

        // the objects of the scene, and those kept by DontDestroyOnLoad
        public static IReadOnlyList<GameObject> Objects => objects;

        public static bool Quit { get; internal set; }

        public static void Start(string first, params (string name, Action build)[] buildOrder)
        {
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            // Each Start wipes PlayerPrefs, unlike Unity, which keeps them between runs of the
            // game.
            PlayerPrefs.DeleteAll();
            scenes = buildOrder;
            Quit = false;
            Time.time = 0;
            Time.timeScale = 1;
            SceneManager.LoadScene(first);
            Frame();
        }

        public static void Frame()
        {
            frame++;
            realTime += step;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => s.enabled && !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.enabled && s.gameObject.activeSelf))
                script.Send("Update");
            foreach (Routine routine in routines.Where(r => r.frame < frame && Time.time >= r.at).ToList())
            {
                routines.Remove(routine);
                Resume(routine);
            }
            foreach ((Object obj, float at) in doomed.Where(d => Time.time >= d.at).ToList())
            {
                doomed.Remove((obj, at));
                obj.destroyed = true;
                objects.Remove(obj as GameObject);
            }
            if (pending >= 0)
                LoadPending();
            Input.touches = new Touch[0];
            Input.escape = false;
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step) && !Quit; i++)
                Frame();
        }

        // a finger tap at a screen point: the touch begins in one frame and ends in the next
        public static void Tap(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
            {
                Input.touches = new[] { new Touch { phase = phase, position = new Vector2 { x = screenPoint.x, y = screenPoint.y } } };
                Frame();
            }
        }

        // Escape held for one frame
        public static void Escape()
        {
            Input.escape = true;
            Frame();
        }

        internal static void Resume(Routine routine)
        {
            if (routine.owner.gameObject.destroyed || !routine.owner.gameObject.activeSelf || !routine.steps.MoveNext())
                return;
            routine.frame = frame;
            routine.at = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            routines.Add(routine);
        }

        internal static void Load(int buildIndex, string asked)
        {
            if (buildIndex < 0 || buildIndex >= scenes.Length)
                Console.WriteLine("Error: scene " + asked + " couldn't be loaded because it has not been added to the build settings");
            else
                pending = buildIndex;
        }

        internal static int IndexOf(string name) => Array.FindIndex(scenes, s => s.name == name);

        internal static string NameOf(int buildIndex) => scenes[buildIndex].name;

        // the old scene's objects go, the new scene is built, then its objects wake
        static void LoadPending()
        {
            foreach (GameObject gone in objects.Where(o => !o.kept).ToList())
            {
                gone.destroyed = true;
                objects.Remove(gone);
            }
            active = pending;
            pending = -1;
            building = true;
            scenes[active].build();
            building = false;
            foreach (GameObject woken in objects.ToList())
                woken.Wake();
            Console.WriteLine("Scene loaded: " + scenes[active].name);
        }
    }
}
