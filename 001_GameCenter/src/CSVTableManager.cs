/*
 * Keeps the registry of CSV-backed tables. It holds the index table, which gives each table's
 * resource name, file, key column and load group; the row type bound to each resource name; and
 * the table object that receives the rows. Calls are meant to happen in this order:
 * RegisterTableDataTypes first, where each row class's OnRegister calls AddType and creates an
 * empty table; then the index is read from CSV or from its binary resource; then Load reads one
 * group, parsing each listed file into its matching table. SaveIndexTableToBinaryAsset writes the
 * index read from CSV so that ReadIndexTableFromResource can restore it later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Common;


public class CSVTableManager : Singleton<CSVTableManager>
{
    private const string szIndexTableCSVFileName = "ClientIndexTable";
    private const string szIndexTableBinaryResourceName = "ClientIndexTableBinary";

    /// <summary>
    /// Keyed by resource name. The same names key m_TableDataTypeDict and m_TableDict, and
    /// LoadTableFile needs an entry in both for each index entry it loads.
    /// </summary>
    public Dictionary<string, CSVIndexTableData> m_IndexTableData = new Dictionary<string, CSVIndexTableData>();

    public Dictionary<string, Type> m_TableDataTypeDict = new Dictionary<string, Type>();
    /// <summary>
    /// Table objects by resource name: AddType creates them empty, LoadTableFile fills them, and
    /// AddTable adds tables that are already built.
    /// </summary>
    Dictionary<string, CSVTableBase> m_TableDict = new Dictionary<string, CSVTableBase>();

    public bool ReadIndexTableFromResource()
    {
        // Loads through Resources, so the binary must sit under Resources/CSVTables as a .bytes
        // file, which is where SaveIndexTableToBinaryAsset writes it.
        TextAsset tableAsset = Resources.Load("CSVTables/" + szIndexTableBinaryResourceName) as TextAsset;

        if (tableAsset == null)
        {
            Debug.LogError("Resource load failed: CSVTables/" + szIndexTableBinaryResourceName);
            return false;
        }
        MemoryStream ms = new MemoryStream(tableAsset.bytes);
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        // Replaces the whole index dictionary with the deserialized one instead of merging into
        // it.
        this.m_IndexTableData = (Dictionary<string, CSVIndexTableData>)formatter.Deserialize(ms);

        return true;
    }

    /// <summary>
    /// Empties all three dictionaries, so types must be registered again before Load can find their
    /// tables.
    /// </summary>
    public void clean_up()
    {
        m_IndexTableData.Clear();
        m_TableDataTypeDict.Clear();
        m_TableDict.Clear();
    }

    /// <summary>
    /// Fills the index from the ClientIndexTable CSV. If two rows share a resource name, the second
    /// is ignored and the first is kept.
    /// </summary>
    public bool ReadIndexTableFromCSV()
    {
        CSVFileLoader csv = new CSVFileLoader();

        if (csv.OpenCSVFile(szIndexTableCSVFileName))
        {
            for (int iRecord = 0; iRecord < csv.m_totalRecordNum; ++iRecord)
            {
                CSVIndexTableData IndexTableData = new CSVIndexTableData();

                // Uses the SetValue overload that only logs, so a mismatched column leaves that
                // field at its default instead of failing the read.
                csv.SetValue(IndexTableData, iRecord);

                if (!m_IndexTableData.ContainsKey(IndexTableData.m_ResourceName))
                {
                    m_IndexTableData.Add(IndexTableData.m_ResourceName, IndexTableData);
                }
            }
        }
        else
        {
            Debug.LogError("IndexTableDataIndex load failed");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Serializes the index dictionary with BinaryFormatter and writes it, under the name
    /// ReadIndexTableFromResource loads, to a path relative to the working directory.
    /// </summary>
    public bool SaveIndexTableToBinaryAsset()
    {
        MemoryStream ms = new MemoryStream();
        BinaryFormatter formatter = new BinaryFormatter();
        //序列化
        formatter.Serialize(ms, m_IndexTableData);        

        //二进制文件存储
        FileStream fs = System.IO.File.Create("Assets/Resources/CSVTables/ClientIndexTableBinary.bytes");

        ms.WriteTo(fs);

        fs.Flush();
        fs.Close();

        return true;
    }
    
    /// <summary>
    /// 遍历CSVTableData的子类，调用OnRegister
    /// </summary>
    public void RegisterTableDataTypes()
    {
        // Scans only the executing assembly and only direct subclasses of CSVTableData; a class
        // that derives from another row class is not picked up.
        System.Type[] types = System.Reflection.Assembly.GetExecutingAssembly().GetTypes();

        System.Type base_type = typeof(CSVTableData);
        foreach (System.Type t in types)
        {
            if (t.BaseType == base_type)
            {
                // Calls a public static OnRegister by name; for a direct subclass that declares
                // none, InvokeMember throws MissingMethodException.
                t.InvokeMember("OnRegister", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, null);
            }
        }
    }

    /// <summary>
    /// Stops at the first table that fails. Tables loaded before it stay filled, and tables listed
    /// after it are not loaded.
    /// </summary>
    public bool Load(eTableLevel _level)
    {
        foreach (CSVIndexTableData IndexTableData in this.m_IndexTableData.Values)
        {
            if (IndexTableData.m_Group == (int)_level)
            {                
                if (!LoadTableFile(IndexTableData))
                    return false;
            }
        }
        
        return true;
    }

    //执行加载
    private bool LoadTableFile(CSVIndexTableData tableData)
    {
        CSVFileLoader file = new CSVFileLoader();

        string path = tableData.m_FileName;

        if (file.OpenCSVFile(path))
        {            
            // Both dictionary lookups throw KeyNotFoundException if the resource name was never
            // registered through AddType.
            CSVTableBase table = m_TableDict[tableData.m_ResourceName];            
            
            CSVTableData tableLineData;
            object key = new object();
            Type t = m_TableDataTypeDict[tableData.m_ResourceName];

            for (int iRecord = 0; iRecord < file.m_totalRecordNum; ++iRecord)
            {
                // Passing true for nonPublic lets row classes have a non-public parameterless
                // constructor.
                tableLineData = (CSVTableData)Activator.CreateInstance(t,true);

                // Reset for every row so a key from the previous row is never carried over.
                key = null;

                //把每个元素解析
                if (file.SetValue(tableLineData, iRecord,tableData.m_Key,ref key))
                {
                    // When the index names a key column and no field matches it, the problem is
                    // only logged; with no key column, the row index is used as the key.
                    if (tableData.m_Key.Length > 0)
                    {
                        if (key == null)
                        {
                            Debug.LogError("table has no key(" + tableData.m_Key + ")!");
                        }
                    }
                    else
                    {
                        key = iRecord;
                    }

                    // on_load_file runs before the row is added, so a row class can build extra
                    // data from its parsed columns, as EffectTableData does.
                    tableLineData.on_load_file();

                    table.add_data(tableLineData);
                }
                else
                {
                    Utility.error_printf("can't set value! table:{0}", path);
                    return false;
                }
            }
            // Tells the table that every row of this file has been added.
            table.OnPackLoaded();
            m_TableDict[tableData.m_ResourceName] = table;

            return true;
        }
        Debug.LogError("The path ：" + path + " is wrong");
        return false;
    }

    /// <summary>
    /// 添加类型注册到CSVTableManager
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    /// <param name="_tablename"></param>
    public void AddType<T1,T2>(string _tablename) where T1:CSVTableData where T2:CSVTableBase
    {
        // Registering the same name twice keeps the row type and table from the first
        // registration.
        if(m_TableDataTypeDict.ContainsKey(_tablename))
        {
            return;
        }

        m_TableDataTypeDict.Add(_tablename, typeof(T1));
        // Tables are ScriptableObjects, so they are created through
        // ScriptableObject.CreateInstance rather than with new.
        CSVTableBase data = ScriptableObject.CreateInstance<T2>();
        data.set_table_name(_tablename);
        m_TableDict[_tablename] = data;
    }
	
    /// <summary>
    /// 添加表到CSVTableManager
    /// </summary>
    /// <param name="table_name"></param>
    /// <param name="table"></param>
    /// <returns>true:添加成功,false:添加失败</returns>
    public bool AddTable(string _tableName, CSVTableBase _table)
    {

        // OnLoaded runs only for a newly added table; a duplicate name is logged and the existing
        // table is kept.
        if (!m_TableDict.ContainsKey(_tableName))
        {
            _table.OnLoaded();
            m_TableDict.Add(_tableName, _table);
            return true;
        }

        Debug.LogError("The CSVTable : " + _tableName + " exist !!");
        return false;
    }

    /// <summary>
    /// 从CSVTableManager中移除某个表
    /// </summary>
    /// <param name="table_name"></param>
    /// <returns>true:移除成功,false:移除失败</returns>
    public bool RemoveTable(string table_name)
    {
        if (!m_TableDict.ContainsKey(table_name))
        {
            return false;
        }
        return m_TableDict.Remove(table_name);
    }

    /// <summary>
    /// 得到CSVTableManager中的表
    /// </summary>
    /// <param name="_tablename"></param>
    /// <returns>表对象，不存在则为空</returns>
    public CSVTableBase getTable(string _tablename)
    {
        // An unknown name is logged and returns null, so callers must check the result before
        // casting it.
        if (m_TableDict.ContainsKey(_tablename))
            return m_TableDict[_tablename];

        Debug.LogError("CSVTable(" + _tablename + ") is empty!");
        return null;
    }

    public String AssetbundlePath
    {
        get
        {
            return "assetbundles/Config";
        }
    }
}
