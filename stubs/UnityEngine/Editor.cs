// Part of the Unity engine stand-in (stubs/UnityEngine): the UnityEditor side: BuildPipeline writes
// the stand-in's asset bundle file that WWW.assetBundle reads.
using System.IO;
using UnityEngine;

namespace UnityEditor
{
    [System.Flags]
    public enum BuildAssetBundleOptions
    {
        CollectDependencies = 1 << 20,
        CompleteAssets = 1 << 21,
    }

    public enum BuildTarget
    {
        Android = 13,
    }

    public static class BuildPipeline
    {
        /// <summary>Writes the main asset and the assets to a bundle file at pathName; with
        /// CollectDependencies the objects they reference go in too (else such references read
        /// back as null). All serialized fields are kept; dictionaries are not, as in Unity.</summary>
        public static bool BuildAssetBundle(Object mainAsset, Object[] assets, string pathName, BuildAssetBundleOptions assetBundleOptions, BuildTarget targetPlatform)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(pathName));
            Directory.CreateDirectory(dir);
            using (FileStream file = File.Create(pathName))
                BundleFormat.Write(file, mainAsset, assets, (assetBundleOptions & BuildAssetBundleOptions.CollectDependencies) != 0);
            return true;
        }

        /// <summary>With Unity's default options: CollectDependencies and CompleteAssets.</summary>
        public static bool BuildAssetBundle(Object mainAsset, Object[] assets, string pathName)
        {
            return BuildAssetBundle(mainAsset, assets, pathName, BuildAssetBundleOptions.CollectDependencies | BuildAssetBundleOptions.CompleteAssets, BuildTarget.Android);
        }
    }
}
