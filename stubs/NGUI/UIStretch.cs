// Stand-in for NGUI 3's UIStretch: keeps the size its widget is stretched from; lays nothing out.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
	public Vector2 initialSize = Vector2.one;
}
