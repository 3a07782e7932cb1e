/*
 * Models one round of questions. Questions.init_from_server builds one QuestionBase subclass per
 * server question_info, chosen by type code, and shuffles its choices. PrepareForDownload lists
 * the picture and sound files to fetch, and ReadDownloadData attaches the loaded assets by list
 * index. During play, each question's check_answer records the player's answers, remaining time
 * and result, and a correct answer adds to the running score through Questions.calculate_score. At
 * the end, prepare_summary_message or prepare_exam_summary turns the recorded results into a
 * request, and ReleaseAll drops the assets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NetMessage;

/// <summary>
/// Kind of downloadable asset a question carries. ReadDownloadData switches on it to decide whether
/// to fill the texture fields or the audio field.
/// </summary>
public enum QuestionResourceType
{
    None = 0,
    Picture,
    Sound,
    Max,
}

/// <summary>
/// The numeric values are the question_type codes that Questions.init_from_server casts directly.
/// Codes without a case there, including None and Max, are logged and skipped.
/// </summary>
public enum QuestionType
{
    None = 0,
    Fill_In_The_Blanks = 1,//填空题
    Seqencing = 2,//图片问答
    True_False = 3,//判断题
    Single_Choice = 4,//单项选择
    Multiple_Choice = 5, //多选题
    Max = 6,    //上限
}

public enum RankType
{
    Total,
    Weekly,
    Class,
    Challenge,
}

/// <summary>
/// 问题类型
/// </summary>
public abstract class QuestionBase
{
    /// <summary>
    /// State shared by every question type: identity and class ids from the server, the choices,
    /// the correct answers and the player's answers, the result state, media names and versions,
    /// and the loaded assets. Subclasses fill it in init_from_server and set m_user_answers,
    /// m_bState and m_time_left in check_answer.
    /// </summary>
    protected int m_question_id;
    protected int m_subclass;
    protected int m_main_class;
    protected QuestionType m_question_type;
    protected int m_difficulty;            // 题目难度
    /// <summary>
    /// Public because Questions sets it directly from the server's accuracy divided by 10000.
    /// </summary>
    public float m_correct_rate;             // 正确率
    protected string m_question_text;      // 问题描述文本

    /// <summary>
    /// These lists start empty, but init_from_server assigns the message's own list references.
    /// Shuffling or sorting them here therefore also reorders the lists inside the question_info
    /// objects.
    /// </summary>
    protected List<string> m_selections = new List<string>();       // 可选项
    protected List<string> m_answers = new List<string>();          // 正确答案
    protected List<string> m_user_answers = new List<string>();     // 玩家回答

    /// <summary>
    /// Holds its default until check_answer runs. The summaries count only eAnswerState.Win as a
    /// correct answer.
    /// </summary>
    protected eAnswerState m_bState;
    protected string m_picture_name;   // 图片
    protected int m_picture_version;
    protected string m_sound_name;     // 语音
    protected int m_sound_version;
    private Texture2D m_texture;
    protected int m_texture_width;     // 图片显示宽度，竖屏时为游戏可用界面的宽度
    protected int m_texture_height;    // 图片显示高度，竖屏时为游戏可用界面的高度

    private AudioClip m_audio_clip;

    /// <summary>
    /// Set by check_answer. The summaries send it as whole hundredths of a second.
    /// </summary>
    protected float m_time_left;       // 剩余时间

    public Texture2D Texture
    {
        get
        {
            return m_texture;
        }
        set
        {
            m_texture = value;
        }
    }

    public int TextureWidth
    {
        get
        {
            return m_texture_width;
        }
        set
        {
            m_texture_width = value;
        }
    }

    public int TextureHeight
    {
        get
        {
            return m_texture_height;
        }
        set
        {
            m_texture_height = value;
        }
    }

    public AudioClip Audio
    {
        get
        {
            return m_audio_clip;
        }
        set
        {
            m_audio_clip = value;
        }
    }

    public float TimeLeft
    {
        get { return m_time_left; }
        set { m_time_left = value; }
    }

    /// <summary>
    /// A plain cast to a subclass. It throws InvalidCastException when the question is of another
    /// type.
    /// </summary>
    public T get<T>() where T : QuestionBase
    {
        return (T)this;
    }

    public QuestionType type()
    {
        return m_question_type;
    }
    public eAnswerState state()
    {
        return m_bState;
    }
    public int question_id()
    {
        return m_question_id;
    }
    public int main_class()
    {
        return m_main_class;
    }
    public int subclass()
    {
        return m_subclass;
    }
    public int difficulty()
    {
        return m_difficulty;
    }
    public float correct_rate()
    {
        return m_correct_rate;
    }
    public string question_text()
    {
        return m_question_text;
    }
    public List<string> selections()
    {
        return m_selections;
    }
    public List<string> answers()
    {
        return m_answers;
    }
    public List<string> user_answers()
    {
        return m_user_answers;
    }
    public string picture_name()
    {
        return m_picture_name;
    }
    public int picture_version()
    {
        return m_picture_version;
    }
    public string sound_name()
    {
        return m_sound_name;
    }
    public int sound_version()
    {
        return m_sound_version;
    }

    /// <summary>
    /// The default keeps the server order. Every subclass shown overrides it to shuffle
    /// m_selections.
    /// </summary>
    public virtual void randomize()
    {
    }

    public abstract bool init_from_server(question_info info);
    /// <summary>
    /// Each implementation shown returns true only for an in-time answer that matches exactly, and
    /// adds to the score only in that case.
    /// </summary>
    public abstract bool check_answer(List<string> answer_list, float time_left, bool is_last_question);

    // One source for every shuffle: sources made in quick succession would share a time-based seed.
    static System.Random rng = new System.Random();

    /// <summary>
    /// 洗牌
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="list"></param>
    protected void Shuffle<T>(IList<T> list)
    {
        // Fisher–Yates shuffle working from the end: position n swaps with a random index from 0
        // to n, so each order is equally likely. Lists with 0 or 1 items are left unchanged.
        int n = list.Count;
        while (n > 1)
        {
            n--;
            int k = rng.Next(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }
}

/// <summary>
/// True_False = 一问一答型，答案种类只有两个（不是只有一个）
/// </summary>
public class QuestionYN : QuestionBase
{
    public QuestionYN()
    {
        m_question_type = QuestionType.True_False;
    }

    public override bool init_from_server(question_info info)
    {
        // Copies the server fields as they are. Every init_from_server shown returns true, and
        // Questions ignores the result.
        m_question_id = info.question_id;
        m_main_class = info.main_class;
        m_subclass = info.subclass;
        m_difficulty = info.difficulty;
        m_question_text = info.question;
        m_selections = info.selections;
        m_answers = info.answers;
        m_picture_name = info.pic_file;
        m_picture_version = info.pic_file_ver;
        m_sound_name = info.sound_file;
        m_sound_version = info.sound_file_ver;

        return true;
    }

    public override bool check_answer(List<string> answer_list, float time_left, bool is_last_question)
    {
        // Answers, time and a Lose state are recorded before any check, so a timeout or mismatch
        // keeps those values. A time_left of 0 or less fails without comparing answers.
        m_user_answers = answer_list;
        m_bState = eAnswerState.Lose;
        m_time_left = time_left;

        // 时间到判失败
        if (time_left <= 0)
        {
            return false;
        }

        // 判断答案
        if (answer_list.Count != m_answers.Count)
        {
            return false;
        }
        // Compares item by item with ordinal string equality, so order and letter case must match.
        // For example, ["a"] against ["A"] fails.
        for (int i = 0; i < m_answers.Count; i++)
        {
            if (m_answers[i] != answer_list[i])
            {
                return false;
            }
        }

        // 设置本题结果
        m_bState = eAnswerState.Win;

        // 结算本题得分
        Questions.Instance.calculate_score(m_question_type, time_left, is_last_question);

        return true;
    }
}

/// <summary>
/// Single_Choice = 选择题，（单选），玩家只能选一个答案
/// 
/// 选项在客户端随机排列
/// </summary>
public class QuestionSingleSelection : QuestionBase
{
    public QuestionSingleSelection()
    {
        m_question_type = QuestionType.Single_Choice;
    }

    public override bool init_from_server(question_info info)
    {
        m_question_id = info.question_id;
        m_main_class = info.main_class;
        m_subclass = info.subclass;
        m_difficulty = info.difficulty;
        m_question_text = info.question;
        m_selections = info.selections;
        m_answers = info.answers;
        m_picture_name = info.pic_file;
        m_picture_version = info.pic_file_ver;
        m_sound_name = info.sound_file;
        m_sound_version = info.sound_file_ver;

        return true;
    }

    public override bool check_answer(List<string> answer_list, float time_left, bool is_last_question)
    {
        // Same check as the true/false type: the player's list must equal the answer list exactly,
        // in length and order.
        m_user_answers = answer_list;
        m_bState = eAnswerState.Lose;
        m_time_left = time_left;

        // 时间到判失败
        if (time_left <= 0)
        {
            return false;
        }

        // 判断答案
        if (answer_list.Count != m_answers.Count)
        {
            return false;
        }
        for (int i = 0; i < m_answers.Count; i++)
        {
            if (m_answers[i] != answer_list[i])
            {
                return false;
            }
        }

        // 设置本题结果
        m_bState = eAnswerState.Win;

        // 结算本题得分
        Questions.Instance.calculate_score(m_question_type, time_left, is_last_question);

        return true;
    }

    /// <summary>
    /// 只需要随机化选项
    /// </summary>
    public override void randomize()
    {
        // Only m_selections is reordered. m_answers keeps the order it had from the server.
        Shuffle(m_selections);
    }
}

/// <summary>
/// Multiple_Choice = 选择题，（多选），玩家可以选多个答案
/// 
/// 选项在客户端随机排列
/// 答案是从小到大排列的
/// </summary>
public class QuestionMultipleSelection : QuestionBase
{
    public QuestionMultipleSelection()
    {
        m_question_type = QuestionType.Multiple_Choice;
    }

    public override bool init_from_server(question_info info)
    {
        m_question_id = info.question_id;
        m_main_class = info.main_class;
        m_subclass = info.subclass;
        m_difficulty = info.difficulty;
        m_question_text = info.question;
        m_selections = info.selections;
        m_answers = info.answers;
        // Sorted once here so check_answer can compare it with the player's picks after sorting
        // those too. For example, ["C","A"] becomes ["A","C"].
        m_answers.Sort();
        m_picture_name = info.pic_file;
        m_picture_version = info.pic_file_ver;
        m_sound_name = info.sound_file;
        m_sound_version = info.sound_file_ver;

        return true;
    }

    public override bool check_answer(List<string> answer_list, float time_left, bool is_last_question)
    {
        // m_user_answers is the caller's list itself. The Sort below reorders that list in place,
        // so the recorded answers and the caller's list both end up sorted.
        m_user_answers = answer_list;
        m_bState = eAnswerState.Lose;
        m_time_left = time_left;

        // 时间到判失败
        if (time_left <= 0)
        {
            return false;
        }

        // 判断答案
        if (answer_list.Count != m_answers.Count)
        {
            return false;
        }
        // 玩家选择的答案要从小到大排序之后比对
        answer_list.Sort();
        for (int i = 0; i < m_answers.Count; i++)
        {
            if (m_answers[i] != answer_list[i])
            {
                return false;
            }
        }

        // 设置本题结果
        m_bState = eAnswerState.Win;

        // 结算本题得分
        Questions.Instance.calculate_score(m_question_type, time_left, is_last_question);

        return true;
    }

    /// <summary>
    /// 只需要随机化选项
    /// </summary>
    public override void randomize()
    {
        Shuffle(m_selections);
    }
}

/// <summary>
/// Seqencing = 排序题，将选项按照正确的顺序重新排列
/// </summary>
public class QuestionSort : QuestionBase
{
    public QuestionSort()
    {
        m_question_type = QuestionType.Seqencing;
    }

    public override bool init_from_server(question_info info)
    {
        m_question_id = info.question_id;
        m_main_class = info.main_class;
        m_subclass = info.subclass;
        m_difficulty = info.difficulty;
        m_question_text = info.question;
        m_selections = info.selections;
        m_answers = info.answers;
        m_picture_name = info.pic_file;
        m_picture_version = info.pic_file_ver;
        m_sound_name = info.sound_file;
        m_sound_version = info.sound_file_ver;

        return true;
    }

    /// <summary>
    /// The player's final arrangement must equal the answer list element by element. The shuffled
    /// m_selections gives the starting order.
    /// </summary>
    public override bool check_answer(List<string> answer_list, float time_left, bool is_last_quesiton)
    {
        m_user_answers = answer_list;
        m_bState = eAnswerState.Lose;
        m_time_left = time_left;

        // 时间到判失败
        if (time_left <= 0)
        {
            return false;
        }

        // 判断答案
        if (answer_list.Count != m_answers.Count)
        {
            return false;
        }
        for (int i = 0; i < m_answers.Count; i++)
        {
            if (m_answers[i] != answer_list[i])
            {
                return false;
            }
        }

        // 设置本题结果
        m_bState = eAnswerState.Win;

        // 结算本题得分
        Questions.Instance.calculate_score(m_question_type, time_left, is_last_quesiton);

        return true;
    }

    /// <summary>
    /// 只需要随机化选项
    /// </summary>
    public override void randomize()
    {
        Shuffle(m_selections);
    }
}

/// <summary>
/// Fill_In_The_Blanks = 填空题
/// </summary>
public class QuestionFillBlank : QuestionBase
{
    public QuestionFillBlank()
    {
        m_question_type = QuestionType.Fill_In_The_Blanks;
    }

    public override bool init_from_server(question_info info)
    {
        m_question_id = info.question_id;
        m_main_class = info.main_class;
        m_subclass = info.subclass;
        m_difficulty = info.difficulty;
        m_question_text = info.question;
        m_selections = info.selections;
        m_answers = info.answers;
        m_picture_name = info.pic_file;
        m_picture_version = info.pic_file_ver;
        m_sound_name = info.sound_file;
        m_sound_version = info.sound_file_ver;

        return true;
    }

    public override bool check_answer(List<string> answer_list, float time_left, bool is_last_question)
    {
        m_user_answers = answer_list;
        m_bState = eAnswerState.Lose;
        m_time_left = time_left;

        // 时间到判失败
        if (time_left <= 0)
        {
            return false;
        }

        // 判断答案
        if (answer_list.Count != m_answers.Count)
        {
            return false;
        }
        for (int i = 0; i < m_answers.Count; i++)
        {
            // Each blank is checked by exact, case-sensitive string match in order, so extra
            // spaces also fail.
            if (m_answers[i] != answer_list[i])
            {
                return false;
            }
        }

        // 设置本题结果
        m_bState = eAnswerState.Win;

        // 结算本题得分
        Questions.Instance.calculate_score(m_question_type, time_left, is_last_question);

        return true;
    }

    public override void randomize()
    {
        // Selections are shuffled here too, as in the choice types.
        Shuffle(m_selections);
    }
}


/// <summary>
/// 用于接受从服务器传来的问题列表
/// </summary>
public class Questions:Common.Singleton<Questions>
{
    /// <summary>
    /// Holds the current round: the chosen class ids or exam id, the running score and the question
    /// list. m_question_list is null until init_from_server runs, so size, data and the other list
    /// readers must not be called before it.
    /// </summary>
    private int m_FirstClassId;           // 玩家所选的一级分类
    private int m_SecondClassId;          // 玩家所选的二级分类
    private int m_ExamLevelId;            // 玩家所选的考试ID

    /// <summary>
    /// Reset to 0 by init_from_server and only increased by calculate_score.
    /// </summary>
    private int m_current_score;

    /// <summary>
    /// 题库
    /// </summary>
    private List<QuestionBase> m_question_list;

    public int FirstClassId
    {
        get { return m_FirstClassId; }
        set { m_FirstClassId = value; }
    }

    public int SecondClassId
    {
        get { return m_SecondClassId; }
        set { m_SecondClassId = value; }
    }

    public int ExamLevelId
    {
        get { return m_ExamLevelId; }
        set { m_ExamLevelId = value; }
    }

    public int CurrentScore
    {
        get { return m_current_score; }
    }

    public int size()
    {
        return m_question_list.Count;
    }

    /// <summary>
    /// 得到存储问题的列表
    /// </summary>
    /// <returns></returns>
    public List<QuestionBase> data()
    {
        // Returns the live list. ReadDownloadData and ReleaseAll change its questions in place.
        return m_question_list;
    }

    /// <summary>
    /// 从服务器传来的数据填充问题列表
    /// </summary>
    /// <param name="questions"></param>
    /// <returns></returns>
    public bool init_from_server(List<question_info> questions)
    {
        m_current_score = 0;
        m_question_list = new List<QuestionBase>();

    	foreach (question_info info in questions)
    	{
            QuestionBase question = null;

    		// The cast relies on the server's type codes matching QuestionType values.
    		switch ((QuestionType)info.question_type)
    		{
    			case QuestionType.Fill_In_The_Blanks:
    				question = new QuestionFillBlank();
                    break;
                case QuestionType.Seqencing:
                    question = new QuestionSort();
                    break;
                case QuestionType.True_False:
                    question = new QuestionYN();
                    break;
                case QuestionType.Single_Choice:
                    question = new QuestionSingleSelection();
                    break;
                case QuestionType.Multiple_Choice:
                    question = new QuestionMultipleSelection();
                    break;
                default:
                    Debug.LogError("Questions - init_from_server : no such type question, type = " + info.question_type);
                    break;
    		}

            // Entries of unknown type are dropped, so list positions can differ from positions in
            // the server list. Download items and summaries use the positions in this list.
            if (question != null)
            {
                question.init_from_server(info);
                // accuracy arrives scaled by 10000. For example, 7250 gives 0.725, and the
                // 10000.0f literal makes this a floating-point division.
                question.m_correct_rate = info.accuracy / 10000.0f;
                // Choices are shuffled once, at load, after the server fields are copied.
                question.randomize();
                m_question_list.Add(question);
            }
        }

        // Returns true even when some or all entries were skipped.
        return true;
    }

    /// <summary>
    /// 玩家答题结束，根据答题情况增加答题分数
    /// </summary>
    /// <param name="q_type"></param>
    /// <param name="time_left"></param>
    /// <param name="is_last_question"></param>
    public void calculate_score(QuestionType q_type, float time_left, bool is_last_question)
    {
        // 单项得分
        int score = 0;

        // 最后一题双倍积分
        float param1 = is_last_question ? 2 : 1;

        // 时间折扣
        int param2 = (int)((int)(time_left * 100) / 200f);

        // Score is base points times whole two-second units of remaining time times the
        // last-question factor. param2 truncates time_left to hundredths, divides by 200 and
        // truncates again. For example, 7.3 s gives 730 / 200 = 3.65, so 3, and a last Seqencing
        // question then scores 30 × 3 × 2 = 180. Less than 2 s left gives 0, and None or Max add
        // nothing.
        switch (q_type)
        {
            case QuestionType.Fill_In_The_Blanks:
                score = (int)(20 * param2 * param1);
                break;
            case QuestionType.Seqencing:
                score = (int)(30 * param2 * param1);
                break;
            case QuestionType.True_False:
                score = (int)(10 * param2 * param1);
                break;
            case QuestionType.Single_Choice:
                score = (int)(10 * param2 * param1);
                break;
            case QuestionType.Multiple_Choice:
                score = (int)(20 * param2 * param1);
                break;
        }

        m_current_score += score;
    }

    /// <summary>
    /// 为客户端下载资源准备数据
    /// </summary>
    /// <returns></returns>
    public List<QuestionDataStatus> PrepareForDownload()
    {
        QuestionDataStatus item;
        List<QuestionDataStatus> list = new List<QuestionDataStatus>();
        for (int i = 0; i < m_question_list.Count; i++)
        {
            QuestionBase question = m_question_list[i];

            // A null or empty name means no picture. Each asset becomes its own item, so a
            // question with both a picture and a sound yields two items with the same
            // question_index.
            if (question.picture_name() != null && question.picture_name() != string.Empty)
            {
                item = new QuestionDataStatus();
                item.question_index = i;
                item.type = QuestionResourceType.Picture;
                item.res_name = question.picture_name();
                item.version = question.picture_version();
                list.Add(item);
        // The format index {5} refers to the last argument, the exam id, so the indexes are not in
        // argument order.
        Common.Singleton<FightLog>.Instance.info("增加下载图片: 大类ID={0}, 子类ID={1}, 考试ID={5}, 问题ID ={2}, 问题类型={3}, 图片文件={4} ",
                        m_FirstClassId,
                        m_SecondClassId,
                        question.question_id(),
                        question.type(),
                        question.picture_name(),
                        ExamLevelId);
            }

            if (question.sound_name() != null && question.sound_name() != string.Empty)
            {
                item = new QuestionDataStatus();
                item.question_index = i;
                item.type = QuestionResourceType.Sound;
                item.res_name = question.sound_name();
                item.version = question.sound_version();
                list.Add(item);
        Common.Singleton<FightLog>.Instance.info("增加下载声音: 大类ID={0}, 子类ID={1}, 考试ID={5}, 问题ID ={2}, 问题类型={3}, 声音文件={4} ",
                        m_FirstClassId,
                        m_SecondClassId,
                        question.question_id(),
                        question.type(),
                        question.sound_name(),
                        ExamLevelId);
            }
        }

        return list;
    }

    public cs_summary prepare_summary_message()
    {
        // Adds one record per question in list order. Questions never checked are not in the Win
        // state and so report false.
        cs_summary msg = new cs_summary();
        msg.main_class = m_FirstClassId;
        msg.subclass = m_SecondClassId;

        foreach (QuestionBase question in m_question_list)
        {
            question_info item = new question_info();

            // 添加记录
            msg.answers.Add(item);

            // 填写本题的答题结果
            item.question_id = question.question_id();
            item.question_type = (int)question.type();
            // Remaining time is sent as truncated hundredths of a second. For example, 3.456 s
            // gives 345.
            item.time = (int)(question.TimeLeft * 100);
            item.answers.AddRange(question.user_answers());
            if (question.state() == eAnswerState.Win)
            {
                item.result = true;
            }
            else
            {
                item.result = false;
            }
        }

        return msg;
    }

    public cs_exam_summary prepare_exam_summary()
    {
        cs_exam_summary msg = new cs_exam_summary();
        // Unlike the battle summary, this message carries the exam id instead of class ids, and
        // each record also carries its own main and sub class.
        msg.exam_id = this.ExamLevelId;

        question_info item;
        foreach (QuestionBase question in m_question_list)
        {
            item = new question_info();

            // 添加记录
            msg.answers.Add(item);

            // 填写本题的答题结果
            item.question_id = question.question_id();
           	item.main_class = question.main_class();
           	item.subclass = question.subclass();
            item.question_type = (int)question.type();
            item.time = (int)(question.TimeLeft * 100);
            item.answers.AddRange(question.user_answers());
            if (question.state() == eAnswerState.Win)
            {
                item.result = true;
            }
            else
            {
                item.result = false;
            }
        }

        return msg;
    }

    /// <summary>
    /// 将已经下载的数据从QuestionDataDownloader中读出来
    /// </summary>
    public void ReadDownloadData()
    {
        // Each item goes to the question at its question_index from PrepareForDownload, so the
        // list must not change between the two calls. The downloader is cleared afterwards.
        foreach (QuestionDataStatus item in QuestionDataDownloader.Instance.DownloadedDataList)
        {
            switch (item.type)
            {
                case QuestionResourceType.Picture:
                    m_question_list[item.question_index].Texture = item.texture;
                    m_question_list[item.question_index].TextureWidth = item.tex_width;
                    m_question_list[item.question_index].TextureHeight = item.tex_height;
                    break;
                case QuestionResourceType.Sound:
                    m_question_list[item.question_index].Audio = item.audio_clip;
                    break;
            }
        }

        QuestionDataDownloader.Instance.clear();
    }

    /// <summary>
    /// 释放所有资源
    /// </summary>
    public void ReleaseAll()
    {
        // Only the references are dropped. Resources.UnloadUnusedAssets then frees assets that
        // nothing else references.
        foreach (QuestionBase q in m_question_list)
        {
            if (q.Texture != null)
            {
                q.Texture = null;
            }
            if (q.Audio != null)
            {
                q.Audio = null;
            }
        }
        Resources.UnloadUnusedAssets();
    }
}
