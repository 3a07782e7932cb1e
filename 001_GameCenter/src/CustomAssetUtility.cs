/*
 * Static helper, compiled against UnityEditor, exposing CreateAsset for any ScriptableObject type;
 * its body does nothing.
 */
using UnityEditor;
using UnityEngine;

public static class CustomAssetUtility
{
	public static void CreateAsset<T>() where T : ScriptableObject
	{
	}
}
