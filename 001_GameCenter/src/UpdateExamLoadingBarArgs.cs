/*
 * Event arguments holding a float and a string for an exam loading bar. Both are set in the
 * constructor and read only through the two getter methods.
 */
using System;

public class UpdateExamLoadingBarArgs : EventArgs
{
    private float m_game_loading_bar_float;
    private string m_game_loading_bar_string;


    public UpdateExamLoadingBarArgs(float loading_bar_args, string loading_bar_string)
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
