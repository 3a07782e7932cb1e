/*
 * Declares the player_level_up row type, which pairs each level with its required score, and its
 * table class; rows are keyed by level, so each level is kept once.
 */
using System;
using Common;
using UnityEngine;

//命名与csv文件一致，客户端加后缀Data
[System.Serializable]
public class player_levelup_table_data : CSVTableData
{
    //成员变量，命名与csv一致
    public int level;
    public int required_score;
	public static new void OnRegister()
    {
        Bind<player_levelup_table_data, player_level_up_table>("player_level_up");
    }
    //服务器load表
    public override void on_load_file()
    {
        
    }

    public override int Key()
    {
        return level;
    }
}
[System.Serializable]
public class player_level_up_table : CSVTable<player_levelup_table_data>
{
}
