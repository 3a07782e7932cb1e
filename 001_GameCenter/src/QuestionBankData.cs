/*
 * Declares the question_bank row type and its table class, keyed by id. Because SetValue pairs
 * public fields with columns by position, the eleven fields must stay in the same order as the CSV
 * columns. disp_order is stored like any other int, and nothing here sorts by it.
 */
using System;
using Common;
using UnityEngine;

//命名与csv文件一致，客户端加后缀Data
[System.Serializable]
public class question_bank_data : CSVTableData
{
    //成员变量，命名与csv一致
    public int id;
    public int disp_order;
    public int first_class_id;
    public string first_class_name;
    public string first_class_icon_name;
    public int second_class_id;
    public string second_class_name;
    public string directory;
    public string second_class_icon_name;
    public string first_class_texture_name;
    public string first_class_qa_icon;
    ///<summary>
    ///element回调，用于自动注册.不支持多态。如果想让基类自动解析，需要新建一个OnRegisterBase。
    ///OnRegister中调用id_table的BindData
    ///根据excel表的id_table设置第一个参数key的类型
    ///</summary>
    public static new void OnRegister()
    {
        Bind<question_bank_data, question_bank_table>("question_bank");
    }
    //用来返回该数据用于作为这个表内查询keyList的Key，有个默认的RecordKey字段
    public override int Key()
    {
        return id;
    }

    //每个plaintext读完之后的回调，用于数据检查
    //服务器load表
    public override void on_load_file()
    {


    }
}

//表类，可将所有表类的单例放进一个表管理器~
[System.Serializable]
public class question_bank_table : CSVTable<question_bank_data>
{
}
