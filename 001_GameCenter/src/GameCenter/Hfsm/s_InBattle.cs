using HFSM;
using UnityEngine;

namespace GameCenter.Hfsm
{
    /// <summary>
    /// Starts the quiz through a singleton and not a MonoBehaviour, so scene unloads cannot destroy
    /// the running game.
    /// </summary>
    public class s_InBattle : State<GameCenterAI>
    {
        public override void OnEnter( GameCenterAI main )
        {
			Common.Singleton<QAControler>.Instance.start_qestion_game();

			//# manually put start_qestion_game() into a monobehaviour memeber function is discarded,
			//# because MonoBehaviour members' life span can not exceed its scene's life span -- mono members may
			//# be destroyed unexpectedly by unity's main thread.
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
