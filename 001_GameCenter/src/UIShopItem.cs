/*
 * Holds references to the sprites and labels that show one shop item.
 */
using UnityEngine;

public class UIShopItem : MonoBehaviour {

	public UISprite icon;
	public UISprite hotSellIcon;
	public UILabel description;
	public UILabel time;
	public UILabel price;
	public UILabel oldPrice;
	public UILabel newPrice;
}
