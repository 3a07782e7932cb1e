/*
 * Builds small in-memory tables for question categories, exams and player titles, registers them
 * with the runtime tables and initialises the question bank, examiner and local player. The test
 * then hands the local player a character-info message and a battle-summary message. It checks
 * that name, level, title, coins, favourites and per-category level follow each message, and that
 * the battle summary keeps the old and new values. Tables are enabled and registered before the
 * managers are initialised.
 */
using System.Collections.Generic;
using Common;
using NetMessage;
using UnityEngine;
using Xunit;

// The game's managers are process-wide singletons; tests that touch them share this collection so
// they do not run at the same time.
[Collection("GameSingletons")]
public class LocalPlayerTests
{
    /// <summary>
    /// Creates a table asset under the given name and adds each row in order. The caller calls
    /// OnEnable on it before it is registered.
    /// </summary>
    static T MakeTable<T>(string name, params CSVTableData[] rows) where T : CSVTableBase
    {
        T table = ScriptableObject.CreateInstance<T>();
        table.set_table_name(name);
        foreach (CSVTableData row in rows)
            table.add_data(row);
        return table;
    }

    /// <summary>
    /// disp_order copies id, and the names are built from the class ids, so Category(3, 2, 201)
    /// gives first class 2 named with 2 and second class 201 named with 201.
    /// </summary>
    static question_bank_data Category(int id, int first_class_id, int second_class_id)
    {
        question_bank_data row = new question_bank_data();
        row.id = id;
        row.disp_order = id;
        row.first_class_id = first_class_id;
        row.first_class_name = "类别" + first_class_id;
        row.second_class_id = second_class_id;
        row.second_class_name = "子类" + second_class_id;
        return row;
    }

    static player_title_table_data Title(int level, string name, int required_level, int required_score)
    {
        player_title_table_data row = new player_title_table_data();
        row.level = level;
        row.name = name;
        row.required_level = required_level;
        row.required_score = required_score;
        return row;
    }

    static void LoadTables()
    {
        // Two subclasses (101, 102) under first class 1 and one (201) under first class 2; the
        // favourite lists in the test refer to 1/101 and 2/201.
        question_bank_table bank = MakeTable<question_bank_table>("question_bank", Category(1, 1, 101), Category(2, 1, 102), Category(3, 2, 201));
        bank.OnEnable();
        exam_table_data exam = new exam_table_data();
        exam.id = 1;
        exam.need_pass_times = 1;
        exam_table exams = MakeTable<exam_table>("exam", exam);
        exams.OnEnable();
        // The title expectations rest on these rows: at total level 3 the first title's name is
        // expected, and after the summary raises it to 4 the second title's name, whose required
        // level is 4.
        player_title_up_table titles = MakeTable<player_title_up_table>("player_title_up",
            Title(1, "童生", 1, 0), Title(2, "秀才", 4, 300), Title(3, "举人", 10, 5000));
        titles.OnEnable();

        CSVTables tables = ScriptableObject.CreateInstance<CSVTables>();
        tables.m_table_list.Add(bank);
        tables.m_table_list.Add(exams);
        tables.m_table_list.Add(titles);
        // The table set is handed over before the three managers below are initialised.
        RuntimeTables.Instance.set_table_object(tables);

        Singleton<QuestionBank>.Instance.init();
        Singleton<Examiner>.Instance.init();
        LocalPlayer.Instance.init();
    }

    [Fact]
    public void CharacterInfoThenBattleSummary()
    {
        LoadTables();

        sc_character_info info = new sc_character_info();
        info.character_name = "小明";
        info.total_lv = 3;
        info.total_exp = 250;
        info.title_level = 1;
        info.icon_id = 2;
        info.sex = 2001003;
        info.area = 1012005;
        info.coins = 40;
        info.weekly_score = 120;
        info.vigour = 5;
        info.vigour_limit = 10;
        sc_character_info.FavouriteSubclass favourite = new sc_character_info.FavouriteSubclass();
        favourite.main_class = 1;
        favourite.subclass = 101;
        // A single favourite, so FavoriteList is expected to hold exactly one entry whose
        // second_class_id is 101.
        info.favourate_subclasses.Add(favourite);
        sc_character_info.MainClassInfo category = new sc_character_info.MainClassInfo();
        category.main_class = 1;
        category.level = 2;
        category.exp = 30;
        // First class 1 at level 2 is read back through the question bank, so the character info
        // also updates the category there.
        info.main_classes.Add(category);

        LocalPlayer.Instance.read_character_info(info);

        Assert.Equal("小明", LocalPlayer.Instance.Name);
        Assert.Equal(3, LocalPlayer.Instance.Level);
        // title_level 1 is expected to show the first title row's name.
        Assert.Equal("童生", LocalPlayer.Instance.TitleName);
        Assert.Equal(40, LocalPlayer.Instance.GoldCoin);
        // TiLi is expected to follow vigour, and TiLi_Limit vigour_limit.
        Assert.Equal(5, LocalPlayer.Instance.TiLi);
        Assert.Equal(10, LocalPlayer.Instance.TiLi_Limit);
        Assert.Equal(2001003, LocalPlayer.Instance.SexId);
        Assert.Equal(1012005, LocalPlayer.Instance.LocationId);
        Assert.Equal(101, Assert.Single(LocalPlayer.Instance.FavoriteList).second_class_id);
        Assert.Equal(2, Singleton<QuestionBank>.Instance.find_first_class(1).level);

        // Traced values: category 1 goes from level 2 to 3, coins from 40 to cur_medal 55, total
        // level from 3 to 4, weekly score from 120 to 200.
        sc_summary_response summary = new sc_summary_response();
        summary.main_class = 1;
        summary.subcalss = 101;
        summary.level = 3;
        summary.exp = 45;
        summary.score = 80;
        summary.cur_medal = 55;
        summary.total_level = 4;
        summary.total_exp = 400;
        summary.weekly_score = 200;
        summary.result = 1;
        // Two favourites in the summary, so the favourite list is expected to grow from one entry
        // to two.
        foreach (int[] pair in new[] { new[] { 1, 101 }, new[] { 2, 201 } })
        {
            sc_summary_response.FavouriteSubclass item = new sc_summary_response.FavouriteSubclass();
            item.main_class = pair[0];
            item.subclass = pair[1];
            summary.favourate_subclasses.Add(item);
        }

        Singleton<BattleSummary>.Instance.ReCreate();
        LocalPlayer.Instance.on_battle_summary_from_server(summary, false);

        Assert.Equal(4, LocalPlayer.Instance.Level);
        Assert.Equal(55, LocalPlayer.Instance.GoldCoin);
        Assert.Equal(200, LocalPlayer.Instance.WeeklyScore);
        Assert.Equal("秀才", LocalPlayer.Instance.TitleName);
        Assert.Equal(2, LocalPlayer.Instance.FavoriteList.Count);
        Assert.Equal(3, Singleton<QuestionBank>.Instance.find_first_class(1).level);
        BattleSummary result = Singleton<BattleSummary>.Instance;
        // result 1 is expected to read as a win; OldLevel 2 and NewLevel 3 are category 1's level
        // before and after, OldMedal 40 is the coins from the character info and NewMedal the
        // summary's cur_medal.
        Assert.True(result.Win);
        Assert.Equal(2, result.OldLevel);
        Assert.Equal(3, result.NewLevel);
        Assert.Equal(40, result.OldMedal);
        Assert.Equal(55, result.NewMedal);
    }
}
