/*
 * Describes one row of the audio clip table (id, clip name, a loop flag where 1 means looping, and
 * a start delay) and binds it to the table named AudioClipTable, keyed by id.
 */
using UnityEngine;

using System;

[Serializable]
public class AudioClipData : CSVTableData
{
    public int id;
    public string clipName;
    public int loop;
    public int delay;

    public static void OnRegister()
    {
        Bind<AudioClipData, AudioClipTable>("AudioClipTable");
    }

    public override int Key()
    {
        return id;
    }

    public override void on_load_file()
    {
    }


}

[Serializable]
public class AudioClipTable : CSVTable<AudioClipData>
{

}
