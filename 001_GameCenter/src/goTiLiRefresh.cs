/*
 * Runs the stamina recovery timer as a single component that survives scene changes. start sets
 * the interval, from the server's remaining seconds or the table default, and records a real-time
 * start. Update adds one point when the interval elapses, capped at the limit, then restarts with
 * the default interval. Between recoveries the countdown goes to the UI once per second as MM:SS,
 * and 00:00 is sent when stamina is full. Time.realtimeSinceStartup is used, so Time.timeScale
 * does not slow the countdown.
 */
using System;
using UnityEngine;

/// <summary>
/// 体力定时恢复，并向界面推送恢复倒计时；
/// 体力已满时界面倒计时显示为00:00
/// </summary>
public class goTiLiRefresh : MonoBehaviour
{
    /// <summary>
    /// Seconds from m_start_time until the next point. Only start sets it.
    /// </summary>
    private float m_interval; // 下一点体力恢复的时间
    private float m_start_time; // 起始时间
    /// <summary>
    /// Whole seconds already reported to the UI since m_start_time. check_ui_refresh adds one on
    /// each refresh.
    /// </summary>
    private float m_ui_fresh_delta_time; // UI刷新时的间隔
    private static goTiLiRefresh m_instance = null; // 单实例,切换场景不销毁
    private bool m_runnning; // 标志是否开始计时

    public static goTiLiRefresh Instance
    {
        get { return goTiLiRefresh.m_instance;}
    }
	/// <summary>
	/// 保留第一个实例，切换场景后新建的实例直接销毁
	/// </summary>
	private void Awake()
	{
		if( goTiLiRefresh.m_instance == null)
		{
			goTiLiRefresh.m_instance = this;
			GameObject.DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			GameObject.Destroy(this.gameObject);
		}
	}

    /// <summary>
    /// 计时到时恢复1点体力（不超过上限），然后重新开始倒计时；
    /// 未到时每秒刷新一次界面上的倒计时
    /// </summary>
    private void Update()
    {
        if (m_runnning == false)
            return;

        if (is_timeout())
        {
            // 超时，恢复一点体力，不超过上限
            if (LocalPlayer.Instance.TiLi < LocalPlayer.Instance.TiLi_Limit)
            {
                LocalPlayer.Instance.TiLi++;
				UIEventMgr.Instance.EventPool.Fire(EventID.TiLiRefreshed);  // 体力不足时按钮会锁定，恢复体力后立刻解锁
            }
            // Restarts even when stamina is full, so the timer keeps running and checks again
            // after each default interval.
            start(-1); // 重新开始倒计时
        }
        else
        {
            // 判断是否需要1秒更新主界面倒计时
            check_ui_refresh();
        }

    }

    // 第一种启动时的场景: 新用户登陆(此时的remain_time为-1或者0)
    // 第二种启动时的场景:从服务器获取到玩家的体力恢复剩余时间
    public void start(int remain_time)
    {
		// With full stamina the UI gets 00:00, but the countdown below still starts.
		if( LocalPlayer.Instance.TiLi >= LocalPlayer.Instance.TiLi_Limit )
		{
			ui_refresh(true);  // 关闭UI上的倒计时
		}
        // 拿到下一次体力恢复需要的时间
        if (remain_time <= 0)
        {
            // 默认值：使用配置表中的恢复间隔
            m_interval = Common.Singleton<GlobalTable>.Instance.get_tili_restore_interval();
        }
        else
        {
            m_interval = (float)remain_time;// 使用服务器端传过来的记录时间
        }

        // 记录起始时刻
        m_start_time = Time.realtimeSinceStartup;
        // 重置主界面刷新时间
        m_ui_fresh_delta_time = 0.0f;
        // 开始倒计时
        m_runnning = true;
        // 刷新主界面
        ui_refresh(false);
    }

    /// <summary>
    /// 判断下一次体力恢复1点的时间是否已经到了
    /// </summary>
    /// <returns></returns>
    private bool is_timeout()
    {
        float cur_time = Time.realtimeSinceStartup;
        if (cur_time >= m_start_time + m_interval)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检查是否进行每秒一次的倒计时刷新
    /// </summary>
    private void check_ui_refresh()
    {
        float cur_time = Time.realtimeSinceStartup;
        // Fires at most once per frame, for each whole second after start. If a frame arrives
        // several seconds late, the missed refreshes follow over the next frames.
        if (cur_time >= m_start_time + m_ui_fresh_delta_time + 1.0f)
        {
            m_ui_fresh_delta_time += 1.0f;

            // 刷新UI
            ui_refresh(false);
        }
    }

    private void ui_refresh(bool bStop)
    {
        int remain_seconds = 0;
        if (!bStop)
        { // 体力已满的情况下是否还要倒计时？不倒计时
			// Nothing is sent when stamina is full, because start has already sent 00:00.
			if( LocalPlayer.Instance.TiLi >= LocalPlayer.Instance.TiLi_Limit )
                return;

            remain_seconds = get_remain_seconds();
        }
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire(EventID.TiLiRefresh, new Refresh_TiLi_CutDown_Args(get_disp_string(remain_seconds)));
    }
    /// <summary>
    /// 获取显示在界面上的时间值
    /// </summary>
    /// <returns></returns>
    private string get_disp_string(int remain_seconds)
    {
        TimeSpan l_time= TimeSpan.FromSeconds((double)(remain_seconds));
        // Shows only minutes and seconds. For example, 125 s shows 02:05.
        string strTime = string.Format("{0:D2}:{1:D2}", l_time.Minutes, l_time.Seconds);        
        return strTime;
    }
    /// <summary>
    /// 引导时需要获得倒数时间
    /// </summary>
    /// <returns></returns>
    public int get_remain_seconds()
    {
        if (!m_runnning)
            return 0;

        float cur_time = Time.realtimeSinceStartup;
        // The cast truncates toward zero, and negatives are clamped to 0. For example, 59.7 s left
        // gives 59.
        int remain_seconds = (int)(m_start_time + m_interval - cur_time);
        if (remain_seconds < 0)
        {
            remain_seconds = 0;
        }
        return remain_seconds;

    }
}
