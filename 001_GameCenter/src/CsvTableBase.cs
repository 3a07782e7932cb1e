/*
 * Defines the base table and row types. A table receives rows through add_data into
 * m_line_data_list, and its OnEnable moves them into a dictionary keyed by each row's Key(),
 * logging and dropping duplicate keys; lookups and counts read only that dictionary. Row classes
 * register through the protected Bind, which forwards to CSVTableManager.AddType, and
 * CSVIndexTableData is one entry of the index that says where each table comes from.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#region
//遵循命名规范，命名与csv文件一致（除去后缀）
//客户端加后缀Data
//数组命名xxx_list
//类中数组写在结尾
//枚举写在类之前
#endregion

/// <summary>
/// CSV表对象类的基类,所有的表都继承此类
/// </summary>
[System.Serializable]
public class CSVTableBase : ScriptableObject
{
    
    /// <summary>
    /// Set through set_table_name; CSVTables uses it as the dictionary key.
    /// </summary>
    public string m_name;

    /// <summary>
    /// The base version throws, so only subclasses such as CSVTable&lt;T&gt; can take rows.
    /// </summary>
    public virtual void add_data(CSVTableData data)
    {
        throw new NotImplementedException("子类必须实现add_data.");
    }

    /// <summary>
    /// 当单张表完成数据加载时调用
    /// </summary>
    public virtual void OnPackLoaded() { }

    public virtual void OnLoaded()
    {
    }

    public void set_table_name(string name)
    {
        m_name = name;
    }

    public string get_table_name()
    {
        return m_name;
    }
}

/// <summary>
/// CSV表的具体类,泛型约束为CsvTableData
/// </summary>
/// <typeparam name="T"></typeparam>
[System.Serializable]
public class CSVTable<T> : CSVTableBase where T : CSVTableData
{
    /// <summary>
    /// Holds rows added since the last OnEnable; a row can only be found by key after OnEnable
    /// moves it into m_tabledata.
    /// </summary>
    public List<T> m_line_data_list = new List<T>();

    [SerializeField]
    Dictionary<int, CSVTableData> m_tabledata = new Dictionary<int, CSVTableData>();

    public void OnEnable()
    {
        foreach (var tmp in m_line_data_list)
        {
            Add(tmp.Key(), tmp);
        }
        // Clearing the list means a later OnEnable does not add the same rows again.
        m_line_data_list.Clear();        
    }

    /// <summary>
    /// The first row with a given key wins; later rows with that key are logged with the asset name
    /// and dropped.
    /// </summary>
    void Add(int key, CSVTableData _type)
    {
        if (m_tabledata.ContainsKey(key))
        {
            Debug.LogError("table(" + name + ") has duplicated key: " + key);
            return;
        }
        m_tabledata.Add(key, (T)_type);
    }

    /// <summary>
    /// The cast throws InvalidCastException when the row is not a T, so a table takes only rows of
    /// its own row type.
    /// </summary>
    public override void add_data(CSVTableData data)
    {
        m_line_data_list.Add((T)(data));
    }

    /// <summary>
    /// Forwards OnLoaded to each row already keyed in the dictionary.
    /// </summary>
    public override void OnLoaded()
    {
        foreach (var tmp in m_tabledata.Values)
        {
            tmp.OnLoaded();
        }
    }

    /// <summary>
    /// 根据KEY查询数据
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public T getData(int key)
    {
        if (m_tabledata == null)
        {
            UnityEngine.Debug.LogError(m_name + " is null!");
            return null;
        }

        // An absent key returns null without logging anything.
        if (m_tabledata.ContainsKey(key))
        {
            return (T)m_tabledata[key];
        }
        else
        {
            return null;
        }
    }

    public int GetTableCount()
    {
        if (m_tabledata == null)
        {
            UnityEngine.Debug.LogError(m_name + " is null!");
            return 0;
        }

        return m_tabledata.Count;
    }

    public Dictionary<int, CSVTableData> getDataAll()
    {
        return m_tabledata;
    }

    /// <summary>
    /// Built from the keyed rows, because OnEnable moves the rows out of m_line_data_list.
    /// </summary>
    public List<T> get_all_data_list()
    {
        List<T> list = new List<T>();
        foreach (CSVTableData data in m_tabledata.Values)
        {
            list.Add((T)data);
        }
        return list;
    }
}

[System.Serializable]
public abstract class CSVTableData
{
    /// <summary>
    /// Each row class returns the column value that becomes its dictionary key.
    /// </summary>
    public abstract int Key();

    /// <summary>
    /// Binds row type T1 and table type T2 to resourceName, which must match m_ResourceName in the
    /// index table for LoadTableFile to find them.
    /// </summary>
    protected static void Bind<T1, T2>(string resourceName) where T1 : CSVTableData where T2 : CSVTableBase
    {
        CSVTableManager.Instance.AddType<T1,T2>(resourceName);
    }

    /// <summary>
    /// on_load_file runs in LoadTableFile right after a row is parsed; OnLoaded runs when the
    /// table's OnLoaded forwards it.
    /// </summary>
    public virtual void on_load_file() { }
    public virtual void OnLoaded() { }
}

/// <summary>
/// 索引表数据类
/// </summary>
[System.Serializable]
public class CSVIndexTableData
{
    public string m_ResourceName;
    public string m_FileName;
    /// <summary>
    /// Column name of the key; when it is empty, the row index is used instead.
    /// </summary>
    public string m_Key;
    /// <summary>
    /// Compared with eTableLevel values to choose which tables a Load call reads.
    /// </summary>
    public int m_Group;
}
