using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// The game's global settings: the single row of the GlobalTable table (stamina limit and refill
/// interval, rank refresh interval, answer time, lives...) and the avatar names of the icons
/// table. init must run after the tables are loaded (GameCenterAI.init_tables).
/// </summary>
public class GlobalTable : Singleton<GlobalTable>
{
    private global_table m_global_table;
    private icon_table m_icon_table;

    // GlobalTable表中唯一的一行
    private GlobalTableData m_variables;

    public GlobalTable()
    {

    }

    public void init()
    {
        m_global_table = (global_table)RuntimeTables.Instance.getTable("GlobalTable");
        m_icon_table = (icon_table)RuntimeTables.Instance.getTable("icons");

        // The table holds one row; the first one read is used.
        m_variables = null;
        foreach (KeyValuePair<int, CSVTableData> kv in m_global_table.getDataAll())
        {
            m_variables = (GlobalTableData)kv.Value;
            break;
        }

        if (m_variables == null)
        {
            Debug.LogError("GlobalTable - init: GlobalTable has no row!");
        }
    }

    /// <summary>
    /// The GlobalTable row.
    /// </summary>
    public GlobalTableData variables()
    {
        return m_variables;
    }

    /// <summary>
    /// Sprite name of an avatar; an id the icons table does not hold gives an empty name.
    /// </summary>
    public string get_icon_name(int icon_id)
    {
        icon_table_data data = m_icon_table.getData(icon_id);
        if (data == null)
        {
            return string.Empty;
        }
        return data.name;
    }

    // 体力上限
    public int get_tili_limit()
    {
        return m_variables.tili_limit;
    }

    // 恢复一点体力所需的时间（秒）
    public int get_tili_restore_interval()
    {
        return m_variables.tili_restore_interval;
    }

    // 排行榜刷新间隔（秒）
    public int get_rank_refresh_interval()
    {
        return m_variables.rank_refresh_interval;
    }
}
