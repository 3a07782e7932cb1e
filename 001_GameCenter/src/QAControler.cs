/*
 * Links the question game to the rest of the program. It starts the game through a UI event and
 * reads the allowed wrong answers and answer time from the exam or global tables. When the game
 * ends, it records Win in BattleSummary before pushing e_BattleFinish.
 */
using UnityEngine;
using Common;

public class QAControler : Singleton<QAControler>
{
    public QAControler()
    {
    }

    public void start_qestion_game()
    {
        UIEventMgr.Instance.EventPool.Fire(EventID.SCQuestionStart);
    }

    public int get_max_wrong_times()
    {
        if (GameCenterAI.Instance.ActionType == GameActionType.Exam)
        {
            return Examiner.Instance.get_data_by_id(Questions.Instance.ExamLevelId).error_num;
        }
        else
        {
            return GlobalTable.Instance.variables().error_num;
        }
    }

    public float get_max_answer_time()
    {
        return GlobalTable.Instance.variables().answer_time;
    }

    public void qestion_game_over(bool passed)
    {
        BattleSummary.Instance.Win = passed;
        GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_BattleFinish);
    }
}
