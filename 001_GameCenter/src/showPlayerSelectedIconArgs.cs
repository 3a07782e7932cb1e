/*
 * Event argument carrying an icon id in a public field, so it can be read or changed directly as
 * well as through the getter.
 */
using System;

public class showPlayerSelectedIconArgs : EventArgs
{
    public int player_icon_id;

    public showPlayerSelectedIconArgs(int id)
    {
        player_icon_id = id;
    }
    public int return_player_selected_icon_id()
    {
        return player_icon_id;
    }
}
