// Stand-in for the China Mobile MM market billing plugin (MMarket): init and order. No payment is
// ever made: an order is "not paid" unless a test's own call has set payOrders; a paid order gets
// new order and trade ids. Each order's outcome is raised through orderFinishedEvent.
using System;

public static class MMarket
{
	public class Order
	{
		public bool paid;
		public string payCode;
		public string orderID;
		public string tradeID;
		public string orderType;
	}

	/// <summary>
	/// Set by a test that wants orders paid; orders fail while it is false.
	/// </summary>
	public static bool payOrders { get; set; }

	public static bool initialized { get; private set; }

	public static event Action<Order> orderFinishedEvent;

	public static void mm_init()
	{
		initialized = true;
	}

	/// <summary>
	/// Orders quantity items of the pay code. Nothing is paid before mm_init, nor unless payOrders is set.
	/// </summary>
	public static void mm_order(string payCode, int quantity)
	{
		Order order = new Order();
		order.payCode = payCode;
		order.paid = initialized && payOrders;
		if (order.paid)
		{
			order.orderID = Guid.NewGuid().ToString("N");
			order.tradeID = Guid.NewGuid().ToString("N");
			order.orderType = "0";
		}

		if (orderFinishedEvent != null)
			orderFinishedEvent(order);
	}
}
