// Stand-in for NGUI 3's UIGrid with the members the game added to it (AddItem, deleteItem,
// get_child_object_list, get_current_ui_grid_child_count): lays its children out in fixed cells,
// left to right in child order, wrapping after maxPerLine (0 keeps one line).
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine = 0;
	public bool hideInactive = true;

	void Start()
	{
		Reposition();
	}

	public static int SortByName(Transform a, Transform b)
	{
		return string.CompareOrdinal(a.name, b.name);
	}

	/// <summary>
	/// Puts every shown child in its cell, in child order: column n at x = n * cellWidth, line m
	/// at y = -m * cellHeight.
	/// </summary>
	public void Reposition()
	{
		int x = 0;
		int y = 0;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			if (hideInactive && !child.gameObject.activeSelf)
				continue;

			child.localPosition = new Vector3(cellWidth * x, -cellHeight * y, child.localPosition.z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}

	/// <summary>
	/// Adds a shown copy of the prefab as the grid's last child and lays the grid out again.
	/// </summary>
	public GameObject AddItem(GameObject prefab)
	{
		GameObject item = (GameObject)Object.Instantiate(prefab);
		item.transform.parent = transform;
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = Vector3.one;
		item.SetActive(true);
		Reposition();
		return item;
	}

	/// <summary>
	/// Removes and destroys the child at the index and lays the grid out again.
	/// </summary>
	public void deleteItem(int index)
	{
		Transform child = transform.GetChild(index);
		child.parent = null;
		Destroy(child.gameObject);
		Reposition();
	}

	/// <summary>
	/// A new list of the grid's child objects (shown or not), in child order, as they are now.
	/// </summary>
	public List<GameObject> get_child_object_list()
	{
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < transform.childCount; ++i)
			list.Add(transform.GetChild(i).gameObject);
		return list;
	}

	public int get_current_ui_grid_child_count()
	{
		return transform.childCount;
	}
}
