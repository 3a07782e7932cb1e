/*
 * Shows one first class's icon, name and level. When clicked, it fires an event that opens the
 * second classes for that class id, fires an event that hides the first-class view, records the id
 * on the Questions singleton and clears UIChooseFirstClass.isShow.
 */
using UnityEngine;


public class UIFirstClassItem : MonoBehaviour
{
    public UISprite sprite;
    public UILabel text_name;
    public UILabel text_level;
    public UISlider experience;

    /// <summary>
    /// Kept from Init because OnClick has no other way to know which class this widget stands for.
    /// </summary>
    private int m_first_class_id;
    public void Init(QuestionFirstClass first_class)
    {
        sprite.spriteName = first_class.icon_name();
        text_name.text = first_class.name();
        text_level.text = first_class.level.ToString() ;
        m_first_class_id = first_class.class_id();
    }

    public void OnClick()
    {
         Common.Singleton<UIEventMgr>.Instance.EventPool.Fire<SecondClassArgs>((int)eUIEvents.e_Second_Class, new SecondClassArgs(m_first_class_id));
         Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eUIEvents.e_HiddenFirstClass);

         Common.Singleton<Questions>.Instance.FirstClassId = m_first_class_id;
         UIChooseFirstClass.isShow = false;
    }
    public void Update()
    {
    }
}
