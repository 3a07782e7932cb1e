/*
 * Event argument with one flag, is_loading_bar_required, fixed at construction and returned by
 * get_open_count_down_args.
 */
using System;


public class openCountDownArgs : EventArgs
{
    private bool is_loading_bar_required;

    public openCountDownArgs(bool is_required)
    {
        is_loading_bar_required = is_required;
    }

    public bool get_open_count_down_args()
    {
        return is_loading_bar_required;
    }
}
