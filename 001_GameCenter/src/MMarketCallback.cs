using System;
using Common;
using NetMessage;
using UnityEngine;

/// <summary>
/// Where the purchase results land: the billing SDK's answer to an order (OnOrderFinished, hooked
/// to MMarket by init), and the server's sc_buy_item_response, which GameCenterNet passes to
/// OnCheckMessageCallback (the receipt it answers for) and OnBuyResultCallback (what it grants).
/// </summary>
public class MMarketCallback : Singleton<MMarketCallback>
{
    public MMarketCallback()
    {

    }

    /// <summary>
    /// Hooks OnOrderFinished to the billing SDK; calling it again does not hook it twice.
    /// </summary>
    public void init()
    {
        MMarket.orderFinishedEvent -= OnOrderFinished;
        MMarket.orderFinishedEvent += OnOrderFinished;
    }

    /// <summary>
    /// The billing SDK's answer to MMarket.mm_order. The order, trade and type strings are the
    /// SDK's receipt and are empty when nothing was paid.
    /// </summary>
    public void OnOrderFinished(MMarket.Order order)
    {
        Debug.Log("MMarketCallback - OnOrderFinished: paid = " + order.paid + ", pay code = " + order.payCode + ", order = " + order.orderID);
        Singleton<ShopMgr>.Instance.on_billing_result(order.paid, order.payCode, order.orderID, order.tradeID, order.orderType);
    }

    /// <summary>
    /// The server has checked a receipt. Its stored copy is dropped unless the server could not
    /// record it this time (the two write-status errors), in which case it is sent again after
    /// the next login.
    /// </summary>
    public void OnCheckMessageCallback(sc_buy_item_response response)
    {
        if (response.receipt == null)
        {
            return;
        }

        if (response.error == sc_buy_item_response.error_code.cur_write_status_error
            || response.error == sc_buy_item_response.error_code.cur_product_write_status_error)
        {
            Debug.LogWarning("MMarketCallback - receipt " + response.receipt.unique_id + " kept: " + response.error);
            return;
        }

        LocalPref.remove_receipt(response.receipt.unique_id);
    }

    public void OnBuyResultCallback(bool bSuccess, object msg_obj, NetError error)
    {
        Debug.Log("----------- MMarketCallback - OnBuyResultCallback: result = " + bSuccess + ", error = " + error);
        if (bSuccess)
        {
            Singleton<ShopMgr>.Instance.on_buy_response((sc_buy_item_response)msg_obj);
        }
    }
}
