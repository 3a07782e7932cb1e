/*
 * Holds a notification's time and text, and a component kept as a persistent singleton. Awake
 * publishes the instance, keeps it across scene loads and calls Clear, and on_pause calls Clear
 * again whenever it is told the app resumed (pause false).
 */
using UnityEngine;

public class IOSNotificationData
{
    public System.DateTime date_time;
    public string description;
    public IOSNotificationData(System.DateTime _date_time, string _description)
    {
        date_time = _date_time;
        description = _description;
    }
}


public class IOSLocalNotification : MonoBehaviour
{
    private static IOSLocalNotification m_instance = null;

    public static IOSLocalNotification Instance { get { return m_instance; } }

    public string      m_alterBody;
    public string      m_alterAction = string.Empty;

    void Awake()
    {
        // A later Awake replaces the static instance.
        m_instance = this;
        DontDestroyOnLoad(this.gameObject);

        Clear();
        Debug.Log("IOSLocalNotification");
    }

    public bool Add(string alterAction, string alterBody, System.DateTime fireDate)
    {

        return true;
    }

    public void Clear()
    {

    }

    public void on_pause(bool pause)
    {
        if(pause)
        {
        }else{
            Clear();
        }
    }
}
