/*
 * Declares the firstLogin_table row type, keyed by id, with a super class and a sub class id and
 * name per row, and its table class, registered under the resource name firstLogin_table.
 */
using UnityEngine;
using System;

[System.Serializable]
public class firstLogin_table_data : CSVTableData
{
    public int id;
    public int main_class_id;
    public int super_class_id;
    public string super_class_name;
    public string super_class_short_name;
    public int sub_class_id;
    public string sub_class_name;
    public static new void OnRegister()
    {
        Bind<firstLogin_table_data, firstLogin_table>("firstLogin_table");
    }
    public override int Key()
    {
        return id;
    }
    public override void on_load_file()
    {
    }

}
[System.Serializable]
public class firstLogin_table : CSVTable<firstLogin_table_data>
{
}
