/*
 * Transition registered for e_DownloadQuestionDataSuccess. Its handler returns true for any sender
 * and argument, so no condition is checked.
 */
using System;
using HFSM;

namespace GameCenter.Hfsm
{
	public class t_DownloadQuestionDataSuccess : Transition<GameCenterAI>
	{       
	    public t_DownloadQuestionDataSuccess()
	    {
	    }	
        
        public override void OnRegisterEvents( GameCenterAI main )
        {
            Register( (int)eHFSMEvents.e_DownloadQuestionDataSuccess ,  new HfsmEventHandler(Event1Handler) );
        }

        public bool Event1Handler( object sender , EventArgs arg )
        {
				return true;
        }	
	}
}
