/*
 * Declares the connection states of the game center, with None as zero.
 */
using UnityEngine;

public enum GameCenterNetState
{
    None = 0,
    DataError,
    OffLine,
    DownloadDataAgain,
    Normal,
    Login,
    WaitLogin,
}
