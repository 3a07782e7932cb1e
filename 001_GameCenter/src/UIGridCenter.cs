using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A grid that lays its children out in cells, maxPerLine to a line, centred on its own origin:
/// each line is centred on x = 0 and the lines together on y = 0, so a short last line sits in
/// the middle. Children are taken in name order (the containers name them "Item00", "Item01"...),
/// so the order they were created in does not matter.
/// </summary>
public class UIGridCenter : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    // 每行最多几个，0表示只有一行
    public int maxPerLine = 0;
    public bool hideInactive = true;

    void Start()
    {
        Reposition();
    }

    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            if (hideInactive && !child.gameObject.activeSelf)
            {
                continue;
            }
            children.Add(child);
        }
        children.Sort(UIGrid.SortByName);

        int count = children.Count;
        if (0 == count)
        {
            return;
        }

        int per_line = (maxPerLine > 0) ? maxPerLine : count;
        int lines = (count + per_line - 1) / per_line;

        for (int i = 0; i < count; ++i)
        {
            int line = i / per_line;
            int column = i % per_line;
            // The last line may hold fewer cells; it is centred on its own count.
            int in_line = (line == lines - 1) ? count - line * per_line : per_line;

            float x = (column - (in_line - 1) * 0.5f) * cellWidth;
            float y = ((lines - 1) * 0.5f - line) * cellHeight;

            Transform child = children[i];
            child.localPosition = new Vector3(x, y, child.localPosition.z);
        }
    }
}
