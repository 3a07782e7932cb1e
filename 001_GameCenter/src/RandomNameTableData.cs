/*
 * Declares the random_name row type, a prefix, middle and suffix keyed by id, and its
 * random_name_table class.
 */
using System;
using Common;
using UnityEngine;

//命名与csv文件一致，客户端加后缀Data
[System.Serializable]
public class random_table_data : CSVTableData
{
    //成员变量，命名与csv一致
    public int id;
	public string prefix;
	public string middle;
	public string suffix;
    public static new void OnRegister()
    {
        Bind<random_table_data, random_name_table>("random_name");
    }
    public override int Key()
    {
        return id;
    }
    //每个plaintext读完之后的回调，用于数据检查
    public override void on_load_file()
    {


    }
}

//表类，可将所有表类的单例放进一个表管理器~
public class random_name_table : CSVTable<random_table_data>
{
}
