/*
 * Static helpers: unpacking a bit-packed date, printf-style logging that renders collections as
 * brace lists, packing a Color into an opaque ARGB value, and packing two ids into one 64-bit key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class Utility
{    
    /************************************************************************
	 Desc: client_date
	************************************************************************/    
    static public DateTime to_client_date(ulong data)
    {		
        // Year takes 14 bits from bit 50; month, day, hour, minute and seconds take 10 bits each
        // at bits 40, 30, 20, 10 and 0; a field outside DateTime's range makes the constructor
        // throw.
        ulong year		= (data >> 50) & 0x3fff;
        ulong month		= (data >> 40) & 0x3ff;
        ulong day		= (data >> 30) & 0x3ff;
        ulong hour		= (data >> 20) & 0x3ff;
        ulong minute	= (data >> 10) & 0x3ff;
        ulong seconds	= data & 0x3ff;

        DateTime time   = new DateTime((int)year, (int)month, (int)day, (int)hour, (int)minute, (int)seconds);
        
        return time;
    }

    static string get_output_string(object data)
    {
        bool is_first = false;

        System.Text.StringBuilder sb =
            new System.Text.StringBuilder();

        if (data is System.Collections.ICollection)
        {
            sb.Append("{");

            System.Collections.IEnumerable enumerable =
                (System.Collections.IEnumerable)data;

            foreach (var o in enumerable)
            {
                // is_first turns true once an item is written, so a comma precedes each later
                // item: an int array of 1 and 2 prints as {1,2}.
                if (is_first)
                {
                    sb.Append(",");
                }

                sb.Append(string.Format("{0}", o));
                is_first = true;
            }

            sb.Append("}");
        }
        else
        {
            sb.Append(data);
        }

        return sb.ToString();
    }

    static public string str_printf(string format, params object[] values)
    {
        List<object> output_list = new List<object>();
        for (int i = 0; i < values.Length; ++i)
        {
            output_list.Add(get_output_string(values[i]));
        }

        // Each argument is rendered by get_output_string before formatting, so strings, which are
        // not ICollection, print as they are.
        return string.Format(format, output_list.ToArray());
    }

    static public void printf(string format, params object[] values)
    {
        List<object> output_list = new List<object>();
        for (int i = 0; i < values.Length; ++i)
        {
            output_list.Add(get_output_string(values[i]));
        }

        Debug.Log(string.Format(format, output_list.ToArray()));
    }

    static public void error_printf(string format, params object[] values)
    {
        List<object> output_list = new List<object>();
        for (int i = 0; i < values.Length; ++i)
        {
            output_list.Add(get_output_string(values[i]));
        }

        Debug.LogError(string.Format(format, output_list.ToArray()));
    }

    static public uint colorToUint(Color color)
    {
        // Alpha is fixed at 0xFF and each channel is scaled from 0..1 to 0..255, e.g. pure red
        // becomes 0xFFFF0000.
        return (uint)((0xFF << 24) | (Mathf.FloorToInt(color.r * 255) << 16) | (Mathf.FloorToInt(color.g * 255) << 8) | Mathf.FloorToInt(color.b * 255));
    }

    static public UInt64 pvp_unique_id(int char_id, int npc_id)
    {
        // npc_id fills the high 32 bits and char_id the low 32, e.g. char 5 and npc 2 give
        // 0x0000000200000005; the two getters below undo this.
        return ((UInt64)npc_id << 32) | (UInt64)char_id;
    }

    static public int pvp_get_char_id_from_unique_id(UInt64 unique_id)
    {
        return (int)(unique_id & 0xFFFFFFFF);
    }

    static public int pvp_get_npc_id_from_unique_id(UInt64 unique_id)
    {
        return (int)((unique_id >> 32) & 0xFFFFFFFF);
    }

}
