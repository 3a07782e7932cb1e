/*
 * Transition registered for e_BattleFinish that accepts every occurrence: the handler returns true
 * whatever sender or argument arrives.
 */
using System;
using HFSM;

namespace GameCenter.Hfsm
{
	public class t_BattleFinish : Transition<GameCenterAI>
	{       
	    public t_BattleFinish()
	    {
	    }	
        
        public override void OnRegisterEvents( GameCenterAI main )
        {
            Register( (int)eHFSMEvents.e_BattleFinish ,  new HfsmEventHandler(Event1Handler) );
        }

        public bool Event1Handler( object sender , EventArgs arg )
        {
				return true;
        }	
	}
}
