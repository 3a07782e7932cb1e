/*
 * Base for UI components that makes event wiring depend on a component check. Awake subscribes
 * only when CheckComponent passes. Start runs InitUIComponent at most once, and only if
 * subscribed. OnDestroy unsubscribes only if Awake subscribed.
 */
using UnityEngine;

public abstract class UIBase : MonoBehaviour {
    private bool registered = false;
    protected bool started = false;
    public abstract bool CheckComponent();
    public abstract void InitUIComponent();
    public abstract void SubscribeEvents();
    public abstract void UnsubscribeEvents();

    public void Awake()
    {
        if(CheckComponent())
        {
            SubscribeEvents();
            registered = true;
        }
        else
        {
            Debug.LogError("find component in gameObject : " + gameObject.name + " class : "
                + name + " not relatived to");
        }
    }
    public void Start()
    {
        // This flag stops a second direct call to Start from initializing again.
        if (started)
            return;

        if (registered)
            InitUIComponent();

        started = true;
    }
    public void OnDestroy()
    {   
        if(registered)
            UnsubscribeEvents();
    }
}
