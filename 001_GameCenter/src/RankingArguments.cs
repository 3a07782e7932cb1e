/*
 * Event arguments for ranking UI: ShowPlayerRankArgs carries the UIRankType to show, and
 * ShowPlayerInfoArgs carries a RankPlayerDetail behind a read-only property.
 */
using System;
using Common;
public class ShowPlayerRankArgs : EventArgs
{
    public UIRankType m_type;
    public ShowPlayerRankArgs(UIRankType type)
    {
        m_type = type;
    }
}
public class ShowPlayerInfoArgs : EventArgs
{
    RankPlayerDetail m_player_info;
    public ShowPlayerInfoArgs(RankPlayerDetail player_info)
    {
        m_player_info = player_info;
    }
    public RankPlayerDetail PlayerInfo
    {
        get
        {
            return m_player_info;
        }
    }
}
