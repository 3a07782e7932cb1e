/*
 * Event arguments for a game loading bar, in the same shape as the exam version. A float and a
 * string are fixed at construction and returned by get_loading_bar_args and
 * get_loading_bar_string.
 */
using UnityEngine;
using System;
public class UpdateGameLoadingBarArgs: System.EventArgs
{
    private float m_game_loading_bar_float;
    private string m_game_loading_bar_string;


    public UpdateGameLoadingBarArgs(float loading_bar_args, string loading_bar_string)
    {
        m_game_loading_bar_float = loading_bar_args;
        m_game_loading_bar_string = loading_bar_string;
    }

    public float get_loading_bar_args()
    {
        return m_game_loading_bar_float;
    }

    public string get_loading_bar_string()
    {
        return m_game_loading_bar_string;
    }

}
