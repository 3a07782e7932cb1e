/*
 * Declares the AppstoreShop row type and its appstore_shop_table class. OnRegister binds the two
 * under that resource name, and Key returns index, so rows are stored and looked up by their index
 * value. The load hook is empty, so parsed values are used as they are.
 */
using System;
using Common;
using UnityEngine;

//遵循命名规范，命名与csv文件一致（除去后缀）
//客户端加后缀Data
//数组命名xxx_list
//类中数组写在结尾
//枚举写在类之前
[System.Serializable]
public class AppShopData : CSVTableData
{
    //成员变量，命名与csv一致
    public int index;
    public string product_identifier;
    public string icon_name;
    public int rmb_demand;
    public int gold_coins;
    
    ///<summary>
    ///element回调，用于自动注册.不支持多态。如果想让基类自动解析，需要新建一个OnRegisterBase。
    ///OnRegister中调用id_table的BindData
    ///根据excel表的id_table设置第一个参数key的类型
    ///</summary>
    public static new void OnRegister()
    {
        Bind<AppShopData, appstore_shop_table>("AppstoreShop");
    }
    
    //用来返回该数据用于作为这个表内查询keyList的Key，有个默认的RecordKey字段
    public override int Key()
    {
        return index;
    }
    
    //每个plaintext读完之后的回调，用于数据检查
    //服务器load表
    public override void on_load_file()
    {


    }
}

//遵循命名规范，命名与csv文件一致（除去后缀）
//客户端加后缀Table
//配置表类继承CSVTable<idTableData>
[System.Serializable]
public class appstore_shop_table : CSVTable<AppShopData>
{
}
