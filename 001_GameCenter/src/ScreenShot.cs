using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// The screenshots of the current round: UIQA2 takes them while questions are answered, UIShare
/// shows them afterwards and shares the chosen one to WeChat. reset clears them at the start and
/// the end of each round.
/// </summary>
public class ScreenShot : Singleton<ScreenShot>
{
    private List<ScreenData> m_screen_data_list = new List<ScreenData>();

    public ScreenShot()
    {

    }

    /// <summary>
    /// In the order taken; UIShare shows picture i on its item i.
    /// </summary>
    public List<ScreenData> ScreenDataList
    {
        get { return m_screen_data_list; }
    }

    /// <summary>
    /// Copies what is on screen now into a new texture and keeps it.
    /// </summary>
    public void take_screen_shot()
    {
        int width = Screen.width;
        int height = Screen.height;

        Texture2D texture = new Texture2D(width, height);
        texture.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        texture.Apply();

        ScreenData data = new ScreenData();
        data.texture = texture;
        m_screen_data_list.Add(data);

        Debug.Log("ScreenShot - take_screen_shot: " + m_screen_data_list.Count + " taken, " + width + "x" + height);
    }

    /// <summary>
    /// Shares screenshot index to WeChat: to the friends' timeline when timeline is true,
    /// otherwise to a chat. An index with no screenshot shares nothing.
    /// </summary>
    public void wx_share(int index, bool timeline)
    {
        if (index < 0 || index >= m_screen_data_list.Count)
        {
            Debug.LogError("ScreenShot - wx_share: no screenshot " + index + ", " + m_screen_data_list.Count + " taken");
            return;
        }

        WeChatShare.shareImage(m_screen_data_list[index].texture, timeline);
    }

    public void reset()
    {
        m_screen_data_list.Clear();
    }
}
