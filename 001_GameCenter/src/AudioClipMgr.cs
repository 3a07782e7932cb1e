/*
 * Loads the audio clip table and answers questions about each clip: whether it loops, its start
 * delay and its clip name, looked up by enum value or by raw id. init must run before any lookup,
 * because it fetches the table and also gathers the clip names used as background music. For an id
 * missing from the table, the enum lookups fall back to false, -1 or an empty string, while the
 * int lookups read the row directly. SoundManager reads inited to decide whether sound effects may
 * play at all.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;

public class AudioClipMgr : Singleton<AudioClipMgr>
{
    private AudioClipTable audioClipTable;
    /// <summary>
    /// Set at the start of init; SoundManager ignores every sound-effect request while this is
    /// false.
    /// </summary>
    public bool inited = false;

    List<string> BGNames = new List<string>();

    public void init()
    {
        inited = true;
        BGNames.Clear();
        audioClipTable = (AudioClipTable)RuntimeTables.Instance.getTable("AudioClipTable");
        foreach(KeyValuePair<int, CSVTableData> kv in audioClipTable.getDataAll())
        {
            AudioClipData data = (AudioClipData)kv.Value;
            // Ids 4000 to 4999 are background music, because integer division gives 4: for
            // example, 4012 / 1000 = 4.
            if (data.id / 1000 == 4)
            {
                BGNames.Add(data.clipName);
            }
        }
    }
    public bool IsLoop(eAudioClip name)
    {
        AudioClipData Tabledata = audioClipTable.getData((int)name);
        if (Tabledata != null)
        {
            return audioClipTable.getData((int)name).loop == 1 ? true : false;
        }
        return false;
    }
    public int GetDelay(eAudioClip name)
    {
        AudioClipData Tabledata = audioClipTable.getData((int)name);
        if (Tabledata != null)
        {
            return audioClipTable.getData((int)name).delay;
        }
        return -1;
    }
    public string GetClipName(eAudioClip name)
    {
        AudioClipData Tabledata = audioClipTable.getData((int)name);
        if (Tabledata != null)
        {
            return audioClipTable.getData((int)name).clipName;
        }
        return string.Empty;
    }
    public bool IsLoop(int id)
    {
        return audioClipTable.getData(id).loop == 1 ? true : false;
    }
    public int GetDelay(int id)
    {
        return audioClipTable.getData(id).delay;
    }
    public string GetClipName(int id)
    {
        return audioClipTable.getData(id).clipName;
    }

    /// <summary>
    /// Random.Range with ints excludes its upper bound, so any index from 0 to Count-1 can be
    /// chosen; the list must hold at least one name.
    /// </summary>
    public string GetBgName()
    {
        return BGNames[Random.Range(0, BGNames.Count)];
    }
    /// <summary>
    /// Picks only from the first Count-3 names and retries until it differs from curBgName; when
    /// those names leave no other choice, the one picked is returned.
    /// </summary>
    public string GetBgName(string curBgName)
    {
        string tempName = string.Empty;
        do
        {
            tempName = BGNames[Random.Range(0, BGNames.Count-3)];
        } while (tempName == curBgName && BGNames.Count - 3 > 1);
        return tempName;
    }

}
