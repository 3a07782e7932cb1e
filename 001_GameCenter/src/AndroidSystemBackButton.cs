/*
 * Gives the Android back key, which Unity reports as KeyCode.Escape, to the most recently enabled
 * object whose component has active set. Each instance appends its GameObject to a static list
 * when enabled and removes it when disabled. Every frame, each instance checks Escape, but only
 * the one whose object is last in the list runs its onSystemBack delegates, and none do while
 * DisableInput is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class AndroidSystemBackButton : MonoBehaviour {

    public List<EventDelegate> onSystemBack = new List<EventDelegate>();
    static bool m_DisableInput = false;
    public static bool DisableInput { get { return m_DisableInput; } set { m_DisableInput = value; } }

    public bool active = true;

    static List<GameObject> go_list = new List<GameObject>();

    static void add_gameobject(GameObject go)
    {
        go_list.Add(go);
    }

    /// <summary>
    /// Removes only the first matching entry from the front, so an object listed twice stays listed
    /// once.
    /// </summary>
    static void remove_gameobject(GameObject go)
    {
        for (int i = 0; i < go_list.Count; i++)
        {
            if (go_list[i] == go)
            {
                go_list.RemoveAt(i);
                return;
            }
        }
    }

    public void OnEnable()
    {
        Debug.Log("AndroidSystemBackButton: add " + gameObject.name);
        // active is read on both enable and disable, so the add and the remove pair up only if it
        // is unchanged between them.
        if (active)
        {
            add_gameobject(gameObject);
        }
    }

    public void OnDisable()
    {
        Debug.Log("AndroidSystemBackButton: remove " + gameObject.name);
        if (active)
        {
            remove_gameobject(gameObject);
        }
    }

    void Update()
    {
        if (m_DisableInput)
        {
            return;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (go_list.Count > 0 && go_list[go_list.Count - 1] == gameObject)
            {
                EventDelegate.Execute(onSystemBack);
            }
        }
    }
}
