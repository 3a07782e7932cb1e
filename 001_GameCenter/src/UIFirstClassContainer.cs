/*
 * Builds a column of first-class item widgets under this object from a list of QuestionFirstClass,
 * optionally with a favourite item ahead of them, and later refreshes those widgets in place. Each
 * Init overload clones the prefabs, parents the clones here, resets their scale and fills them
 * from the matching list entry. Refresh relies on the order in which Init added items to
 * firstClassItems, because it pairs widgets and list entries by position.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIFirstClassContainer : MonoBehaviour
{ 
     public UIFirstClassItem firstClassItem;
     public UIFavoriteItem favoriteItemPrefab;
     public UIFavoriteItem favoriteItem;

     /// <summary>
     /// This list is only appended to, so a second Init call adds a new set of widgets after the
     /// earlier ones.
     /// </summary>
     public List<UIFirstClassItem> firstClassItems = new List<UIFirstClassItem>();

     public void Init(List<QuestionFirstClass> first_class_list)
    {
        for(int i = 0 ; i < first_class_list.Count ; i++)
        {
              UIFirstClassItem item = Instantiate(firstClassItem) as UIFirstClassItem;
              // The index is padded to two digits, so i = 3 gives "Item03" and i = 12 gives
              // "Item12".
              item.name = "Item" + (i < 10 ? "0" + i.ToString() : i.ToString());
              item.transform.parent = this.gameObject.transform;
              // Assigning a parent keeps the world scale, so the local scale is set back to 1 to
              // take on the container's scale.
              item.transform.localScale = new Vector3(1f, 1f, 1f);
              item.Init(first_class_list[i]);
              firstClassItems.Add(item);
        }
        // GetComponent needs a UIGridCenter on this same object; without one this call throws.
        this.gameObject.GetComponent<UIGridCenter>().Reposition();
    }

     /// <summary>
     /// 初始化含有"我的收藏"标签的ui
     /// </summary>
     /// <param name="favoriteList"></param>
     /// <param name="first_class_list"></param>
     public void Init(List<Favorite> favoriteList , List<QuestionFirstClass> first_class_list)
    {
        UIFavoriteItem item= Instantiate(favoriteItemPrefab) as UIFavoriteItem;
        // "00" comes before "Item01"..., so the favourite is named to sit ahead of the class
        // items.
        item.name = "00";
        item.transform.parent = this.gameObject.transform;
        item.transform.localScale = new Vector3(1f ,1f ,1f);
        item.Init();
        favoriteItem = item;       
      
        for(int i = 0 ; i < first_class_list.Count ; i++)
        {
            UIFirstClassItem firstClass = Instantiate(firstClassItem) as UIFirstClassItem;
            // Numbering starts at 1 here because the favourite item holds slot zero; i = 0 gives
            // "Item01".
            firstClass.name ="Item" + ((i + 1) < 10 ? "0" + (i +1).ToString() : (i + 1).ToString());
            firstClass.transform.parent = this.gameObject.transform;
            firstClass.transform.localScale = new Vector3(1f, 1f, 1f);
            firstClass.Init(first_class_list[i]);
            firstClassItems.Add(firstClass);
        }         
    }

     public void Refresh(List<QuestionFirstClass> first_class_list)
      {
          // favoriteItem is set only by the overload that takes a favourites list.
          if (favoriteItem != null)
          {
              favoriteItem.Init();
          }       
      
        // This needs firstClassItems to have at least as many entries as the list; a longer list
        // throws ArgumentOutOfRangeException.
        for(int i = 0 ; i < first_class_list.Count ; i++)
        {
            firstClassItems[i].Init(first_class_list[i]);
        }
    }        
   
}
