// Stand-in for NGUI 3's UIScrollView: holds its scroll bars; ResetPosition puts the view back at
// its start, which the bars show as 0.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;

	public void ResetPosition()
	{
		if (horizontalScrollBar != null)
			horizontalScrollBar.value = 0f;
		if (verticalScrollBar != null)
			verticalScrollBar.value = 0f;
	}
}
