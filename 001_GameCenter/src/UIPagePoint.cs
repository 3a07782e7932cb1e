/*
 * Drives a row of page-indicator toggles from a fraction such as a scroll position. Init must run
 * first: it shows one toggle per page, hides every toggle for a single page, and shifts the row by
 * the page count. Until Init runs, change always selects the first toggle.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIPagePoint : MonoBehaviour
{
   public UIScrollView m_scroll;
   public List<UIToggle> toggles;
   public UIGrid m_grid;
   /// <summary>
   /// -1 means Init has not run yet.
   /// </summary>
   int m_page = -1;//总共有几页
   Vector3 m_orginal_position = new Vector3(0f,0f,0f);

    #region property

   public float Value
   {
     set
       {
           change(value);
       }
   } 
    #endregion

    #region UnityFuction

   void Awake()
   {
       // Kept so that Init offsets from this start position each time instead of adding up shifts.
       m_orginal_position = gameObject.transform.localPosition;
   }

   void Start()
   {

   }

    #endregion

   public void change(float value)
   {
       // One page means every toggle is hidden, so there is nothing to select.
       if (m_page == 1)
           return;

       if (m_page < 0)
       {
           toggles[0].value = true;
           return;
       }
       // With 4 pages, value 0.6 gives (int)2.4 = 2, the third toggle; value 1.0 gives 4, which is
       // not below m_page, so the last toggle is chosen instead.
       int _toggle_page = (int)(value*m_page);
       if (_toggle_page < m_page)
       {
           toggles[(int)(value * m_page)].value = true;
       }
       else
       {
           toggles[m_page-1].value = true;
       }

      
   }

    public void Init(int page)
    {
        foreach (UIToggle _t in toggles)
        {
            _t.gameObject.SetActive(false);
        }
        for (int i = 0; i < page; i++)
        {
            if (page != 1)
            {
                toggles[i].gameObject.SetActive(true);
            }
            else
            {
                toggles[i].gameObject.SetActive(false);
            }
        }
        m_grid.Reposition();
        gameObject.transform.localPosition = m_orginal_position;    
        // Moves left by half a cell width, truncated to int, for each page beyond the first; with
        // cellWidth 30 and 3 pages that is 15 * 2 = 30 units.
        gameObject.transform.localPosition = (int)(m_grid.cellWidth / 2)* (page-1)*Vector3.left + m_orginal_position;    
        m_page = page;
    }

    void Update() 
   {

   }


 
}
