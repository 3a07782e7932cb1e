/*
 * Declares the player_title_up row type and its table class. Rows are keyed by level, so a level
 * that appears twice keeps only its first row, and a lookup for an absent level returns null.
 */
using System;
using Common;
using UnityEngine;

//命名与csv文件一致，客户端加后缀Data
[System.Serializable]
public class player_title_table_data : CSVTableData
{
    //成员变量，命名与csv一致
    public int level;
	public string name; 
    public int required_score;
    public int required_level;
	
    public static new void OnRegister()
    {
        Bind<player_title_table_data, player_title_up_table>("player_title_up");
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
public class player_title_up_table : CSVTable<player_title_table_data>
{
}
