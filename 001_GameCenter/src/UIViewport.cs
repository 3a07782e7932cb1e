/*
 * Each LateUpdate, projects the two anchor transforms through the source camera to screen points.
 * It then sets this camera's normalized viewport rect to the box between those points, and its
 * orthographic size to fullSize times the rect's height.
 */
using UnityEngine;

/// <summary>
/// This script fits its camera's viewport rect and orthographic size to the area between the two anchors.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 temp = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bot = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Example: on an 800x600 screen, anchors at screen points (100,500) and (300,200) give
			// x 0.125, y 0.333, width 0.25 and height 0.5; with fullSize 1, that makes an
			// orthographic size of 0.5.
			Rect rect = new Rect(
			    temp.x / Screen.width,
			    bot.y / Screen.height,
			    (bot.x - temp.x) / Screen.width,
			    (temp.y - bot.y) / Screen.height);

			float size = fullSize * rect.height;

			// The rect and size are assigned only when they differ from the current values.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
