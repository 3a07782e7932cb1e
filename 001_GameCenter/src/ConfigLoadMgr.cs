/*
 * A single persistent MonoBehaviour that downloads the config table asset bundle and hands it to
 * RuntimeTables. Load puts one WWW request into the static tempWWWs queue. Update checks the head
 * of that queue each frame and, once it is done, either logs and drops a failed download or passes
 * the bundle's main asset, cast to CSVTables, to RuntimeTables.Instance.set_table_object, adding
 * the time that call takes to deltaTimeMS. When a successful step empties the queue,
 * ConfigLoadFinish is set, and later Load calls return at once. The object also holds level-up
 * flags for UI hints and wraps scene loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Net;

/// <summary>
/// Pairs a pending request with the table level it was made for; Update never reads level.
/// </summary>
public class WWWInfo
{
	public int level;
	public WWW www;

	public WWWInfo(int _level, WWW _www)
	{
		level = _level;
		www = _www;
	}
}

public class ConfigLoadMgr : MonoBehaviour
{
	/// <summary>
	/// Set by the first Awake; any later instance destroys itself.
	/// </summary>
	private static ConfigLoadMgr m_instance = null;
	public static bool ConfigLoadFinish = false;
	private static Queue<WWWInfo> tempWWWs = new Queue<WWWInfo>();

	/// <summary>
	/// Running total, in milliseconds, of the time spent in set_table_object across every bundle;
	/// nothing here resets it.
	/// </summary>
	public static double deltaTimeMS = 0;

	private Logger unity_log;

	/////////////////////用于属性升级时的提示///////////////////////////////////////////////
	private bool m_is_levelup = false; //角色是否升级
	public bool IsLevelUp
	{
		get { return m_is_levelup; }
		set { m_is_levelup = value; }
	}

	private bool m_is_player_title_levelup = false; //角色头衔是否升级
	public bool IsPlayerTitleLevelUp
	{
		get { return m_is_player_title_levelup;}
		set { m_is_player_title_levelup = value; }
	}

	private int m_total_tongshuaili_reward=0; //通碎利获得的总奖励

	public int TotalTongShuaiLiReward
	{
		get { return m_total_tongshuaili_reward; }
		set { m_total_tongshuaili_reward = value; }
	}


	public bool AutoMapObjectCount = false;
	public bool PreloadLogError = false;

	public static ConfigLoadMgr Instance
	{
		get { return m_instance; }
	}

	void Awake()
	{
		Application.targetFrameRate = 30;

		// A second copy, such as one in a reloaded scene, is destroyed at once, so m_instance and
		// the shared queue keep a single owner.
		if (m_instance != null) {
			DestroyImmediate(gameObject);
			return;
		}
		m_instance = this;
		DontDestroyOnLoad(gameObject);

		Application.runInBackground = true;
		print("Application.persistentDataPath = " + Application.persistentDataPath);
	}

	// Update is called once per frame
	void Update()
	{
		// Only the head is examined, so requests complete in queue order and at most one per
		// frame.
		if (tempWWWs.Count > 0)
		{
			WWWInfo wwwInfo = tempWWWs.Peek();
			WWW www = wwwInfo.www;
			if (www.isDone && www.error != null)
			{
				// A failed download is dropped and the load stays unfinished, so Load can ask again.
				Debug.LogError("ConfigLoadMgr: " + www.url + ": " + www.error);
				tempWWWs.Dequeue();
				www.Dispose();
				return;
			}
			if (www.isDone)
			{
				System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
				sw.Start();
				RuntimeTables.Instance.set_table_object((CSVTables)www.assetBundle.mainAsset);
				sw.Stop();
				deltaTimeMS += sw.Elapsed.TotalMilliseconds;
				tempWWWs.Dequeue();
				// Unload(false) frees the bundle itself but keeps the loaded CSVTables asset,
				// which RuntimeTables still references.
				www.assetBundle.Unload(false);
				www.Dispose();
				wwwInfo.www = null;
			}

			if (tempWWWs.Count == 0)
			{
				ConfigLoadFinish = true;
			}
		}
	}

	void OnApplicationQuit()
	{
		UnityEngine.Debug.Log("OnApplicationQuit");
		NetManager.Instance.Close(false);
	}

	public static bool Init()
	{
		return true;
	}

	public static void Load(eTableLevel _level)
	{
		// Once a load has completed, further calls do nothing while ConfigLoadFinish stays true.
		if (ConfigLoadFinish)
			return;
		ConfigLoadFinish = false;

		int level = (int)_level;

		LoadTableFile(level);
	}

	private static void LoadTableFile(int level)
	{
		// Every level requests the same new_tables.assetbundle under TrinityUrl.CSVTablesURL; the
		// level is only recorded in WWWInfo.
		WWWInfo wwwInfo = new WWWInfo(level, new WWW(TrinityUrl.CSVTablesURL + "new_tables.assetbundle"));
		Debug.Log("LoadTableFile: " + wwwInfo.www.url);
		tempWWWs.Enqueue(wwwInfo);
	}

	public void LoadLevel(string name)
	{
		// The string form starts the scene load without waiting on it; the int form runs it
		// through a coroutine.
		Application.LoadLevelAsync(name);
	}

	public void LoadLevel(int index)
	{
		StartCoroutine(LoadLevelAsync(index));
	}

	IEnumerator LoadLevelAsync(int index)
	{
		AsyncOperation async = Application.LoadLevelAsync(index);
		if (!async.isDone)
		{
            Debug.Log("*********************async.progress = " + async.progress);
            yield return 0;
		}
	}

	IEnumerator LoadLevelAsync(string name)
	{
		AsyncOperation async = Application.LoadLevelAsync(name);
		while (!async.isDone)
		{
			yield return 0;
		}
	}
}
