/*
 * Transition registered for e_BattleCountDownFinish. Its handler returns true for any sender and
 * argument, so no condition is checked.
 */
using System;
using HFSM;

namespace GameCenter.Hfsm
{
	public class t_BattleCountDownFinish : Transition<GameCenterAI>
	{       
	    public t_BattleCountDownFinish()
	    {
	    }	
        
        public override void OnRegisterEvents( GameCenterAI main )
        {
            Register( (int)eHFSMEvents.e_BattleCountDownFinish ,  new HfsmEventHandler(Event1Handler) );
        }

        public bool Event1Handler( object sender , EventArgs arg )
        {
				return true;
        }	
	}
}
