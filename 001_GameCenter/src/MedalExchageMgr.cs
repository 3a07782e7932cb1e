using System;
using System.Collections.Generic;
using Common;
using NetMessage;
using UnityEngine;

/// <summary>
/// One row of the medal_exchage table and whether the player has exchanged it already; each item
/// can be exchanged once.
/// </summary>
public class MedalItem
{
    private medal_exchage_table_data m_data;
    private bool m_already_used;

    public MedalItem(medal_exchage_table_data data)
    {
        m_data = data;
        m_already_used = false;
    }

    public int ItemId
    {
        get { return m_data.id; }
    }

    public bool AlreadyUsed
    {
        get { return m_already_used; }
        set { m_already_used = value; }
    }

    public medal_exchage_table_data info()
    {
        return m_data;
    }
}

/// <summary>
/// The medal exchange: the items of the medal_exchage table, which of them the player has used
/// (sent in sc_character_info), and exchanging one with the server. init must run after the
/// tables are loaded (GameCenterAI.init_tables).
/// </summary>
public class MedalExchageMgr : Singleton<MedalExchageMgr>
{
    private medal_exchage_table m_medal_exchage_table;

    // 按disp_order排列
    private List<MedalItem> m_item_list = new List<MedalItem>();

    // 正在兑换的物品，0表示没有
    private int m_exchanging_id;

    public MedalExchageMgr()
    {

    }

    public void init()
    {
        m_medal_exchage_table = (medal_exchage_table)RuntimeTables.Instance.getTable("medal_exchage");

        m_item_list.Clear();
        foreach (KeyValuePair<int, CSVTableData> kv in m_medal_exchage_table.getDataAll())
        {
            m_item_list.Add(new MedalItem((medal_exchage_table_data)kv.Value));
        }
        m_item_list.Sort(delegate(MedalItem a, MedalItem b)
        {
            int order = a.info().disp_order.CompareTo(b.info().disp_order);
            return (0 != order) ? order : a.ItemId.CompareTo(b.ItemId);
        });
    }

    //------------------ From Server ---------------------------------

    /// <summary>
    /// The ids the player has exchanged; every other item is free again.
    /// </summary>
    public void read_from_server(List<int> exchanged_ids)
    {
        foreach (MedalItem item in m_item_list)
        {
            item.AlreadyUsed = exchanged_ids.Contains(item.ItemId);
        }
    }

    //------------------ For UI ---------------------------------

    public List<MedalItem> get_item_list()
    {
        return m_item_list;
    }

    public MedalItem find_medal_item(int item_id)
    {
        foreach (MedalItem item in m_item_list)
        {
            if (item.ItemId == item_id)
            {
                return item;
            }
        }
        return null;
    }

    public medal_exchage_table_data get_item_info(int item_id)
    {
        return m_medal_exchage_table.getData(item_id);
    }

    /// <summary>
    /// Sends the exchange to the server; the screen has checked the medals. One exchange runs at a
    /// time.
    /// </summary>
    public void buy(int item_id)
    {
        MedalItem item = find_medal_item(item_id);
        if (item == null || item.AlreadyUsed || 0 != m_exchanging_id)
        {
            return;
        }

        m_exchanging_id = item_id;

        cs_medal_exchange_request request = new cs_medal_exchange_request();
        request.id = item_id;
        // The reply id is the one SendModule waits for.
        if (!SendModule.Instance.start((int)sc_medal_exchange_response.messageID.value, request, OnExchangeCallback))
        {
            m_exchanging_id = 0;
            prompt_result(item_id, false);
        }
    }

    /// <summary>
    /// Accepted: the item is marked used and the medals and stamina limit the server reports are
    /// taken over. Refused or not sent: the screen is told the exchange failed.
    /// </summary>
    private void OnExchangeCallback(bool bSuccess, object msg_obj, NetError error)
    {
        Debug.Log("----------- MedalExchageMgr - OnExchangeCallback: result = " + bSuccess + ", error = " + error);

        int item_id = m_exchanging_id;
        m_exchanging_id = 0;

        if (!bSuccess)
        {
            prompt_result(item_id, false);
            return;
        }

        sc_medal_exchange_response response = (sc_medal_exchange_response)msg_obj;
        if (0 != response.id)
        {
            item_id = response.id;
        }

        if (!response.result)
        {
            prompt_result(item_id, false);
            return;
        }

        MedalItem item = find_medal_item(item_id);
        if (item != null)
        {
            item.AlreadyUsed = true;
        }

        LocalPlayer.Instance.GoldCoin = response.cur_medal;
        if (0 < response.vigour_limit)
        {
            LocalPlayer.Instance.TiLi_Limit = response.vigour_limit;
        }

        Singleton<UIEventMgr>.Instance.EventPool.Fire<MedalItemChangedArgs>((int)UIEvents.MedalItemChanged, new MedalItemChangedArgs(item_id));
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEvents.Refresh_Medal);
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEvents.Refresh_TiLi);
        prompt_result(item_id, true);
    }

    private void prompt_result(int item_id, bool success)
    {
        Singleton<UIEventMgr>.Instance.EventPool.Fire<PromptExchangeResultArgs>((int)UIEvents.PromptExchangeResult, new PromptExchangeResultArgs(item_id, success));
    }
}
