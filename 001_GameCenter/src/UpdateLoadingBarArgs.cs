/*
 * Event arguments for a general loading bar, matching the exam and game variants. They hold a
 * float and a string that the two getter methods return unchanged.
 */
using UnityEngine;
using System;
public class UpdateLoadingBarArgs : System.EventArgs
{
    private float m_loading_bar_float;
    private string m_loading_bar_string;


    public UpdateLoadingBarArgs(float loading_bar_args,string loading_bar_string)
    {
        m_loading_bar_float = loading_bar_args;
        m_loading_bar_string = loading_bar_string;
    }

    public float get_loading_bar_args()
    {
        return m_loading_bar_float;
    }

    public string get_loading_bar_string()
    {
        return m_loading_bar_string;
    }

}
