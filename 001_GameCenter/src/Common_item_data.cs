/*
 * Declares the CommonItem row type and its table class. Rows are keyed by template_id, so when two
 * rows share a template_id only the first is kept, and both load hooks are empty.
 */
using System;
using Common;
using UnityEngine;

//命名与csv文件一致，客户端加后缀Data
[System.Serializable]
public class CommonItemData : CSVTableData
{
    //成员变量，命名与csv一致
    public int template_id;
	public int item_type;
	public int item_sub_type;
    public  string name;
	public string description;
	public string icon_index;
	
	public static new void OnRegister()
    {
		Bind<CommonItemData, common_item_table>("CommonItem");
    }
    //服务器load表
    public override void on_load_file()
    {
    }

    public override int Key()
    {
        return template_id;
    }

    //每个plaintext读完之后的回调，用于数据检查
    public override void OnLoaded()
    {
    }

}
[System.Serializable]
public class common_item_table : CSVTable<CommonItemData>
{
}
