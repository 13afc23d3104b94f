/*
 * Stand-in for the Unity engine's player loop and small runtime classes, not served by any
 * registry: only the members this project calls. Engine.Frame is the host's frame-advance entry:
 * it moves time on, resumes coroutines whose wait is over and advances tweens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public IEnumerator body;
            public float resumeAt;
        }

        private static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Func<bool>> tweens = new List<Func<bool>>();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var routine in routines.ToList())
                if (Time.time >= routine.resumeAt) Step(routine);
            foreach (var tween in tweens.ToList())
                if (!tween()) tweens.Remove(tween);
        }

        /// <summary>
        /// Clears the scene, coroutines, tweens and time, as loading a new scene does.
        /// </summary>
        public static void Reset()
        {
            GameObject.sceneRoots.Clear();
            routines.Clear();
            tweens.Clear();
            Time.time = 0;
        }

        internal static void StartCoroutine(IEnumerator body)
        {
            var routine = new Routine { body = body };
            routines.Add(routine);
            Step(routine);
        }

        // Runs a coroutine to its next yield: WaitForSeconds waits that long, anything else one frame.
        private static void Step(Routine routine)
        {
            if (!routine.body.MoveNext()) routines.Remove(routine);
            else routine.resumeAt = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0.0001f);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3();
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;
        public string text { get; }
    }

    public class Sprite : Object { }

    public static class JsonUtility
    {
        // Like the engine's, it reads public fields; System.Text.Json does the parsing.
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }
}
