// Stand-in for the Unity engine's Resources: assets under the Resources folder beside the program.
// A prefab is the JSON file <path>.json (read by PrefabReader); a Sprite is a placeholder image
// <path>.png and is named after it; anything missing is null, as in the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        internal static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.Name + ":" + path;
            if (!s_cache.TryGetValue(key, out Object asset))
            {
                asset = Read(path, systemTypeInstance);
                s_cache[key] = asset;
            }
            return asset;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return new ResourceRequest(Load(path, typeof(GameObject)));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            return new ResourceRequest(Load(path, type));
        }

        internal static void ClearCache()
        {
            s_cache.Clear();
        }

        private static Object Read(string path, Type type)
        {
            string file = Path.Combine(Root, path);
            if (type == typeof(GameObject) && File.Exists(file + ".json"))
            {
                return PrefabReader.Read(File.ReadAllText(file + ".json"));
            }
            if (type == typeof(Sprite) && File.Exists(file + ".png"))
            {
                return new Sprite(Path.GetFileName(path), File.ReadAllBytes(file + ".png"));
            }
            return null;
        }
    }
}
