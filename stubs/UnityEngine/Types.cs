// Stand-in for the rest of UnityEngine that the game's scripts call: time, input, camera and raycasts,
// rendering, audio, PlayerPrefs, Screen, Application and SceneManager. Not Unity: sounds and URLs write a line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    // the host gives a finger tap over two frames (touch began, touch ended), with the mouse button's
    // release simulated from its end, or Escape held for one frame
    public static class Input
    {
        internal static bool escape;

        public static Touch[] touches { get; internal set; } = new Touch[0];

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonUp(int button) => button == 0 && touches.Length > 0 && touches[0].phase == TouchPhase.Ended;

        public static bool GetKey(KeyCode key) => escape && key == KeyCode.Escape;
    }

    // a view from above: screen x and y lie over world x and z around the camera
    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = new Vector3(transform.position.x + point.x, transform.position.y, transform.position.z + point.y) };

        public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(position.x - transform.position.x, position.z - transform.position.z, transform.position.y - position.y);
    }

    // a ray from the camera, pointing straight down
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    // a box of its object's position and localScale
    public class BoxCollider : Component { }

    public static class Physics
    {
        // the nearest box under the ray's origin, among the active objects
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            Vector3 o = ray.origin;
            GameObject hit = Engine.objects
                .Where(g => g.activeSelf && g.GetComponent<BoxCollider>() != null)
                .Where(g => Math.Abs(o.x - g.transform.position.x) <= g.transform.localScale.x / 2 && Math.Abs(o.z - g.transform.position.z) <= g.transform.localScale.z / 2)
                .Where(g => g.transform.position.y - g.transform.localScale.y / 2 <= o.y)
                .OrderByDescending(g => g.transform.position.y + g.transform.localScale.y / 2)
                .FirstOrDefault();
            hitInfo = new RaycastHit { transform = hit?.transform };
            return hit != null;
        }
    }

    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    // a name and a length
    public class AudioClip : Object
    {
        public readonly float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        float endsAt;

        public bool isPlaying => Engine.realTime < endsAt;

        public void Play()
        {
            if (clip == null)
                return;
            endsAt = loop ? float.MaxValue : Engine.realTime + clip.length;
            Console.WriteLine("Sound: " + clip.name);
        }

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name);
    }

    // held in memory
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int value ? value : 0;

        public static void SetInt(string key, int value) => prefs[key] = value;

        public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";

        public static void SetString(string key, string value) => prefs[key] = value;

        public static void DeleteAll() => prefs.Clear();
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);

        // ends the host's run
        public static void Quit()
        {
            Console.WriteLine("Application quit");
            Engine.Quit = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    // a load takes effect at the end of the frame
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Load(Engine.IndexOf(sceneName), sceneName);

        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex, "#" + sceneBuildIndex);

        /// <summary>
        /// Before any scene has loaded, NameOf(-1) throws here, while Unity always returns a scene.
        /// </summary>
        public static Scene GetActiveScene() => new Scene { name = Engine.NameOf(Engine.active), buildIndex = Engine.active };
    }
}
