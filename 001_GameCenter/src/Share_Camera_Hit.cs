/*
 * On each left click, casts a ray from this object's camera. If the ray hits a share item clone
 * sitting in the front slot (0,0,-100), it shows that item's first child, records the item's index
 * in ShareItemManager for sharing and briefly enlarges the item.
 */
using UnityEngine;
using System.Collections;

public class Share_Camera_Hit : MonoBehaviour {
	 private GameObject m_ray_cast_object;
	 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			hit = new RaycastHit();
			Ray ray =  this.gameObject.transform.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider != null)
				{
					if(hit.collider.name == "Share_Item(Clone)" && hit.collider.gameObject.transform.localPosition == new Vector3(0, 0, -100))
					{
						m_ray_cast_object = hit.collider.gameObject;
						
						// the child item is the item which is black prev
						m_ray_cast_object.gameObject.transform.GetChild(0).gameObject.SetActive(true);
						//share current number
						Common.Singleton<ShareItemManager>.Instance.M_Share_Item_Index = hit.collider.gameObject.transform.GetComponent<ShareItem>().return_share_item_index();
						StartCoroutine(ray_cast_object_animation());
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Makes the hit item one unit wider and deeper than the UIShare scale for 0.4 s, then restores
	/// it; with x_scale 20 the width goes to 21 and back to 20.
	/// </summary>
	public IEnumerator ray_cast_object_animation()
	{
		m_ray_cast_object.gameObject.transform.localScale = new Vector3(UIShare.instance.x_scale + 1, 1.0f, UIShare.instance.z_scale + 1);
		yield return new WaitForSeconds(0.4f);
		m_ray_cast_object.gameObject.transform.localScale = new Vector3(UIShare.instance.x_scale, 1.0f, UIShare.instance.z_scale);
	}
}
