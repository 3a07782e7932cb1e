/*
 * Shows battle notices from the BattleAnnouncement singleton in a fixed pool of UIChallengeItem
 * rows. Refresh fills one row per notice and hides the rest, and the AddItem context-menu action
 * rebuilds that pool from the table's children.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIChallengeNotice : MonoBehaviour
{
    public List<UIChallengeItem> m_items;
    public UITable table;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Refresh()
    {
        // m_items must hold at least as many rows as this list, because row i is indexed for every
        // notice.
        List<NoticeBase> list = Common.Singleton<BattleAnnouncement>.Instance.NoticeList;
        for (int i = 0; i < list.Count; i++)
        {
            if (!m_items[i].gameObject.activeInHierarchy)
                m_items[i].gameObject.SetActive(true);
            m_items[i].Init(list[i], i);
        }
        for (int i = list.Count; i < m_items.Count; i++)
        {
            if (m_items[i].gameObject.activeInHierarchy)
                m_items[i].gameObject.SetActive(false);
        }
    }


    [ContextMenu("Execute")]
    public void AddItem()
    {
        List<UIChallengeItem> tempList = new List<UIChallengeItem>();
        List<Transform> childlist = this.table.children;
        foreach (Transform child in childlist)
        {
            tempList.Add(child.GetComponent<UIChallengeItem>());
        }
        m_items = tempList;
    }
}
