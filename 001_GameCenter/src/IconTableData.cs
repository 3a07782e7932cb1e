/*
 * Declares the icons row type, an id and a name keyed by id, and its icon_table class.
 */
using System;
using Common;
using UnityEngine;

//命名与csv文件一致，客户端加后缀Data
[System.Serializable]
public class icon_table_data : CSVTableData
{
    //成员变量，命名与csv一致
    public int id;
    public string name;
    public static new void OnRegister()
    {
        Bind<icon_table_data, icon_table>("icons");
    }
    //服务器load表
    public override void on_load_file()
    {
    }

    public override int Key()
    {
        return id;
    }
}
[System.Serializable]
public class icon_table : CSVTable<icon_table_data>
{
}
