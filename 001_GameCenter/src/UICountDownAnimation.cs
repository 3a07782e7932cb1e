/*
 * Declares a Unity component with empty Start and Update and two handlers taking a sender and
 * EventArgs.
 */
using UnityEngine;

public class UICountDownAnimation : MonoBehaviour {	
	void Start () {
	
	}
	
	void Update () {
		
	}
	
	public void open_count_down_animation_handler(object sender,System.EventArgs args)
	{
		
	}

	public void close_count_down_handler(object sender,System.EventArgs args)
	{
		
	}
}
