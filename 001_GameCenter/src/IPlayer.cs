/*
 * Describes a player by character id, icon, name, level, title and whether it is the local one.
 */
using UnityEngine;

public interface IPlayer 
{
	uint CharacterId { get; set;}
	int IconId { get; set; }
	string Name { get; set; }
	int Level { get; set; }
	string TitleName { get; }
	bool IsLocalPlayer { get; }
}
