/*
 * Asks the server for a round's questions in the form the action type needs and turns each reply
 * into a state event. OnEnter builds one request per type and sends it through SendModule with the
 * matching callback. On success each callback stores the questions in Questions, plus, for normal
 * and exam rounds, the vigour value and its refresh timer, then pushes e_RequestQuestionSuccess.
 * Any failure pushes e_RequestQuestionFail, a failed abandon included. The category ids, exam id,
 * opponent id and challenge notice read here must be set on Questions and GameCenterAI before the
 * state is entered.
 */
using HFSM;
using UnityEngine;

namespace GameCenter.Hfsm
{
    public class s_RequestQuestions : State<GameCenterAI>
    {
        private void OnRequestQuestionCallback(  bool bSuccess, object msg_obj, NetError error )
        {
            Debug.Log("----------- s_RequestQuestions - OnRequestQuestionCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                // The explicit cast from object throws InvalidCastException if SendModule hands
                // back any other type than this response.
                NetMessage.sc_start_answer_response response = (NetMessage.sc_start_answer_response)msg_obj;

                //#区别1：传递的服务器数据的差别：1、题目。 2、道具。 3、体力刷新时间 
				Common.Singleton<Questions>.Instance.init_from_server( response.questions ); 
				// Only this callback loads buffs into ShopMgr.
				Common.Singleton<ShopMgr>.Instance.read_buff_list_from_server( response.bufs );	
				LocalPlayer.Instance.TiLi = response.vigour;	//#体力此时才真正有效 TiLian
				// The refresh timer restarts from response.time, and the UpdateTiLian event that
				// follows lets views show the new vigour.
				goTiLiRefresh.Instance.start( response.time );
				Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(EventPoolEnum.UpdateTiLian));
                // Pushed last, so questions, buffs and vigour are already stored when the success
                // event is handled.
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionFail );    
            }
        }

        private void OnExamCallback(  bool bSuccess, object msg_obj, NetError error )
        {
            Debug.Log("----------- s_RequestQuestions - OnExamCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                NetMessage.sc_exam_response response = (NetMessage.sc_exam_response)msg_obj;

				// Same steps as the normal callback, without the buff list.
				Common.Singleton<Questions>.Instance.init_from_server( response.questions );
				LocalPlayer.Instance.TiLi = response.vigour;
				goTiLiRefresh.Instance.start( response.time );
				Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(EventPoolEnum.UpdateTiLian));
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionFail );    
            }
        }

        private void OnChallengeCallback( bool bSuccess, object msg_obj, NetError error ) 
        {
            Debug.Log("----------- s_RequestQuestions - OnChallengeCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                NetMessage.sc_challenge_response response = (NetMessage.sc_challenge_response)msg_obj;
				// Challenge replies set only the questions; vigour and its timer are left as they
				// were.
				Common.Singleton<Questions>.Instance.init_from_server( response.questions );
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionFail );    
            }                    
        }

        private void OnAcceptChallengeCallback( bool bSuccess, object msg_obj, NetError error ) 
        {
            Debug.Log("----------- s_RequestQuestions - OnAcceptChallengeCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                NetMessage.sc_accept_challenge_response response = (NetMessage.sc_accept_challenge_response)msg_obj;
				Common.Singleton<Questions>.Instance.init_from_server( response.questions );
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionSuccess );
            }
            else
            {
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionFail );    
            }                    
        }

        /// <summary>
        /// An abandoned challenge has no round: the notice is closed and the lobby comes back.
        /// </summary>
        private void OnAbandonChallengeCallback( bool bSuccess, object msg_obj, NetError error ) 
        {
            Debug.Log("----------- s_RequestQuestions - OnAbandonChallengeCallback: result = " + bSuccess + ", error = " + error);
            if ( bSuccess )
            {
                GameCenterAI.Instance.ChallengeNotice.State = BattleNoticeState.Abandon;
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_ReturnToGameCenter );
            }
            else
            {
                // A failed abandon reuses the request-failure event; s_RequestQuestionFail answers
                // the Abandon type by pushing e_ReturnToGameCenter without a prompt.
                GameCenterAI.Instance.PushEvent( eHFSMEvents.e_RequestQuestionFail );    
            }                    
        }

		public override void OnEnter( GameCenterAI main )
		{
			// ActionType picks both the message and the callback, and each handled case sends
			// exactly one request.
			switch ( GameCenterAI.Instance.ActionType )
			{
				case GameActionType.Normal:
					{
						NetMessage.cs_start_answer_request request = new NetMessage.cs_start_answer_request();
						request.main_class = Common.Singleton<Questions>.Instance.FirstClassId;
						request.subclass = Common.Singleton<Questions>.Instance.SecondClassId;
						request.type = NetMessage.cs_start_answer_request.answer_type.test;
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_start_answer_request), request, OnRequestQuestionCallback );
					}
					break;

				case GameActionType.Exam:
					{
						NetMessage.cs_exam_request request = new NetMessage.cs_exam_request();
						// The exam is chosen by Questions.ExamLevelId alone, with no category ids.
						request.exam_id = Common.Singleton<Questions>.Instance.ExamLevelId;
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_exam_request), request, OnExamCallback );
					}
					break;

				case GameActionType.Challenge:
					{
						NetMessage.cs_challenge_request request = new NetMessage.cs_challenge_request();
						request.main_class = Common.Singleton<Questions>.Instance.FirstClassId;
						request.subcalss = Common.Singleton<Questions>.Instance.SecondClassId;
						// The opponent comes from GameCenterAI.ChallengePlayerId, which must be
						// set before this state is entered.
						request.battle_chac_id = GameCenterAI.Instance.ChallengePlayerId;
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_challenge_request), request, OnChallengeCallback );
					}
					break;

				case GameActionType.AcceptChallenge:
					{
						NetMessage.cs_accept_challenge_request request = new NetMessage.cs_accept_challenge_request();
						// Accept and abandon both identify the challenge only by the notice id in
						// GameCenterAI.ChallengeNotice.
						request.notice_id = GameCenterAI.Instance.ChallengeNotice.NoticeId;
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_accept_challenge_request), request, OnAcceptChallengeCallback );
					}
					break;
					
				case GameActionType.Abandon:
					{
						NetMessage.cs_abandon_challenge_request request = new NetMessage.cs_abandon_challenge_request();
						request.notice_id = GameCenterAI.Instance.ChallengeNotice.NoticeId;
						SendModule.Instance.start( (int)(MSG_ID.ID_cs_abandon_challenge_request), request, OnAbandonChallengeCallback );
					}
					break;
					
				// Replay sends no request, so no callback runs and no event is pushed from this
				// state.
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
