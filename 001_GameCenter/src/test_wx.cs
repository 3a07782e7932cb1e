using UnityEngine;

/// <summary>
/// Empty component. Attaching it adds no behavior.
/// </summary>
public class test_wx : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	    
	}
}
