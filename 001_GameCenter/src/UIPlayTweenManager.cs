/*
 * Keeps one static list of UITweener objects shared by all code; Add ignores duplicates and Remove
 * ignores tweeners not in the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPlayTweenManager : MonoBehaviour
{
    public static List<UITweener> TweenList = new List<UITweener>();

    public static void Add(UITweener tweener)
    {
        if (TweenList.Contains(tweener)) return;

        TweenList.Add(tweener);
    }

    public static void Remove(UITweener tweener)
    {
        if (TweenList.Contains(tweener))
        {
            TweenList.Remove(tweener);
        }
    }
}
