/*
 * Fills a fixed set of city buttons and labels from a city list: the first entries get the city
 * names and ids, and the buttons after the list's end are hidden.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 市级城市脚本
/// </summary>
public class cityItem : MonoBehaviour
{
    public List<UILabel> m_lable_list;
    public List<province_btn> m_btn_list;
	
    /// <summary>
    /// Precondition: current_city_list is no longer than m_btn_list or m_lable_list, or the fill
    /// loop indexes past them.
    /// </summary>
    public void show_inormation_about_city(List<subClass> current_city_list)
    {
        // Every button is shown first, so buttons hidden for a shorter earlier list come back.
        for (int i = 0; i < m_btn_list.Count; i++)
        {
            m_btn_list[i].gameObject.SetActive(true);
        }

        for (int i = 0; i < current_city_list.Count; i++)
        {
            m_lable_list[i].text = current_city_list[i].get_class_name();
            // Each button is tagged as a city, so a click commits the province and city in
            // province_btn.
            m_btn_list[i].setID(current_city_list[i].get_sub_class_id(), buttonType.City);
        }

        // For example, 8 buttons and 5 cities leave buttons 5 to 7 hidden.
        if (m_btn_list.Count > current_city_list.Count)
        {
            for (int i = current_city_list.Count; i < m_btn_list.Count; i++)
            {
                m_btn_list[i].gameObject.SetActive(false);
            }
        }

    }
	
}
