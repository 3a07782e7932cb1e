/*
 * Event argument carrying a single text string, set once and exposed read-only.
 */
using System;

public class Refresh_TiLi_CutDown_Args : EventArgs
{
    string text;
    public Refresh_TiLi_CutDown_Args(string text)
    {
        this.text = text;
    }
    public string Text
    {
        get
        {
            return text;
        }
    }
}
