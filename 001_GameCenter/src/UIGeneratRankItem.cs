/*
 * Editor helper, run from the context menu. It fills the table with 100 UIRankItem copies named
 * 000 to 099, adds one blank item named 100 after them, and lays out the table.
 */
using UnityEngine;
public class UIGeneratRankItem : MonoBehaviour 
{
    public UIRankItem prefab;
    public GameObject blankprefab;
    public UITable table;


	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    [ContextMenu("Execute")]
    public void Generate()
    {
        for(int i=0;i<100;i++)
        {
            UIRankItem item = GameObject.Instantiate(prefab) as UIRankItem;


            // Zero-padded for i under 100; for example, i = 7 gives "007".
            string name = (i / 100).ToString() + (i / 10).ToString() + (i %10).ToString();


            item.gameObject.name = name;
            item.transform.parent = table.gameObject.transform;
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.transform.localPosition = new Vector3(0, 0, 0);
        }

        GameObject o = GameObject.Instantiate(blankprefab) as GameObject;
        o.transform.parent = table.gameObject.transform;
        o.transform.localScale = new Vector3(1f, 1f, 1f);
        o.transform.localPosition = new Vector3(0, 0, 0);
        o.name = "100";

        table.repositionNow = true;
        // Repositions at once if the table has started; otherwise it calls the table's Start.
        if (table.m_started)
        {
            table.Reposition();
        }
        else
        {
            table.Start();
        }
    }
}
