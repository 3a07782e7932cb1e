/*
 * On its first Update only, runs MMarket.mm_init and then pushes e_LoadFirstSceneDone to the state
 * machine.
 */
using UnityEngine;
using GameCenter.Hfsm;

public class WaitFirstSceneLoaded : MonoBehaviour {

    private bool m_bCheck = false;
	
	// Update is called once per frame
	void Update () {
        if (m_bCheck == false)
        {
            m_bCheck = true;
            MMarket.mm_init();
            GameCenterAI.Instance.PushEvent( eHFSMEvents.e_LoadFirstSceneDone );
        }
	}
}
