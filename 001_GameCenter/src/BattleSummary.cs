/************************************************************
文件：BattleSummary.cs
用途：询问比赛总结数据类;
想定：保存客户端需要的必要信息，不要存储重复数据
*************************************************************/
using UnityEngine;
using Common;

/// <summary>
/// Holds one battle's results as plain settable fields with no logic of its own. Other code writes
/// the values, such as qestion_game_over setting Win, and other code reads them back. Call ReCreate
/// before each battle so that values from the previous battle do not carry over.
/// </summary>
public class BattleSummary : Singleton<BattleSummary>
{
    /// <summary>
    /// These flags start as false and only outside code changes them. ReCreate is the only place in
    /// this class that returns them to false.
    /// </summary>
    private bool m_is_server_authorize_fail = false;      // 服务器授权是否失败
    private bool m_is_win = false;                        // 是否战胜
    private bool m_is_test = false;                       // 是否是试玩模式

    /// <summary>
    /// Level and experience are stored as independent before/after pairs. Nothing here derives one
    /// value from another or checks their order, so whoever fills them must set both sides.
    /// </summary>
    private int m_old_level = 0;                          // 战斗前的等级
    private int m_old_exp = 0;                            // 战斗前的经验
    private int m_new_level = 0;                          // 战斗后的等级
    private int m_new_exp = 0;                            // 战斗后的经验

    private int m_score = 0;                              // 战斗得分
    private int m_coins = 0;                              // 当前吉豆
    private int m_first_class_id = 0;                     // 战斗的第一分类
    private int m_second_class_id = 0;                    // 战斗的第二分类
    private int m_used_time = 0;                          // 战斗总使用时间
    private int m_correct_num = 0;                        // 答对的题数
    /// <summary>
    /// Like the level pairs, the medal counts are two separate values. Neither is computed from the
    /// other here.
    /// </summary>
    private int m_old_medal = 0;                          // 玩家原有勋章数量
    private int m_new_medal = 0;                          // 玩家新的勋章数量

    // 服务器授权是否失败              
    public bool IsServerAuthorizeFail
    {
        set { m_is_server_authorize_fail = value; }
        get { return m_is_server_authorize_fail; }
    }

    // 比赛是否获胜
    public bool Win
    {
        get { return m_is_win; }
        set { m_is_win = value; }
    }

    // 玩家是否是试玩
    public bool IsTest
    {
        get { return m_is_test; }
        set { m_is_test = value; }
    }

    // 比赛前等级
    public int OldLevel
    {
        get { return m_old_level; }
        set { m_old_level = value; }
    }

    // 比赛前经验
    public int OldExp
    {
        get { return m_old_exp; }
        set { m_old_exp = value; }
    }

    // 比赛后等级
    public int NewLevel
    {
        get { return m_new_level; }
        set { m_new_level = value; }
    }

    // 比赛后经验
    public int NewExp
    {
        get { return m_new_exp; }
        set { m_new_exp = value; }
    }

    // 比赛得分
    public int Score
    {
        get { return m_score; }
        set { m_score = value; }
    }

    // 当前吉豆
    public int Coins
    {
        get { return m_coins; }
        set { m_coins = value; }
    }

    // 战斗的第一分类
    public int FirstClassID
    {
        get { return m_first_class_id; }
        set { m_first_class_id = value; }
    }
    // 战斗的第二分类
    public int SecondClassID
    {
        get { return m_second_class_id; }
        set { m_second_class_id = value; }
    }

    // 战斗总使用时间
    public int UsedTime
    {
        get { return m_used_time; }
        set { m_used_time = value; }
    }
    // 答对的题数量
    public int CorrectNum
    {
        get { return m_correct_num; }
        set { m_correct_num = value; }
    }
    // 玩家原有的勋章数量（服务器传送）
    public int OldMedal
    {
        get { return m_old_medal; }
        set { m_old_medal = value; }
    }
    // 玩家当前的勋章数量（服务器传送）
    public int NewMedal
    {
        get { return m_new_medal; }
        set { m_new_medal = value; }
    }
    /// <summary>
    /// 每次战斗都需要重新创建（否则战斗后的数据不会被重置）
    /// </summary>
    public void ReCreate()
    {
        // Replaces the singleton's stored instance with a new object whose fields all hold their
        // initial defaults of false and 0. Any reference obtained earlier through Instance still
        // points at the old object and its old values, so callers must read Instance again after
        // this call.
        m_instance = new BattleSummary();
    }
}
