/*
 * Singleton entry point for battle logging. It has begin and end hooks for the pvp, tower,
 * overtime buff and pve skill phases, plus info, warn and error methods for the general, talent
 * and pvp rank channels. Every method body here is empty except pvp_battle_init, so calls run but
 * produce no output, and the Logger fields are never assigned.
 */
using UnityEngine;
using System.Diagnostics.CodeAnalysis;
using Common;

public class FightLog : Singleton<FightLog>
{
	/// <summary>
	/// Fight counter that starts at 1; pvp_battle_init is the only code here that writes it.
	/// </summary>
	private uint fight_number = 1;
	private Logger m_logger = null;
	private Logger m_talent_logger = null;
	private Logger m_pvp_rank_logger = null;

	public void init(){}
	
	public void pvp_battle_init()
	{
		fight_number = 1;
	}

	public void pvp_attack_begin()
	{}

	public void pvp_attack_end()
	{}

	public void tower_attack_begin()
	{}

	public void tower_attack_end()
	{}

	public void overtime_buff_attack_begin()
	{}

	public void overtime_buff_attack_end()
	{}

	public void pve_skill_begin()
	{ }

	public void pve_skill_end()
	{ }

	public void info(string format, params object[] values) { }

	public void warn(string format, params object[] values) { }

	public void error(string format, params object[] values) { }

	#region 天赋
	public void talent_info(string format, params object[] values) { }

	public void talent_warn(string format, params object[] values) { }

	public void talent_error(string format, params object[] values) { }
	#endregion

	#region pvp排行榜
	public void rank_info(string format, params object[] values) { }

	public void rank_warn(string format, params object[] values) { }

	public void rank_error(string format, params object[] values) { }
	#endregion
}
