/*
 * Shows the send-failure system message when a result upload fails. Its callback pushes
 * e_ReSendBattleResult so the upload can be attempted again.
 */
using HFSM;
using UnityEngine;
using Common;

namespace GameCenter.Hfsm
{
    public class s_SendBattleResultFail : State<GameCenterAI>
    {
        private void ui_OnFail()
        {
            // The only event this state pushes.
            GameCenterAI.Instance.PushEvent( eHFSMEvents.e_ReSendBattleResult);
        }

        public override void OnEnter( GameCenterAI main )
        {
			Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eEventPool.e_PopSystemInfo,new PopSystemInfoArgs(eSystemInformation.SendBattleResultFail,ui_OnFail));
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
