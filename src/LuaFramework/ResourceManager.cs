/*
 * Caches asset bundles by name: LoadAssetBundle reads the file from the data folder on first
 * request and returns the cached bundle after that. UnLoadAllAssets unloads every cached bundle
 * together with its loaded assets and empties the cache.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Loads asset bundles "&lt;name&gt;.unity3d" from the data folder and keeps them until unloaded.
    /// </summary>
    public class ResourceManager : Manager
    {
        Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

        public AssetBundle LoadAssetBundle(string abname)
        {
            AssetBundle bundle;
            if (!bundles.TryGetValue(abname, out bundle))
            {
                bundle = AssetBundle.LoadFromFile(Util.DataPath + abname + ".unity3d");
                // A failed load is not cached, so the caller gets null and the next call reads the
                // file again.
                if (bundle != null)
                {
                    bundles.Add(abname, bundle);
                }
            }
            return bundle;
        }

        public void UnLoadAllAssets()
        {
            foreach (AssetBundle bundle in bundles.Values)
            {
                bundle.Unload(true);
            }
            bundles.Clear();
        }
    }
}
