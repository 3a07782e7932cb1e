/*
 * Writes a memory report through Utility.printf. It gives the native and managed heap sizes with
 * the change since the previous call, then a count of every loaded Unity object grouped by runtime
 * type name, sorted from most to fewest. The previous sizes are kept in two fields, so the first
 * call reports its changes against zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

public class MemoryManager : Singleton<MemoryManager>
{
	uint lastHeapSize = 0;
	long lastGCSize = 0;

	public void log()
	{
		uint curHeapSize = (uint)Profiler.usedHeapSize;
		// false means the managed size is read without forcing a collection first.
		long curManagedHeapSize = GC.GetTotalMemory(false);

		string objDesc = "------------------------    Memory Objects Dump  -----------------------------------\n";
		objDesc += string.Format("Native memory allocated: {0}, C# memory allocated: {1}, Native memory allocated: {2}, C# memory allocated: {3} \n",
			curHeapSize, curManagedHeapSize, (long)curHeapSize - lastHeapSize, curManagedHeapSize - lastGCSize);
		lastHeapSize = curHeapSize;
		lastGCSize = curManagedHeapSize;

		UnityEngine.Object[] allObjs = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object));
		Dictionary<string, int> typeStatistics = new Dictionary<string, int>();
		foreach (UnityEngine.Object o in allObjs) {
			string objType = o.GetType().ToString();
			if (typeStatistics.ContainsKey(objType)) {
				typeStatistics[objType]++;
			} else {
				typeStatistics[objType] = 1;
			}
		}

		List<KeyValuePair<string, int>> statisticsList = new List<KeyValuePair<string, int>>(typeStatistics);
		statisticsList.Sort(
			delegate(KeyValuePair<string, int> firstPair, KeyValuePair<string, int> nextPair) {
				// Comparing the second pair's count against the first's sorts in descending order,
				// e.g. counts 5, 9, 2 become 9, 5, 2.
				return nextPair.Value.CompareTo(firstPair.Value);
			}
		);
		foreach(KeyValuePair<string, int> pair in statisticsList) {
			objDesc += string.Format( "{0} : {1}\n", pair.Key, pair.Value);
		}
		Utility.printf(objDesc);
	}
}
