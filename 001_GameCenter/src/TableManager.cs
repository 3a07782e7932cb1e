/*
 * Loads CSV-backed game tables into typed dictionaries. An index of IndexTableData records, keyed
 * by resource name, tells for each table the file to read, its key column and its load group; the
 * index is read from a CSV or from a binary resource written by SaveIndexTableToBinaryAsset.
 * RegisterTableDataTypes invokes a public static OnRegister on each direct TableData subclass, and
 * AddType, reached through TableData.Bind, creates the empty Table<T> and type entry that Load
 * needs for each resource name. Load then fills every table whose group matches the level,
 * building one row object per CSV record keyed by its key column or its row number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

/// <summary>
/// 表格数据类型基类
/// </summary>
[Serializable]
public class TableBase
{
	public string m_Name;

	public string Name
	{
		get { return m_Name; }
		set { m_Name = value; }
	}

	public virtual void Add(object _obj, TableData _type)
	{
	}

	public virtual void OnLoaded() { }
}

/// <summary>
/// 表格对象
/// </summary>
[Serializable]
public class Table<T>: TableBase where T : TableData
{
	/// <summary>
	/// Rows are keyed by object, either the key column's value or the boxed row index, so a lookup
	/// must use a key of the same type and value: an int 3 does not match a string "3".
	/// </summary>
	public Dictionary<object, T> tabledata;
	public Table(string name)
	{
		m_Name = name;
		tabledata = new Dictionary<object, T>();
	}


	public override void Add(object _obj, TableData _type)
	{
		// Duplicate keys keep the first row; later rows with the same key are dropped without
		// notice.
		if (!tabledata.ContainsKey(_obj))
		{
			tabledata.Add(_obj, (T)_type);
		}
	}

	public override void OnLoaded()
	{
		foreach (TableData d in tabledata.Values)
		{
			d.OnLoaded();
		}
	}

	public T getData(object key)
	{
		if (tabledata == null)
		{
			Debug.LogError(m_Name + " is null!");
			return null;
		}
		if (tabledata.ContainsKey(key))
		{
			return tabledata[key];
		}
		// A missing key gives default(T), which is null for these reference types.
		return default(T);
	}

	public int GetTableCount()
	{
		if (tabledata == null)
		{
			Debug.LogError(m_Name + " is null!");
			return 0;
		}
		return tabledata.Count;
	}

	public Dictionary<object, T> getDataAll()
	{
		return tabledata;
	}
}

[Serializable]
public class IndexTableData
{
	public string m_ResourceName;
	public string m_FileName;
	public string m_Key;
	public int m_Group;
}


/// <summary>
/// 表格数据管理
/// </summary>
public class TableManager : Singleton<TableManager>
{
	const string szIndexTableCSVFileName = "ClientIndexTable";
	const string szIndexTableBinaryResourceName = "ClientIndexTableBinary";

	public Dictionary<string, IndexTableData> m_IndexTableData = new Dictionary<string, IndexTableData>();
	public Dictionary<string, Type> m_TableDataTypeDict = new Dictionary<string, Type>();
	/// <summary>
	/// Table name to Table&lt;T&gt;; filled by AddType or AddTable, and read by LoadTableFile and
	/// getTable.
	/// </summary>
	private Dictionary<string, TableBase> m_TableDict = new Dictionary<string, TableBase>();


	/// <summary>
	/// 读取索引表内容
	/// </summary>
	public bool ReadIndexTableFromResource()
	{
		TextAsset textAsset = Resources.Load("CSVTables/" + szIndexTableBinaryResourceName) as TextAsset;
		if (textAsset == null)
		{
			Debug.LogError("Resource load failed: " + "CSVTables/" + szIndexTableBinaryResourceName);

			return false;
		}

		MemoryStream ms = new MemoryStream(textAsset.bytes);
		BinaryFormatter formatter = new BinaryFormatter();
		// Replaces the whole index with the deserialized one; the resource must hold a
		// Dictionary<string, IndexTableData>, as SaveIndexTableToBinaryAsset writes.
		m_IndexTableData = (Dictionary<string, IndexTableData>)formatter.Deserialize(ms);

		return true;
	}

	/// <summary>
	/// 清除管理器中所有的内存数据
	/// </summary>
	public void clean_up()
	{
		m_IndexTableData.Clear();
		m_TableDataTypeDict.Clear();
		m_TableDict.Clear();
	}
	/// <summary>
	/// 读取索引表内容
	/// </summary>
	public bool ReadIndexTableFromCSV()
	{
		CSVFileLoader l = new CSVFileLoader();
		if (l.OpenCSVFile(szIndexTableCSVFileName))
		{
			for (int i = 0; i < l.m_totalRecordNum; i++)
			{
				IndexTableData t = new IndexTableData();

				l.SetValue(t, i);

				// Only the first record for each resource name is kept.
				if (!m_IndexTableData.ContainsKey(t.m_ResourceName))
				{
					m_IndexTableData.Add(t.m_ResourceName, t);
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
	/// 保存索引数据为二进制资源
	/// </summary>
	public bool SaveIndexTableToBinaryAsset()
	{
		MemoryStream ms = new MemoryStream();
		BinaryFormatter formatter = new BinaryFormatter();
		formatter.Serialize(ms, m_IndexTableData);

		// Writes into the project's Resources folder, so this only works from the editor on a
		// desktop file system. Create truncates an older, longer file.
		FileStream fs = File.Create("Assets/Resources/CSVTables/" + szIndexTableBinaryResourceName + ".bytes");
		ms.WriteTo(fs);
		fs.Flush();
		fs.Close();

		return true;
	}


	/// <summary>
	/// 注册所有数据类型，并且与资源文件名进行绑定，实例化。
	/// (每一个认知数据类型都要在这里注册)
	/// </summary>
	public void RegisterTableDataTypes()
	{
		Type[] types = Assembly.GetExecutingAssembly().GetTypes();
		Type typeTableData = typeof(TableData);

		foreach (Type t in types)
		{
			// Only direct subclasses match, so a type that derives from another TableData subclass
			// is skipped; InvokeMember throws MissingMethodException if a match has no public
			// static OnRegister.
			if (t.BaseType == typeTableData)
			{
				t.InvokeMember("OnRegister", BindingFlags.Static | BindingFlags.InvokeMethod | BindingFlags.Public, null, null, null);
			}
		}
	}
	/// <summary>
	/// 根据getGroup的值来读取不同层级的表
	/// </summary>
	public bool Load(eTableLevel _level)
	{
		foreach (IndexTableData tableData in m_IndexTableData.Values)
		{
			// For a level whose value is 1, only index entries with m_Group 1 load; the first
			// table that fails stops the loop with false, and tables loaded before it stay filled.
			if (tableData.m_Group != (int)_level)
				continue;
			if (!LoadTableFile(tableData))
				return false;
		}

		return true;
	}


	private bool LoadTableFile(IndexTableData  tableData)
	{
		CSVFileLoader l = new CSVFileLoader();
		string path = tableData.m_FileName;
            

		if (l.OpenCSVFile(path))
		{
			// These indexers throw KeyNotFoundException when AddType was never called for this
			// resource name.
			var tableBase = m_TableDict[tableData.m_ResourceName];
			object key = new object();
			var tableType = m_TableDataTypeDict[tableData.m_ResourceName];
			for (int i = 0; i < l.m_totalRecordNum; i++)
			{
				TableData tabledata = (TableData)Activator.CreateInstance(tableType, true);
				key = null;
				if (l.SetValue(tabledata, i, tableData.m_Key, ref key))
				{
					// With an empty m_Key the table is keyed by row number, e.g. the third record
					// gets key 2.
					if (tableData.m_Key.Length > 0)
					{
						if (key == null)
						{
							// A row without its key is logged and left out.
							Debug.LogError("table has no key(" + tableData.m_Key + ")!");
							continue;
						}
					}
					else
					{
						key = i;
					}
					// on_load_file runs on each row before it is added, so a row type that doesn't
					// override it throws here.
					tabledata.on_load_file();
					tableBase.Add(key, tabledata);
				}
				else
				{
					Utility.error_printf("can't set value! table:{0}", path);
					// A row that SetValue rejects aborts the file with false; rows already added
					// stay in the table.
					return false;
				}
			}
			m_TableDict[tableData.m_ResourceName] = tableBase;
			return true;
		}
		Debug.LogError("The path ：" + path + " is wrong");

		return false;
	}

	/// <summary>
	/// 增加实例
	/// </summary>
	public void AddType<T>(string _tablename) where T : TableData
	{
		// A second registration of the same name is ignored, so the first T registered for it is
		// kept.
		if (m_TableDataTypeDict.ContainsKey(_tablename))
		{
			return;
		}

		m_TableDataTypeDict.Add(_tablename, typeof(T));
		Table<T> table = new Table<T>(_tablename);

		m_TableDict[_tablename] = table;
	}

	/// <summary>
	/// 新增表格
	/// </summary>
	/// <param name="_tableName"></param>
	/// <param name="_table"></param>
	/// <returns></returns>
	public bool AddTable(string _tableName, TableBase _table)
	{
		if (!m_TableDict.ContainsKey(_tableName))
		{
			// AddTable calls OnLoaded on the table, which calls each row's OnLoaded; tables filled
			// through Load do not get this call here.
			_table.OnLoaded();
			m_TableDict.Add(_tableName, _table);
			return true;
		}
		Debug.LogError("The Table : " + _tableName + " exist !!");

		return false;
	}

	public  bool RemoveTable(string table_name)
	{
		if (!m_TableDict.ContainsKey(table_name))
		{
			return false;
		}

		return m_TableDict.Remove(table_name);
		
	}

	/// <summary>
	/// 查询表格
	/// </summary>
	/// <param name="_tablename"></param>
	/// <returns></returns>
	public TableBase getTable(string _tablename)
	{
		if (m_TableDict.ContainsKey(_tablename))
		{
			return m_TableDict[_tablename];
		}
		// A missing name is logged and gives null.
		Debug.LogError("Table(" + _tablename + ") is empty!");

		return null;
	}

	public string AssetbundlePath
	{
		get { return "assetbundles/Config"; }
	}
}
