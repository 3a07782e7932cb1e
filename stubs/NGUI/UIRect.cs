// Stand-in for NGUI 3's UIRect: the base of widgets and panels, carrying their alpha.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}
