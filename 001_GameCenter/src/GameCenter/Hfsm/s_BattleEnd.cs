/*
 * Ends a round by releasing the loaded questions and picking the result screen from the action
 * type and BattleSummary.Win. The exam and accepted-challenge result callbacks in
 * s_SendBattleResult set that flag beforehand. Exam fires Pass for a win where the normal and
 * accepted-challenge rounds fire Victory, and all three fire Defeat for a loss. Leaving the state
 * resets the screenshot helper.
 */
using HFSM;
using UnityEngine;

namespace GameCenter.Hfsm
{
    /// <summary>
    /// Frees the question resources, then shows a result screen for the normal, accepted challenge
    /// and exam modes; a challenge sent goes back to the lobby.
    /// </summary>
    public class s_BattleEnd : State<GameCenterAI>
    {
        public override void OnEnter( GameCenterAI main )
        {
            //# 释放资源
            Common.Singleton<Questions>.Instance.ReleaseAll();

			switch ( GameCenterAI.Instance.ActionType )
			{
				case GameActionType.Normal: case GameActionType.AcceptChallenge:
					{
						// 胜利或失败界面
                        if (Common.Singleton<BattleSummary>.Instance.Win)
                        {
                            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(EventPoolEnum.Victory));
                        }
                        else
                        {
                            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(EventPoolEnum.Defeat));
                        }
					}
					break;

				case GameActionType.Challenge:
					{
						// The challenger's outcome comes later, with the result notice.
						GameCenterAI.Instance.PushEvent( eHFSMEvents.e_ReturnToGameCenter );
					}
					break;

				case GameActionType.Exam:
					{
                        if ( Common.Singleton<BattleSummary>.Instance.Win )
                        {
                            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(EventPoolEnum.Pass));
                        }
                        else
                        {
                            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(EventPoolEnum.Defeat));
                        }
					}
					break;

				// Abandon and Replay fire no screen and push no event from here.
				case GameActionType.Abandon:
					{
					}
					break;
					
				case GameActionType.Replay:
					break;

				default: break;
			}
        }

        public override void OnExecute( GameCenterAI main )
        {
        
        }


        public override void OnExit( GameCenterAI main )
        {
            // Reset here as well as when the countdown state is entered, so the helper is cleared
            // at both ends of a round.
            ScreenShot.Instance.reset();
        }

        public override void OnRegisterEvents( GameCenterAI main )
        {
        }
    }
}
