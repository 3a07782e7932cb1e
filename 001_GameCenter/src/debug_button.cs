/*
 * MonoBehaviour whose Start method is empty, so attaching it has no effect.
 */
using Net;
using UnityEngine;

public class debug_button : MonoBehaviour
{
	void Start()
	{}
}
