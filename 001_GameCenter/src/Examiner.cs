/*
 * Tracks the player's exam levels. read_exam_info rebuilds the level list from the server's
 * character info and adds the exam table levels above the highest reported id. The two summary
 * handlers then update pass counts and unlock flags and fire ExamDataChanged so the UI can
 * refresh. init must run first, because ExamLevel.Passed and get_data_by_id read the table it
 * loads. The handlers reach a level at list index id minus one, so they depend on the sorted list
 * holding ids 1, 2, 3 and so on without gaps.
 */
using System;
using System.Collections.Generic;
using Common;
using NetMessage;
using UnityEngine;

/// <summary>
/// One exam level's progress. Instances compare by id alone, and read_exam_info uses that order
/// when it sorts the list.
/// </summary>
public class ExamLevel : IComparable<ExamLevel> {

	private int id;
	private int passed_times;
	private bool unlocked;

	public ExamLevel(int id)
	{
		this.id = id;
		this.passed_times = 0;
		this.unlocked = false;
	}

	public int ID
	{
		get { return id; }
	}

	public int PassedTime
	{
		get { return passed_times; }
		set { passed_times = value; }
	}

	public bool Unlocked
	{
		get { return unlocked; }
		set { unlocked = value; }
	}

	public bool Passed
	{
		// Compares against need_pass_times from this level's table row, so Examiner.init must have
		// run. For example, need_pass_times 3 with passed_times 2 gives false.
		get { return passed_times >= get_data().need_pass_times; }
	}

    public int CompareTo(ExamLevel other)
    {
        return id.CompareTo(other.id);
    }
	
	public exam_table_data get_data()
	{
		return Examiner.Instance.get_data_by_id(id);
	}

	public bool is_unlocked()
	{
		return Unlocked;
	}

	public bool is_passed()
	{
		return Passed;
	}

}

/// <summary>
/// The examination director.
/// 	It will collect various data about all those examination levels.
/// 	It offers information about passed levels and locked levels to
/// 	UI component.
/// </summary>
public class Examiner : Singleton<Examiner> {

	private exam_table m_exam_table;
    private bool inited = false;

	private List<ExamLevel> exam_level_list;


	public Examiner()
	{
		exam_level_list = new List<ExamLevel>();
	}

	public void init()
	{
		m_exam_table = (exam_table)RuntimeTables.Instance.getTable("exam");
	}

    //------------------ From Server ---------------------------------

	public void read_exam_info(sc_character_info msg)
	{
		// The highest id the server reported. Levels the server reports are marked unlocked.
		int max_exam_id = 0;
        exam_level_list.Clear();

        ExamLevel level = null;
		for (int i = 0; i < msg.exams.Count; i ++)
		{
			sc_character_info.exam_info info = msg.exams[i];
			
            if (info.exam_id == 0)
            {
                // server端的默认值，不是真正的考试ID
                continue;
            }

            level = new ExamLevel(info.exam_id);
            level.PassedTime = info.exam_count;
            level.Unlocked = true;

            exam_level_list.Add(level);

			// 得到服务器返回的最大考试ID
            max_exam_id = Mathf.Max(max_exam_id, info.exam_id);
		}

        // Only table rows with an id above max_exam_id are added, and they start locked. For
        // example, if the server reports ids 1 and 2 and the table holds 1 to 5, the list becomes
        // 1 and 2 unlocked, then 3, 4 and 5 locked.
        exam_table_data data;
        foreach (KeyValuePair<int, CSVTableData> kv in m_exam_table.getDataAll())
        {
            data = (exam_table_data)kv.Value;
            if (max_exam_id >= data.id)
            {
                continue;
            }

            // 服务器未返回的考试，按设计表加入，默认未解锁
            exam_level_list.Add(new ExamLevel(data.id));
        }

        // Sorting by id puts level n at index n-1 when the ids run from 1 without gaps. The
        // handlers below rely on that index arithmetic.
        exam_level_list.Sort();
	}

	public void on_battle_summary_from_server(sc_summary_response msg)
	{
		// An unlock_exam_id of 0 means no new level was unlocked, and in that case no event fires.
		if (0 < msg.unlock_exam_id)
		{
			exam_level_list[msg.unlock_exam_id - 1].Unlocked = true;
	
            // 所有的UI通过ExamLevelDataChangedArgs中的信息仅更新所需的本地UI
            ExamLevelDataChangedArgs e = new ExamLevelDataChangedArgs();
            e.new_unlocked_level = msg.unlock_exam_id;
            UIEventMgr.Instance.EventPool.Fire(EventID.ExamDataChanged, this, e);
		}
	}
	
	public void on_exam_summary_from_server(sc_exam_summary msg)
	{
        int level_id = msg.exam_id;

        // Passed is read before and after the count changes, so the event names a level only when
        // its pass state flipped. For example, moving from 2 to 3 passes when 3 are needed gives
        // new_passed_level = level_id; any other case gives 0.
        bool old_passed = exam_level_list[level_id - 1].Passed;
		exam_level_list[level_id - 1].PassedTime = msg.exam_count;
        bool new_passed = exam_level_list[level_id - 1].Passed;

        if (0 < msg.unlock_exam_id)
        {
            exam_level_list[msg.unlock_exam_id - 1].Unlocked = true;
        }

        // 所有的UI通过ExamLevelDataChangedArgs中的信息仅更新所需的本地UI
        ExamLevelDataChangedArgs e = new ExamLevelDataChangedArgs();
        e.new_passed_level = (old_passed == new_passed) ? 0 : level_id;
        e.new_unlocked_level = msg.unlock_exam_id;
        // Unlike the battle summary handler, this one always fires the event, even when nothing
        // changed.
        UIEventMgr.Instance.EventPool.Fire(EventID.ExamDataChanged, this, e);
	}

	//------------------ For UI -----------------------------------
	public exam_table_data get_data_by_id(int level_id)
	{
		return m_exam_table.getData(level_id);
	}

	public List<ExamLevel> GetExamLevelList()
	{
		// Returns the live list object, which read_exam_info clears and refills in place.
		return exam_level_list;
	}
}
