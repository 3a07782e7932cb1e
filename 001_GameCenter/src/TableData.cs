/*
 * Base for table row types. Bind registers a subclass with TableManager under a resource name, and
 * subclasses must override on_load_file and OnLoaded because the base versions throw.
 */
using System;
using UnityEngine;

[Serializable]
public class TableData
{
	protected static void Bind<T>(string resourceName) where T : TableData
	{
		TableManager.Instance.AddType<T>(resourceName);
	}
	#region Virtual method 
	/// <summary>
	/// 载入表格数据
	/// </summary>
	public virtual void on_load_file()
	{
		throw new NotImplementedException("子类必须实现on_load_file.");
	}
	/// <summary>
	/// 表格数据完全载入后的操作
	/// </summary>
	public virtual void OnLoaded()
	{
		throw new NotImplementedException("子类必须实现OnLoaded.");
	}
	#endregion
}
