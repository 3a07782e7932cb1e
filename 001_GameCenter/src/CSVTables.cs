/*
 * Holds a packed set of tables as one asset. Unity fills m_table_list, and OnEnable moves each
 * table into m_TableDict under its stored name and then empties the list; two tables with the same
 * name make Dictionary.Add throw. getTable then finds tables by name.
 */
using UnityEngine;
using System.Collections.Generic;

//保留文件一份，方便打包
[System.Serializable]
public class CSVTables : ScriptableObject
{
    public List<CSVTableBase> m_table_list = new List<CSVTableBase>();

    [System.NonSerialized]
    public Dictionary<string, CSVTableBase> m_TableDict = new Dictionary<string, CSVTableBase>();

    public void OnEnable()
    {
        foreach (CSVTableBase tableBase in m_table_list)
        {
            m_TableDict.Add(tableBase.get_table_name(), tableBase);
        }

        m_table_list.Clear();
    }

    public CSVTableBase getTable(string _tablename)
    {
        if (m_TableDict.ContainsKey(_tablename))
            return m_TableDict[_tablename];

        Debug.LogError("CSVTable(" + _tablename + ") is empty!");
        return null;
    }
}
