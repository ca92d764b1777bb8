// Stand-in for the Unity engine, which can't be had here: only the members that Game.cs calls.
using System.Collections;
using System.IO;

namespace UnityEngine
{
    public struct Vector3 { public float x, y, z; }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
    }

    public class Transform { public Vector3 position; }
    public class Component { public Transform transform = new Transform(); }
    public class GameObject { }
    /// <summary>
    /// The delay is ignored here; Unity resumes the coroutine only after that many seconds.
    /// </summary>
    public class WaitForSeconds { public WaitForSeconds(float seconds) { } }

    public class MonoBehaviour : Component
    {
        // Runs the coroutine to its end at once.
        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)GetType().GetMethod(methodName).Invoke(this, null);
            while (routine.MoveNext()) { }
        }
    }

    public static class Application
    {
        public static bool quitCalled;
        public static void Quit() => quitCalled = true;
    }

    // Each key is kept in its own file in the working directory.
    public static class PlayerPrefs
    {
        public static int GetInt(string key) => File.Exists(key + ".pref") ? int.Parse(File.ReadAllText(key + ".pref")) : 0;
        public static void SetInt(string key, int value) => File.WriteAllText(key + ".pref", value.ToString());
        public static void Save() { }
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
    public class Image : Component { }
}
