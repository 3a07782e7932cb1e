/*
 * Fills one exam level row with its lock state, remaining runs, entry condition, description and
 * reward. It starts that exam on request if LocalPlayer's TiLi is at least 1.
 */
using UnityEngine;

public class UIExamItem : MonoBehaviour
{
    public UILabel desc;
    public UILabel text_passed;
    public UISprite lbl_passed;
    public UIImageButton lbl_lock;


    public UILabel lbl_condition;
    public UILabel lbl_desc1;
    public UILabel lbl_desc2;
    public UILabel lbl_desc3;


    int m_index;
    ExamLevel m_level;


    public void Init(ExamLevel level, int index)
    {
        lbl_lock.isEnabled = level.is_unlocked();
        // The remaining-count text appears only for an unlocked level that is not yet passed; for
        // example, need_pass_times 3 and PassedTime 1 show 2.
        if (level.Passed || !lbl_lock.isEnabled)
        {
            text_passed.text = string.Empty;
        }
        else
        {
            text_passed.text = "[000000]考试还剩[FFFFFF]" + (level.get_data().need_pass_times - level.PassedTime).ToString() + "[000000]场";
        }

        lbl_passed.gameObject.SetActive(level.Passed);

        m_index = index;
        lbl_condition.text = "考试条件：总等级达到" + level.get_data().need_player_level.ToString();
        // Every level after the first also requires passing the previous one.
        if (index != 0)
            lbl_condition.text += "，通过上一场考试";

        lbl_desc1.text = "说明：综合知识题，共" + level.get_data().need_pass_times.ToString() + "次，每次" + level.get_data().quesiton_num.ToString() + "题";
        string type = string.Empty;
        for (int i = 0; i < level.get_data().UnlockQuestionType.Length; ++i)
        {
            type += QuestionTypeName.QuestionTypeToString(level.get_data().UnlockQuestionType[i]);
        }
        lbl_desc3.text = "奖励：解锁"+type+"，获得" + level.get_data().medal.ToString() + "枚勋章";

        m_level = level;
    }

    public void Exam()
    {
        // With TiLi below 1, a system popup is fired and no exam starts.
        if (LocalPlayer.Instance.TiLi < 1)
        {
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.PopSystemInfo,
                new PopSystemInfoArgs(eSystemInformation.NotEnoughTiLi, null));
            return;
        }

        // The level id is set on Questions before the show-question event, which UIChooseExam also
        // handles by playing its animation.
        Common.Singleton<Questions>.Instance.ExamLevelId = m_level.ID;
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_ShowQuestion);
    }
}
