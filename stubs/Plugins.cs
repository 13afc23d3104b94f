/*
 * Stand-ins for two engine plug-ins, not served by any registry: DG.Tweening's DOMove, moved on by
 * Engine.Frame, and Panthea's ResMgr, which loads assets from the Res folder beside the program.
 * A prefab there is a plain JSON object tree: name, tag, active, components (a type name and its
 * string properties) and children. A sprite is a blank placeholder file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOMove(this Transform target, Vector3 endValue, float duration)
        {
            var start = target.position;
            var elapsed = 0f;
            Engine.tweens.Add(() =>
            {
                elapsed += Time.deltaTime;
                var t = Math.Min(1f, elapsed / duration);
                target.position = start + (endValue - start) * t;
                return t < 1f;
            });
        }
    }
}

namespace Panthea
{
    public class ResMgr
    {
        public static ResMgr Instance { get; } = new ResMgr();

        private readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public T GetAssetCache<T>(string path) where T : Object
        {
            if (!cache.TryGetValue(path, out var asset))
            {
                var text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Res", path));
                if (typeof(T) == typeof(Sprite)) asset = new Sprite();
                else if (typeof(T) == typeof(TextAsset)) asset = new TextAsset(text);
                else asset = BuildPrefab(JsonDocument.Parse(text).RootElement);
                asset.name = Path.GetFileNameWithoutExtension(path);
                cache[path] = asset;
            }
            return (T)asset;
        }

        private static GameObject BuildPrefab(JsonElement node)
        {
            var go = new GameObject(node.GetProperty("name").GetString(), true, false);
            if (node.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
            if (node.TryGetProperty("active", out var active)) go.SetActive(active.GetBoolean());
            if (node.TryGetProperty("components", out var components))
                foreach (var data in components.EnumerateArray())
                {
                    var typeName = data.GetProperty("type").GetString();
                    var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).First(t => t != null);
                    var component = go.AddComponent(type);
                    foreach (var property in data.EnumerateObject().Where(p => p.Name != "type"))
                        type.GetProperty(property.Name).SetValue(component, property.Value.GetString());
                }
            if (node.TryGetProperty("children", out var children))
                foreach (var child in children.EnumerateArray())
                    BuildPrefab(child).transform.SetParent(go.transform, false);
            return go;
        }
    }
}
