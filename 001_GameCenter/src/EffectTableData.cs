/*
 * Declares the effects row type and its table class. The row's parsed target_type and effect_file
 * columns are folded into a serialized list of EffectItem pairs. Those two columns are
 * NonSerialized, so once the asset is serialized, only m_effect_list keeps their values.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

[System.Serializable]
public class EffectItem
{
    public int type;
    public string effect_name;

    public EffectItem(int _type, string _effect_name)
    {
        type = _type;
        effect_name = _effect_name;
    }
};      

//命名与csv文件一致，客户端加后缀Data
[System.Serializable]
public class EffectTableData : CSVTableData
{
    //成员变量，命名与csv一致
    public int id;
    public string name;
    [NonSerialized]
    public int target_type;
    [NonSerialized]        
    public string effect_file;
    public int is_pvp_single_all;

    [SerializeField]
    List<EffectItem> m_effect_list = new List<EffectItem>();

    public static new void OnRegister()
    {
        Bind<EffectTableData, effects_table>("effects");
    }

    public List<EffectItem> effect_list()
    {
        return m_effect_list;
    }

    public override int Key()
    {
        return id;
    }

    /// <summary>
    /// Walks parallel lists in which index i pairs a type with a file name, and keeps a pair only
    /// when the type is above zero and the name is not empty. Example: target_type 3 with
    /// effect_file "fx" adds one item, while target_type 0 adds none.
    /// </summary>
    public override void on_load_file()
    {
        List<int> arrInt = new List<int>() {target_type};
        List<string> arrString = new List<string>() {effect_file };

        for (int i = 0; i < arrInt.Count; ++i)
        {
            if (arrInt[i] > 0 && arrString[i].Length > 0)
            {
                EffectItem item = new EffectItem(arrInt[i], arrString[i]);
                m_effect_list.Add(item);
            }
        }
    }
}

//表类，可将所有表类的单例放进一个表管理器~
[System.Serializable]
public class effects_table : CSVTable<EffectTableData>
{
}
