/*
 * Holds the script-parameter limit for buffs, fixed at eight.
 */
using UnityEngine;

public class BuffDefine
{
    public const int Buff_Max_Script_Parameters = 8;
}
