/*
 * Declares an empty singleton class whose constructor does nothing.
 */
using UnityEngine;
using Common;
using NetMessage;
public class net_commands: Singleton<net_commands>
{
	public net_commands()
	{
	}
}
