/*
 * Event argument with one flag, is_open_in_main_menu, set once and read back through return_args.
 */
using System;

public class openModefiyPlayerMainMenuArgs : EventArgs
{
    private bool is_open_in_main_menu;
    public openModefiyPlayerMainMenuArgs(bool openArgs)
    {
        is_open_in_main_menu = openArgs;
    }

    public bool return_args()
    {
        return is_open_in_main_menu;
    }

}
