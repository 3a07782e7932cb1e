using UnityEngine;

public class fight_begin_animation : MonoBehaviour {

	void Awake ()
	{

	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
