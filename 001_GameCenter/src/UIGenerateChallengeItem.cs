/*
 * Editor helper, run from the context menu, that adds 100 UIChallengeItem copies named 000 to 099
 * under the table and repositions it.
 */
using UnityEngine;


public class UIGenerateChallengeItem : MonoBehaviour
{
    public UIChallengeItem prefab;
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
        for (int i = 0; i < 100; i++)
        {
            UIChallengeItem item = GameObject.Instantiate(prefab) as UIChallengeItem;


            // Each name is three digits for i under 100; for example, i = 42 gives "042".
            string name = (i / 100).ToString() + (i / 10).ToString() + (i % 10).ToString();


            item.gameObject.name = name;
            item.transform.parent = table.gameObject.transform;
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.transform.localPosition = new Vector3(0, 0, 0);

            
        }

        table.Reposition();
    }
}
