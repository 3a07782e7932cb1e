using System;
using System.Collections.Generic;
using Common;
using NetMessage;
using UnityEngine;

/// <summary>
/// An item effect the server has granted for a while: buf_id is the Shop item that gives it, the
/// duration the seconds it had left when the server sent it.
/// </summary>
public class Buff
{
    private int m_buf_id;
    private int m_duration;
    private float m_receive_time;

    public Buff(buf_info info)
    {
        m_buf_id = info.buf_id;
        m_duration = info.duration;
        m_receive_time = Time.realtimeSinceStartup;
    }

    public int BufId
    {
        get { return m_buf_id; }
    }

    public ShopItemData info()
    {
        return Singleton<ShopMgr>.Instance.get_item(m_buf_id);
    }

    /// <summary>
    /// Seconds left now, never below 0.
    /// </summary>
    public int remain_seconds()
    {
        int remain = m_duration - (int)(Time.realtimeSinceStartup - m_receive_time);
        if (remain < 0)
        {
            remain = 0;
        }
        return remain;
    }

    public bool is_expired()
    {
        return remain_seconds() <= 0;
    }

    /// <summary>
    /// Sprite name of the item, empty when the Shop table does not hold it.
    /// </summary>
    public string icon_id()
    {
        ShopItemData data = info();
        if (data == null)
        {
            return string.Empty;
        }
        return data.icon_id;
    }

    /// <summary>
    /// Time left as hours:minutes:seconds, e.g. 5400 seconds gives "01:30:00".
    /// </summary>
    public string duration_string()
    {
        TimeSpan span = TimeSpan.FromSeconds((double)remain_seconds());
        return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)span.TotalHours, span.Minutes, span.Seconds);
    }
}

/// <summary>
/// The shop: its items from the Shop table, buying one (the billing SDK takes the payment, the
/// receipt is kept in LocalPref until the server has answered for it, and the server grants the
/// item), and the item effects (buffs) the server grants for the battles.
/// init must run after the tables are loaded (GameCenterAI.init_tables).
/// </summary>
public class ShopMgr : Singleton<ShopMgr>
{
    private shop_table m_shop_table;

    // 按disp_order排列的商品
    private List<ShopItemData> m_item_list = new List<ShopItemData>();

    // 当前有效的道具效果
    private List<Buff> m_buff_list = new List<Buff>();

    public ShopMgr()
    {

    }

    public void init()
    {
        m_shop_table = (shop_table)RuntimeTables.Instance.getTable("Shop");

        // The billing SDK's answers go to MMarketCallback from now on.
        MMarketCallback.Instance.init();

        m_item_list.Clear();
        foreach (KeyValuePair<int, CSVTableData> kv in m_shop_table.getDataAll())
        {
            m_item_list.Add((ShopItemData)kv.Value);
        }
        m_item_list.Sort(delegate(ShopItemData a, ShopItemData b)
        {
            int order = a.disp_order.CompareTo(b.disp_order);
            return (0 != order) ? order : a.id.CompareTo(b.id);
        });
    }

    //------------------ 商品 ---------------------------------

    public List<ShopItemData> get_item_list()
    {
        return m_item_list;
    }

    public ShopItemData get_item(int item_id)
    {
        if (m_shop_table == null)
        {
            return null;
        }
        return m_shop_table.getData(item_id);
    }

    public ShopItemData find_item_by_pay_code(string pay_code)
    {
        foreach (ShopItemData data in m_item_list)
        {
            if (data.payCode == pay_code)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Asks the billing SDK to take the item's price; its answer lands in
    /// MMarketCallback.OnOrderFinished, which hands it to on_billing_result.
    /// </summary>
    public void buy(int item_id)
    {
        ShopItemData data = get_item(item_id);
        if (data == null)
        {
            Debug.LogError("ShopMgr - buy: no such item, id = " + item_id);
            return;
        }

        Debug.Log("ShopMgr - buy: item = " + item_id + ", pay code = " + data.payCode);
        MMarket.mm_order(data.payCode, 1);
    }

    /// <summary>
    /// The billing SDK's answer. Not paid: the screen is told the purchase failed. Paid: the
    /// receipt is stored first, so a purchase whose server request is lost is sent again after
    /// the next login, then the server is asked to grant the item.
    /// </summary>
    public void on_billing_result(bool paid, string pay_code, string order_id, string trade_id, string order_type)
    {
        ShopItemData data = find_item_by_pay_code(pay_code);
        if (data == null)
        {
            Debug.LogError("ShopMgr - on_billing_result: no item with pay code " + pay_code);
            return;
        }

        if (!paid)
        {
            Debug.Log("ShopMgr - on_billing_result: not paid, item = " + data.id);
            prompt_result(data.id, false);
            return;
        }

        AppStoreReceipt receipt = new AppStoreReceipt();
        receipt.unique_id = LocalPref.new_receipt_id();
        receipt.account_id = LocalPlayer.Instance.AccountId;
        receipt.payCode = pay_code;
        receipt.orderID = order_id;
        receipt.tradeID = trade_id;
        receipt.orderType = order_type;
        LocalPref.add_receipt(receipt);

        cs_buy_item_request request = new cs_buy_item_request();
        request.item_id = data.id;
        request.is_verify = false;
        request.receipt = new Receipt();
        request.receipt.receipt_type = Receipt.type.MMarket;
        request.receipt.unique_id = receipt.unique_id;
        request.receipt.MMarket_receipt = new Receipt.MMarket();
        request.receipt.MMarket_receipt.pay_code = receipt.payCode;
        request.receipt.MMarket_receipt.order_id = receipt.orderID;
        request.receipt.MMarket_receipt.trade_id = receipt.tradeID;
        request.receipt.MMarket_receipt.order_type = receipt.orderType;

        // The reply comes to GameCenterNet's sc_buy_item_response handler and from there to
        // MMarketCallback.
        Singleton<Net.NetManager>.Instance.Send(request);
    }

    /// <summary>
    /// The server's answer to a purchase (or to a receipt resent after login): on success the
    /// stamina it reports and the effect it grants are taken over. Only a purchase made now is
    /// reported on screen.
    /// </summary>
    public void on_buy_response(sc_buy_item_response response)
    {
        bool success = (response.error == sc_buy_item_response.error_code.no_error);
        if (success)
        {
            LocalPlayer.Instance.TiLi = response.cur_vigour;
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEvents.Refresh_TiLi);

            if (response.buf != null && 0 != response.buf.buf_id)
            {
                add_buff(response.buf);
            }
        }
        else
        {
            Debug.LogError("ShopMgr - on_buy_response: item = " + response.id + ", error = " + response.error);
        }

        if (!response.is_verify)
        {
            prompt_result(response.id, success);
        }
    }

    private void prompt_result(int item_id, bool success)
    {
        Singleton<UIEventMgr>.Instance.EventPool.Fire<PromptShoppingResultArgs>((int)UIEvents.PromptShoppingResult, new PromptShoppingResultArgs(item_id, success));
    }

    //------------------ 道具效果 ---------------------------------

    /// <summary>
    /// The server's current list replaces the one held.
    /// </summary>
    public void read_buff_list_from_server(List<buf_info> buff_list)
    {
        m_buff_list.Clear();
        foreach (buf_info info in buff_list)
        {
            if (0 != info.buf_id)
            {
                m_buff_list.Add(new Buff(info));
            }
        }
        update();
    }

    /// <summary>
    /// A newly granted effect replaces one of the same item.
    /// </summary>
    private void add_buff(buf_info info)
    {
        m_buff_list.RemoveAll(delegate(Buff b) { return b.BufId == info.buf_id; });
        m_buff_list.Add(new Buff(info));
    }

    /// <summary>
    /// Drops the effects whose time has run out; called before a battle's countdown.
    /// </summary>
    public void update()
    {
        m_buff_list.RemoveAll(delegate(Buff b) { return b.is_expired(); });
    }

    public List<Buff> get_buff_list()
    {
        return m_buff_list;
    }
}
