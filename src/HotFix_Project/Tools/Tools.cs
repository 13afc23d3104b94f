/*
 * Small tools: destroying an object from its own component, logging, a frame-driven timer,
 * localized strings, one shared instance of a MonoBehaviour, and a MonoBehaviour to run coroutines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Panthea;
using UnityEngine;

namespace HotFix_Project
{
    public class DestoryLocal : MonoBehaviour
    {
        public void DoDestory() => Destroy(gameObject);
    }

    public static class GameLogger
    {
        public static void Log(string message) => Debug.Log(message);

        public static void LogError(string message) => Debug.LogError(message);
    }

    /// <summary>
    /// Counts seconds down by Time.deltaTime on each Run; IsTimeOver turns true when they are up.
    /// </summary>
    public class TimerTools
    {
        private float time;
        private float remain;
        private bool loop;
        private bool running;

        public bool IsTimeOver { get; private set; }

        public void SetTime(float time, bool loop)
        {
            this.time = remain = time;
            this.loop = loop;
            running = true;
            IsTimeOver = false;
        }

        public void Run()
        {
            if (!running) return;
            remain -= Time.deltaTime;
            if (remain > 0) return;
            IsTimeOver = true;
            if (loop) remain += time;
            else running = false;
        }
    }

    public static class I18N
    {
        [Serializable]
        public class Strings
        {
            public List<Entry> items;
        }

        [Serializable]
        public class Entry
        {
            public string key;
            public string value;
        }

        private static Dictionary<string, string> strings;

        public static string GetStr(string key)
        {
            strings ??= JsonUtility.FromJson<Strings>(ResMgr.Instance.GetAssetCache<TextAsset>("Data/I18N.json").text).items.ToDictionary(e => e.key, e => e.value);
            return strings[key];
        }
    }

    public static class MonoBehaviourInstance<T> where T : MonoBehaviour, new()
    {
        private static T _instance;

        public static T instance => _instance ??= new GameObject(typeof(T).Name).AddComponent<T>();
    }

    public class IEnumeratorTool : MonoBehaviour { }
}
