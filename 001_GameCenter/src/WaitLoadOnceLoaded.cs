/*
 * Pushes e_LoadLoadOnceDone on its first Update; the flag keeps later frames from pushing it
 * again.
 */
using UnityEngine;
using GameCenter.Hfsm;

public class WaitLoadOnceLoaded : MonoBehaviour {

    private bool m_bCheck = false;
	
	// Update is called once per frame
	void Update () {
        if (m_bCheck == false)
        {
            m_bCheck = true;
            GameCenterAI.Instance.PushEvent( eHFSMEvents.e_LoadLoadOnceDone );
        }
	}
}
