/*
 * Moves this object right along its local axis by a fixed step every frame while its local x lies
 * between -155 and 155, and puts it back at -155 once x passes 155, so it loops across that span.
 * If x is below -155, neither branch runs and it stays put.
 */
using UnityEngine;

public class exam_loading_bar_item_controller: MonoBehaviour 
{
	private const float m_forward_x_arrage = 155f;
	private const float m_back_x_arrage = -155f;

	void Awake () 
	{
		
	}

	void OnDestroy()
	{
		
	}

	void Update () 
	{
		if (this.gameObject.transform.localPosition.x <= m_forward_x_arrage && this.gameObject.transform.localPosition.x >= m_back_x_arrage)
		{
			// The step is per frame and does not use frame time, so a higher frame rate moves it
			// faster.
			this.gameObject.transform.Translate(Vector3.right * 0.008f,Space.Self);
		}
		else if (this.gameObject.transform.localPosition.x > m_forward_x_arrage)
		{
			this.gameObject.transform.localPosition = new Vector3 (m_back_x_arrage, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
		}
	}
}
