/*
 * Transition registered for e_SendBattleResultFail. Its handler returns true for any sender and
 * argument, so no condition is checked.
 */
using System;
using HFSM;

namespace GameCenter.Hfsm
{
	public class t_SendBattleResultFail : Transition<GameCenterAI>
	{       
	    public t_SendBattleResultFail()
	    {
	    }	
        
        public override void OnRegisterEvents( GameCenterAI main )
        {
            Register( (int)eHFSMEvents.e_SendBattleResultFail ,  new HfsmEventHandler(Event1Handler) );
        }

        public bool Event1Handler( object sender , EventArgs arg )
        {
				return true;
        }	
	}
}
