using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One sub category button; it starts a round only when the player has stamina left.
/// </summary>
public class UISecondClassItem : MonoBehaviour
{
    public UISprite sprite;
    public UILabel text_name;

    private int m_secondClass_id;
    private bool m_favorite;
    public int m_index;

    public void Init(QuestionSecondClass data ,bool faviorite , int index )
    {
        // An empty icon name keeps the sprite set in the prefab.
        if(data.icon_name() != string.Empty)
        {
         sprite.spriteName = data.icon_name();
         sprite.MakePixelPerfect();
        }
       
        text_name.text = data.name();
        m_secondClass_id = data.class_id();
        // For favourites, index points into LocalPlayer.Instance.FavoriteList and must match its
        // order.
        m_favorite = faviorite;
        m_index = index;
    }

    public void OnClick()
    {
        // Below one stamina point the player gets a notice and no ids change.
        if(LocalPlayer.Instance.TiLi < 1)
        {
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>((int)eUIEvents.e_Pop_System_Info, new PopSystemInfoArgs(eSystemInformation.NotEnoughTiLi, null));
            return ;
        }
        if( m_favorite )
        {
            // A favourite carries its own main category, so the main id is reset from the saved
            // entry.
            Common.Singleton<Questions>.Instance.FirstClassId = LocalPlayer.Instance.FavoriteList[m_index].first_class_id;
        }
        Common.Singleton<Questions>.Instance.SecondClassId = m_secondClass_id;
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eUIEvents.e_StartGame);       
    }
    public void Update()
    {
    }
}

public class UiSecondClassContainer : MonoBehaviour
{
    public List<UISecondClassItem> Items;

    /// <summary>
    /// Every slot is hidden first, so slots beyond data.Count stay hidden; data longer than Items
    /// throws.
    /// </summary>
    public void Init(List<QuestionSecondClass> data , bool favorite = false)
    {
        foreach(var item in Items)
        {
            item.gameObject.SetActive(false);
        }
        for(int i = 0;i < data.Count;i++)
        {
            Items[i].gameObject.gameObject.SetActive(true);
            Items[i].Init(data[i] , favorite , i);
        }
    }
}
