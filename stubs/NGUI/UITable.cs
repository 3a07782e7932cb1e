// Stand-in for NGUI 3's UITable with the members the game uses of it (m_started, a public Start):
// lays its children out by name order in rows of `columns` (0 keeps one row); each child takes the
// size of the largest widget under it.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public int columns = 0;
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;

	/// <summary>
	/// Lays the table out on its next LateUpdate.
	/// </summary>
	public bool repositionNow = false;

	/// <summary>
	/// True once Start has run.
	/// </summary>
	public bool m_started = false;

	/// <summary>
	/// The children the table lays out (hidden ones too unless hideInactive), sorted by name.
	/// </summary>
	public List<Transform> children
	{
		get
		{
			List<Transform> list = new List<Transform>();
			for (int i = 0; i < transform.childCount; ++i)
			{
				Transform child = transform.GetChild(i);
				if (hideInactive && !child.gameObject.activeSelf)
					continue;
				list.Add(child);
			}
			list.Sort(UIGrid.SortByName);
			return list;
		}
	}

	public void Start()
	{
		m_started = true;
		Reposition();
	}

	void LateUpdate()
	{
		if (repositionNow)
			Reposition();
	}

	public void Reposition()
	{
		repositionNow = false;

		float x = 0f;
		float y = 0f;
		float rowHeight = 0f;
		int column = 0;
		foreach (Transform child in children)
		{
			float width = 0f;
			float height = 0f;
			foreach (UIWidget widget in child.GetComponentsInChildren<UIWidget>())
			{
				width = Mathf.Max(width, widget.width);
				height = Mathf.Max(height, widget.height);
			}

			child.localPosition = new Vector3(x, -y, child.localPosition.z);
			x += width + padding.x;
			rowHeight = Mathf.Max(rowHeight, height);

			if (columns > 0 && ++column >= columns)
			{
				column = 0;
				x = 0f;
				y += rowHeight + padding.y;
				rowHeight = 0f;
			}
		}
	}
}
