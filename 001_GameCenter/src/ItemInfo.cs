/*
 * Declares enums for equipment attributes, item kinds, containers, smithy tabs and types, soul
 * levels and the ids of dynamic items such as coins and experience.
 */
using UnityEngine;

public enum eEquipAttribute : int
{
	max_hp = 0,
	defence = 1,
	attack = 2,
	attack_speed = 3,
	attack_radius = 4,

	/// <summary>
	/// max equals the count of the attributes before it, which is five.
	/// </summary>
	max = 5,
}

public enum eItemSubType : int
{
	Weapon = 0,
	Armour = 1,
	Decoration = 2,

	Max = 3,
}

public enum eItemType : int
{
	Equip = 1,
	Package = 2,
	Common = 3,

	Max = 4,
}

public enum eContainerType : int
{
	None = 0,
	Bag = 1,
	SelfEquip = 2,
	Equip = 3,
	Material = 4,
	Fight = 5,
	Store = 6,
	Cart = 7,
	Forge = 8,
	Temp = 9,
	OtherEquip = 10,
	IronRefEquip = 11,
	IronRefItem = 12,
	IronShengji = 13,

	/// <summary>
	/// Max follows IronShengji and so is 14.
	/// </summary>
	Max,					
}

//	锻造界面下标签
public enum eSmithyTabPanel : int
{												
	Qianghua = 0,
	Xiangqian,
	Ronglian,
	Ronglu,

	Max,
}

//	锻造类型
public enum eSmithyType : int
{	
	None = 0,									
	Equip = 1,
	Gem = 2,
	Luck = 3,

	Max,
}

//	江魂类型枚举
public enum eJiangHunType : int
{				
	None = 0,
	Level_1 = 1,
	Level_2 = 2,
	Level_3 = 3,

	Max,
}

public enum eDynamicItemType : int
{
	Coins = 300000001,		//	金币
	Exp = 300000002,		//	经验
	Reputation = 300000003,	//	声望
	Yuanbao = 300000004,	//	元宝
	MilitaryOrders = 300000005,	//	军令

	/// <summary>
	/// Max is one past the last dynamic item id, not a count.
	/// </summary>
	Max = 300000006,
}
