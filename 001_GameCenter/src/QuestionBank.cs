/*
 * Builds the question directory from the question_bank runtime table: first classes, each holding
 * its second classes. QuestionBank.init groups table rows into QuestionFirstClass entries and
 * sorts them by display order. Each class keeps only a table row id and reads its names, icons and
 * server ids back through the QuestionBank singleton. Level and score per first class come from
 * the server through read_from_server and update_subclass_level_and_score, matched by server class
 * id rather than table id. init must run before any lookup, because the get_* helpers read the
 * table it loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Common;
using NetMessage;
using UnityEngine;


// 大题分类
public class QuestionFirstClass
{
    /// <summary>
    /// Row id of the first table row in this class's group; name, icon and server id lookups all go
    /// through it.
    /// </summary>
    public int table_id;
    public int level;
    /// <summary>
    /// Holds the server's exp for this class; read_from_server copies item.exp here.
    /// </summary>
    public int score;
    /// <summary>
    /// Sort key used by sort_first_class.
    /// </summary>
    public int disp_order;

    private List<QuestionSecondClass> m_sub_class_list = new List<QuestionSecondClass>();

    public QuestionFirstClass(int _table_id, int _disp_order)
    {
        table_id = _table_id;
        disp_order = _disp_order;
    }

    public string name()
    {
        return Singleton<QuestionBank>.Instance.get_first_class_name(table_id);
    }

    public string icon_name()
    {
        return Singleton<QuestionBank>.Instance.get_first_class_icon_name(table_id);
    }

    public string ui_texture_name()
    {
        return Singleton<QuestionBank>.Instance.get_first_class_texture_name(table_id);
    }

    public string get_first_class_qa_icon()
    {
        return Singleton<QuestionBank>.Instance.get_first_class_qa_icon(table_id);
    }

    public List<QuestionSecondClass> get_subclass_list()
    {
        return m_sub_class_list;
    }

    // 和服务器交互的ID
    public int class_id()
    {
        return Singleton<QuestionBank>.Instance.get_first_class_id(table_id);
    }

    public void add_subclass(int _table_id)
    {
        m_sub_class_list.Add(new QuestionSecondClass(_table_id));
    }

    /// <summary>
    /// Matches on the server second class id, not on table_id; returns the first match or null.
    /// </summary>
    public QuestionSecondClass find_subclass(int second_class_id)
    {
        foreach (QuestionSecondClass item in m_sub_class_list)
        {
            if (item.class_id() == second_class_id)
            {
                return item;
            }
        }
        return null;
    }
}

// 小题分类
public class QuestionSecondClass
{
    public int table_id;

    public QuestionSecondClass(int _table_id)
    {
        table_id = _table_id;
    }

    public string name()
    {
        return Singleton<QuestionBank>.Instance.get_second_class_name(table_id);
    }

    public string icon_name()
    {
        return Singleton<QuestionBank>.Instance.get_second_class_icon_name(table_id);
    }

    // 服务端交互用ID
    public int class_id()
    {
        return Singleton<QuestionBank>.Instance.get_second_class_id(table_id);
    }
}

// 大题排序
class sort_first_class : IComparer<QuestionFirstClass>
{
    public int Compare(QuestionFirstClass a, QuestionFirstClass b)
    {
        // Ascending by disp_order; List.Sort is not stable, so classes with equal disp_order may
        // come out in any order.
        return a.disp_order.CompareTo(b.disp_order);
    }
}

// 题库
public class QuestionBank : Singleton<QuestionBank>
{
    private question_bank_table m_question_bank_table;
    private List<QuestionFirstClass> m_question_directory;

    public QuestionBank()
    {

    }

    public List<QuestionFirstClass> QuestionDirectory
    {
        get { return m_question_directory; }
    }

    public void init()
    {
        // Kept so level and score survive a re-init: each new class copies them from the old entry
        // with the same server id.
        List<QuestionFirstClass> old_class_list = m_question_directory;

        // init question bank
        m_question_bank_table = (question_bank_table)Singleton<RuntimeTables>.Instance.getTable("question_bank");
        m_question_directory = new List<QuestionFirstClass>();

        reset();

        // Rows are grouped by runs of equal first_class_id in the enumeration order of
        // getDataAll().Values; for example rows 10 and 11 with first class 1 and row 12 with first
        // class 2 give two classes, table_id 10 with subclasses 10 and 11 and table_id 12 with
        // subclass 12. Rows of one first class must be adjacent, or a second entry is made for it.
        int current_first_class = -1;
        QuestionFirstClass first_class = null;
        foreach (question_bank_data item in m_question_bank_table.getDataAll().Values)
        {
            if (current_first_class != item.first_class_id)
            {
                current_first_class = item.first_class_id;

                // The first row of each group supplies the class's table_id and disp_order.
                first_class = new QuestionFirstClass(item.id, item.disp_order);
                m_question_directory.Add(first_class);
                if (old_class_list != null)
                {
                    // class_id() resolves through the singleton's table, already assigned above,
                    // so old and new entries are compared by server id.
                    QuestionFirstClass old_class = find_first_class(old_class_list, first_class.class_id());
                    if (old_class != null)
                    {
                        first_class.level = old_class.level;
                        first_class.score = old_class.score;
                    }
                }
            }

            // Every row, the first of each group included, becomes a subclass.
            first_class.add_subclass(item.id);
        }

        old_class_list = null;

        // Sorting comes after grouping, so grouping follows table order and only the finished list
        // follows disp_order.
        m_question_directory.Sort(new sort_first_class());
    }

    public void reset()
    {
    }

    /// <summary>
    /// Copies level and exp for each main class in the message; unknown ids are logged and skipped,
    /// and classes absent from the message keep their previous values.
    /// </summary>
    public void read_from_server(sc_character_info char_info)
    {
        // clear old data
        reset();

        foreach (sc_character_info.MainClassInfo item in char_info.main_classes)
        {
            QuestionFirstClass first_class = find_first_class(item.main_class);
            if (first_class == null)
            {
                Debug.LogError("QuestionBank - read_from_server: Can't find first class with id = " + item.main_class);
            }
            else
            {
                first_class.level = item.level;
                first_class.score = item.exp;
            }
        }
    }

    /// <summary>
    /// Linear search by server id over the current directory; returns the first match or null.
    /// </summary>
    public QuestionFirstClass find_first_class(int first_class_id)
    {
        foreach (QuestionFirstClass item in m_question_directory)
        {
            if (item.class_id() == first_class_id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Same search over a list the caller passes, which lets init look in the directory it is
    /// replacing.
    /// </summary>
    public QuestionFirstClass find_first_class(List<QuestionFirstClass> first_class_list, int first_class_id)
    {
        foreach (QuestionFirstClass item in first_class_list)
        {
            if (item.class_id() == first_class_id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns string.Empty rather than null when the id is unknown.
    /// </summary>
    public string find_first_class_name(int first_class_id)
    {
        QuestionFirstClass first_class = find_first_class(first_class_id);
        if (first_class != null)
        {
            return first_class.name();
        }

        return string.Empty;
    }

    /// <summary>
    /// Writes the class's current level and score into old_level and old_exp before overwriting
    /// them, so the caller can compare; on an unknown id it logs, changes nothing and leaves the
    /// refs holding the caller's values.
    /// </summary>
    public void update_subclass_level_and_score(int first_class_id, int level, int exp, 
                                                ref int old_level, ref int old_exp)
    {
        QuestionFirstClass first_class = find_first_class(first_class_id);

        if (first_class == null)
        {
            Debug.LogError("update_subclass_level_and_score: can't find first class with id = " + first_class_id);
            return;
        }

        old_level = first_class.level;
        old_exp = first_class.score;

        first_class.level = level;
        first_class.score = exp;
    }

    // 大题ID
    public int get_first_class_id(int table_id)
    {
        // Each get_* helper looks up the row by table id and returns one column of it.
        return m_question_bank_table.getData(table_id).first_class_id;
    }

    public string get_first_class_name(int table_id)
    {
        return m_question_bank_table.getData(table_id).first_class_name;
    }

    public string get_first_class_icon_name(int table_id)
    {
        return m_question_bank_table.getData(table_id).first_class_icon_name;
    }

    public string get_first_class_texture_name(int table_id)
    {
        return m_question_bank_table.getData(table_id).first_class_texture_name;
    }

    public string get_first_class_qa_icon(int table_id)
    {
        return m_question_bank_table.getData(table_id).first_class_qa_icon;
    }


    // 小题ID
    public int get_second_class_id(int table_id)
    {
        return m_question_bank_table.getData(table_id).second_class_id;
    }

    public string get_second_class_name(int table_id)
    {
        return m_question_bank_table.getData(table_id).second_class_name;
    }

    public string get_second_class_icon_name(int table_id)
    {
        return m_question_bank_table.getData(table_id).second_class_icon_name;
    }

    public void test()
    {
    }
}
