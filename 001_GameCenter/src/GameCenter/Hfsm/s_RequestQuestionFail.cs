/*
 * Handles a failed question request by asking the player whether to retry. OK pushes
 * e_BattleBegin, Cancel pushes e_ReturnToGameCenter, and the prompt is closed whenever the state
 * is left.
 */
using HFSM;
using UnityEngine;
using Common;

namespace GameCenter.Hfsm
{
    public class s_RequestQuestionFail : State<GameCenterAI>
    {
		private void OnOKButtonDelegate()
		{
			GameCenterAI.Instance.PushEvent( eHFSMEvents.e_BattleBegin );
		}
		private void OnCancelButtonDelegate()
		{
			GameCenterAI.Instance.PushEvent( eHFSMEvents.e_ReturnToGameCenter );
		}
        public override void OnEnter( GameCenterAI main )
        {
            Debug.LogError("download question data failed!");
			// The rounds show the retry prompt; an abandon refused goes back to the lobby. Replay
			// shows nothing and pushes no event here.
			switch ( GameCenterAI.Instance.ActionType )
			{
				case GameActionType.Normal: case GameActionType.Exam:
				case GameActionType.Challenge: case GameActionType.AcceptChallenge:
					{
						// The prompt text asks whether the server should set the questions again
						// after failing to.
						Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eEventPool.e_PopAcceptInfo,new PopAcceptInfoArgs(OnOKButtonDelegate,OnCancelButtonDelegate,"服务器出题失败，是否重新出题？"));
					}
					break;
					
				case GameActionType.Abandon:
					{
						GameCenterAI.Instance.PushEvent( eHFSMEvents.e_ReturnToGameCenter );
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
			// Fired on every exit, including the Abandon path that never opened the prompt.
			Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eEventPool.e_ClosePopAcceptInfo);
        }

        public override void OnRegisterEvents( GameCenterAI main )
        {
        }
    }
}
