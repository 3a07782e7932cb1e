/*
 * Transition registered for e_BattleEnd that accepts every occurrence: the handler returns true
 * whatever sender or argument arrives.
 */
using System;
using HFSM;

namespace GameCenter.Hfsm
{
	public class t_BattleEnd : Transition<GameCenterAI>
	{       
	    public t_BattleEnd()
	    {
	    }	
        
        public override void OnRegisterEvents( GameCenterAI main )
        {
            Register( (int)eHFSMEvents.e_BattleEnd ,  new HfsmEventHandler(Event1Handler) );
        }

        public bool Event1Handler( object sender , EventArgs arg )
        {
				return true;
        }	
	}
}
