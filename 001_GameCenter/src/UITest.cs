/*
 * A test panel: on the test UI event it shows itself and loads the first question's picture, and a
 * context menu command sets the font of every child label.
 */
using UnityEngine;
using System;

public class UITest : UIBase 
{
    public UIQuestionPicture m_picture;

    public override bool CheckComponent()
    {
        return true; 
    }

    public override void InitUIComponent()
    {
    }

    public override void SubscribeEvents()
    {
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((uint)UIEvents.test, new EventHandler<EventArgs>( testHandler));
    }

    public override void UnsubscribeEvents()
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((uint)UIEvents.test, new EventHandler<EventArgs>( testHandler));
    }

    public void testHandler(object sender, EventArgs args)
    {
        this.gameObject.SetActive(true);
        // Takes index 0, so the question data must hold at least one entry.
        QuestionBase question = Questions.Instance.data()[0];
        m_picture.SetPicture(question);
    }

    public Font m_font;
    /// <summary>
    /// Runs from the component's context menu, over this object and all its children.
    /// </summary>
    [ContextMenu("Execute")]
    public void test()
    {
        UILabel[] allLabels = this.gameObject.GetComponentsInChildren<UILabel>();
        foreach (UILabel label in allLabels)
        {
            label.trueTypeFont = m_font;
        }
    }

}
