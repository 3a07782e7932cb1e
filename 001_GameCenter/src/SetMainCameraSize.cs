/*
 * Matches SetCameraSize except for Res1136, where size 288.45 gives a view 576.9 units tall and,
 * at aspect 1136/640, about 1024 units wide.
 */
using UnityEngine;

public class SetMainCameraSize : MonoBehaviour {

	private void Awake()
	{	
		Debug.Log( "gameObject.camera.aspect before = " + gameObject.camera.aspect );
		if( GameCenterAI.Instance.Resolution == GameResolution.Res1136 )
		{
			gameObject.camera.orthographicSize = 288.45f;
			gameObject.camera.aspect = 1136.0f / 640.0f;
		}
		else if( GameCenterAI.Instance.Resolution == GameResolution.Res1024 )
		{
			gameObject.camera.orthographicSize = 384.0f;
			gameObject.camera.aspect = 1024.0f / 768.0f;
		}
		else
		{
			gameObject.camera.orthographicSize = 320.0f;
            gameObject.camera.aspect = 960.0f / 640.0f;
		}
		Debug.Log( "gameObject.camera.aspect after = " + gameObject.camera.aspect  );
	}
}
