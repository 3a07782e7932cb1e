/*
 * On Start, downloads the new_tables asset bundle, casts its main asset to CSVTables, and then
 * calls Unload(true), which also destroys the loaded assets, so all_tables cannot be used after
 * that call.
 */
using UnityEngine;
using System.Collections.Generic;


public class CSVTest : MonoBehaviour
{
    WWW www;
    
	// Use this for initialization
	void Start ()
    {        
        StartCoroutine(load_assetbundle());
    }

    // Update is called once per frame
    void Update ()
    {

	}

    System.Collections.IEnumerator load_assetbundle()
    {
        www = new WWW(TrinityUrl.CSVTablesURL + "new_tables.assetbundle");
        yield return www;

        CSVTables all_tables = (CSVTables)www.assetBundle.mainAsset;

        //完成加载，unload，注意如果需要使用资源，在unload之前clone出你要使用的资源
        www.assetBundle.Unload(true);
        www.Dispose();
        www = null;         
    }
}
