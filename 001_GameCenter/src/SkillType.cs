/// <summary>
/// Lists skill kinds; ice through wind are 1 to 4 by position, and the rest have explicit values.
/// </summary>
public enum SkillType
{
	none = 0, 
	ice, 
	fire, 
	thunder, 
	wind, 	
	archer = 5,				
	magician = 6,
	gunner = 7,
	counsellor = 8,
	pvp = 9,
	max = 10, 
}
