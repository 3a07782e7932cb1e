/*
 * Holds the CSVTables object that ConfigLoadMgr passes in once its bundle is downloaded, calls its
 * OnEnable, marks IsDone, and forwards table lookups by name to it.
 */
using UnityEngine;
using Common;

public class RuntimeTables : Singleton<RuntimeTables>
{
	private CSVTables m_csv_tables;
	public bool IsDone { get { return m_is_done; } }
	private bool m_is_done = false;

	public void set_table_object(CSVTables csv_tables)
	{
		m_csv_tables = csv_tables;
		m_csv_tables.OnEnable();
		m_is_done = true;
	}

	public CSVTableBase getTable(string table_name)
	{
		return m_csv_tables.getTable(table_name);
	}
}
