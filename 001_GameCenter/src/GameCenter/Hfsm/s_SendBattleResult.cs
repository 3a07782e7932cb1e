/*
 * Reports a finished round to the server and applies its verdict. OnEnter builds the summary from
 * the answers held in Questions, wraps it in a challenge message for the two challenge types, and
 * sends it with the matching callback. On success each callback writes what the reply carries into
 * LocalPlayer, Examiner, BattleSummary, QuestionBank or the challenge notice, then pushes
 * e_SendBattleResultSuccess. Any failure pushes e_SendBattleResultFail, after which
 * s_SendBattleResultFail offers e_ReSendBattleResult to try again.
 */
using HFSM;
using UnityEngine;

namespace GameCenter.Hfsm
{
    public class s_SendBattleResult : State<GameCenterAI>
    {
        private void OnSendBattleResultCallback(  bool bSuccess, object msg_obj, NetError error )
        {
            Debug.Log("----------- s_SendBattleResult - OnSendBattleResultCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
				bool bIsServerReject = false;
                NetMessage.sc_summary_response summary = (NetMessage.sc_summary_response)msg_obj;
				//#权威提示
				if(summary.score < 0)
				{
					bIsServerReject = true;
					Debug.LogError("s_SendBattleResult - OnSendBattleResultCallback: server reject battle result!!!");
				}

                //#遗留：进行经验计算和显示。红记录权威。。
				LocalPlayer.Instance.on_battle_summary_from_server( summary, bIsServerReject );
				Common.Singleton<Examiner>.Instance.on_battle_summary_from_server( summary );
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultFail );    
            }                    
        }

        private void OnSendExamResultCallback(	bool bSuccess, object msg_obj, NetError error )
        {
            Debug.Log("----------- s_SendBattleResult - OnSendExamResultCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                NetMessage.sc_exam_summary response = (NetMessage.sc_exam_summary)msg_obj;
				// A result of false sets IsServerAuthorizeFail to true; the log line below only
				// reports it, and the exam is still processed.
				Common.Singleton<BattleSummary>.Instance.IsServerAuthorizeFail = !response.result;
				if ( Common.Singleton<BattleSummary>.Instance.IsServerAuthorizeFail )
				{
					Debug.LogError("s_SendBattleResult - OnSendExamResultCallback: server reject exam result!!!");
				}
				// Any score above 0 counts as a win, which s_BattleEnd reads to fire Pass; 0 or
				// below leads to Defeat.
				Common.Singleton<BattleSummary>.Instance.Win = response.score > 0;
				LocalPlayer.Instance.on_exam_summary_from_server(response);
				Common.Singleton<Examiner>.Instance.on_exam_summary_from_server(response);
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultFail );    
            }                    
        }

        private void OnChallengeSummaryCallback( bool bSuccess, object msg_obj, NetError error ) 
        {
            Debug.Log("----------- s_SendBattleResult - OnChallengeSummaryCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                NetMessage.sc_challenge_challenger_summary response = (NetMessage.sc_challenge_challenger_summary)msg_obj;
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultFail );    
            }                                
        }

        /// <summary>
        /// The challenge is settled: result tells whether the player beat the challenger.
        /// </summary>
        private void OnAcceptChallengeSummaryCallback( bool bSuccess, object msg_obj, NetError error )
        {
            Debug.Log("----------- s_SendBattleResult - OnAcceptChallengeSummaryCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                NetMessage.sc_challenge_respondent_summary response = (NetMessage.sc_challenge_respondent_summary)msg_obj;
				int old_level = 0;
				int old_exp = 0;
				// The question bank takes the new level and experience for response.main_class;
				// old_level and old_exp start at 0 and are passed by ref.
				Common.Singleton<QuestionBank>.Instance.update_subclass_level_and_score(response.main_class, response.level, response.exp, ref old_level, ref old_exp);
				// Win is the server's result flag, not derived from the score as in the exam
				// callback; s_BattleEnd reads it to choose Victory or Defeat.
				Common.Singleton<BattleSummary>.Instance.Win = response.result;
				Common.Singleton<BattleSummary>.Instance.Score = response.score;
				LocalPlayer.Instance.GoldCoin = response.coin;
				LocalPlayer.Instance.Level = response.total_level;
				// Marked Done only after all values are stored, and before the success event.
				GameCenterAI.Instance.ChallengeNotice.State = BattleNoticeState.Done;
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_SendBattleResultFail );    
            }                                        
        }

        public override void OnEnter( GameCenterAI main )
        {
			switch ( GameCenterAI.Instance.ActionType )
			{
				case GameActionType.Normal:
					{
						// prepare_summary_message gathers main_class, subclass and answers from
						// Questions; the challenge cases copy those three fields.
						NetMessage.cs_summary request = Common.Singleton<Questions>.Instance.prepare_summary_message();
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_summary), request, OnSendBattleResultCallback );
					}
					break;

				case GameActionType.Exam:
					{
						// Exam uses its own summary builder and message id.
						NetMessage.cs_exam_summary request = Common.Singleton<Questions>.Instance.prepare_exam_summary();
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_exam_summary), request, OnSendExamResultCallback );
					}
					break;

				case GameActionType.Challenge:
					{
						// The challenge summaries carry the answers cs_summary does.
						NetMessage.cs_summary summary = Common.Singleton<Questions>.Instance.prepare_summary_message();
						NetMessage.cs_challenge_challenger_summary request = new NetMessage.cs_challenge_challenger_summary();
						request.main_class = summary.main_class;
						request.subclass = summary.subclass;
						// AddRange appends to the new request's own answers list, so the summary
						// message itself is never sent.
						request.answers.AddRange( summary.answers );
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_challenge_challenger_summary), request, OnChallengeSummaryCallback );
					}
					break;

				case GameActionType.AcceptChallenge:
					{
						NetMessage.cs_summary summary = Common.Singleton<Questions>.Instance.prepare_summary_message();
						NetMessage.cs_challenge_respondent_summary request = new NetMessage.cs_challenge_respondent_summary();
						// Differs from the challenger message only by the notice id.
						request.notice_id = GameCenterAI.Instance.ChallengeNotice.NoticeId;
						request.main_class = summary.main_class;
						request.subclass = summary.subclass;
						request.answers.AddRange( summary.answers );
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_challenge_respondent_summary), request, OnAcceptChallengeSummaryCallback );
					}
					break;
					
				// Replay sends nothing and pushes no event.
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
        }

        public override void OnRegisterEvents( GameCenterAI main )
        {
        }
    }
}
