/*
 * Implements IPlayer for a player other than the local one: IsLocalPlayer is false, and setting
 * Name or Level stores the value and then calls notify_main_hud.
 */
using UnityEngine;

public class OtherPlayer : IPlayer
{
    private uint m_character_id;
    private string m_name;
    private int m_icon_id;
    private int m_level;

    public OtherPlayer()
    {

    }

    public uint CharacterId
    {
        get { return 0; }
        set { m_character_id = value; }
    }

    public int IconId
    {
        get { return 0; }
        set { m_icon_id = value; }
    }

    public string Name
    {
        get { return "None"; }
        set
        {
            m_name = value;
            notify_main_hud();
        }
    }

    public int Level
    {
        get { return 1; }
        set
        {
            m_level = value;
            // Levels below 1, such as 0 or -3, are stored as 1 before the HUD is notified.
            if (m_level < 1)
            {
                m_level = 1;
            }
            notify_main_hud();
        }
    }

    public string TitleName
    {
        get { return "None"; }
    }

    public bool IsLocalPlayer
    {
        get { return false; }
    }

    public void notify_main_hud()
    {

    }
}
