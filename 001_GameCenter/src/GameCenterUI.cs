using System;
using Common;
using UnityEngine;

/// <summary>
/// Remembers which lobby screen the player was on (screens report it through SetState) and shows
/// it again when the lobby state is entered: at first the main menu, after a battle the screen the
/// battle was started from.
/// </summary>
public class GameCenterUI : Singleton<GameCenterUI>
{
    private eGamecenterState m_cur_state = eGamecenterState.MainMenu;

    public GameCenterUI()
    {

    }

    public void SetState(eGamecenterState state)
    {
        m_cur_state = state;
    }

    /// <summary>
    /// Fires the events that bring the remembered screen back, with the menu tool bar under it.
    /// </summary>
    public void ReturnCurState()
    {
        Debug.Log("GameCenterUI - ReturnCurState: " + m_cur_state);

        switch (m_cur_state)
        {
            case eGamecenterState.MainMenu:
                UIEventMgr.Instance.EventPool.Fire((int)UIEvents.ShowMainMenu);
                UIEventMgr.Instance.EventPool.Fire((int)UIEvents.ShowMainMenuTool);
                break;

            case eGamecenterState.ChooseFirstClass:
                UIEventMgr.Instance.EventPool.Fire((int)UIEvents.ShowMainMenuTool);
                UIEventMgr.Instance.EventPool.Fire((int)UIEvents.ShowFirstClass);
                break;

            case eGamecenterState.ChooseSecondClass:
                // The menu tool bar and the category screen both come back on ReturnSecondClass.
                UIEventMgr.Instance.EventPool.Fire((int)UIEvents.ReturnSecondClass);
                break;

            case eGamecenterState.ChooseExam:
                // The exam screen and the tool bar both come back on ReturnChooseExam.
                UIEventMgr.Instance.EventPool.Fire((int)UIEvents.ReturnChooseExam);
                break;

            default:
                break;
        }
    }
}
