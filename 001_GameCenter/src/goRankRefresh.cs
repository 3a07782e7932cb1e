/*
 * Polls the leaderboard the player is viewing and asks RankMgr for fresh data whenever that board
 * has never been loaded or its refresh interval from the global table has passed. enter picks the
 * board, with a class board chosen by first class id, and starts polling; exit stops it. A single
 * instance survives scene loads.
 */
using UnityEngine;
using System;
using Common;

public class goRankRefresh : MonoBehaviour 
{
	private static goRankRefresh m_instance;
	private bool m_is_running;
	private RankType m_current_rank_type;
	private int m_current_first_class_id;
	
	public static goRankRefresh Instance
	{
		get
		{
			return m_instance;	
		}	
	}

	void Awake() 
	{
		if (m_instance == null) 
		{
			m_instance = this;
			DontDestroyOnLoad(gameObject);	
		}
		else
		{
			Destroy(gameObject);	
		}
	}
		
	void Update() 
	{
		if (!m_is_running)
		{
			return ;	
		}
		
		RankList rank_list = Common.Singleton<RankMgr>.Instance.get_rank_list(m_current_rank_type);
		if (m_current_rank_type == RankType.Class)
		{
			RankListClass rank_list_class = (RankListClass)Singleton<RankMgr>.Instance.get_rank_list(RankType.Class);
			rank_list = rank_list_class.RankDict[m_current_first_class_id];
		}
		check_timeout(rank_list, m_current_first_class_id);
	}
	
	private bool is_timeout(RankList rank_list)
	{
		if (rank_list.StartTime == -1)	//一次都没刷新过
		{
			return true;
		}
		
		// StartTime is compared with Time.realtimeSinceStartup, so it must be on that clock. With
		// StartTime 100 and an interval of 60, the board is due at 160 or later.
		float time = Time.realtimeSinceStartup;
		float refresh_interval = Common.Singleton<GlobalTable>.Instance.get_rank_refresh_interval();
		if (time >= rank_list.StartTime + refresh_interval)	//刷新间隔过去了
		{
			return true;
		}
		return false;
	}
	
	public bool is_timeout(RankType rank_type, int first_class_id)
	{
		RankList rank_list = Singleton<RankMgr>.Instance.get_rank_list(rank_type);
		if (rank_type == RankType.Class)
		{
			RankListClass rank_list_class = (RankListClass)Singleton<RankMgr>.Instance.get_rank_list(RankType.Class);
			rank_list = rank_list_class.RankDict[first_class_id];
		}
		return is_timeout(rank_list);
	}
	
	private void check_timeout(RankList rank_list, int first_class_id)
	{
		if (!is_timeout(rank_list))
		{
			return ;	
		}
		
		// The start time is reset before the request goes out, so the next request waits a full
		// interval whether or not this one is answered.
		rank_list.reset_start_time();
		m_current_rank_type = rank_list.Type;
		m_current_first_class_id = first_class_id;
		m_is_running = true;
		Singleton<RankMgr>.Instance.server_request(m_current_rank_type, first_class_id);
	}
	
	/// <summary>
	/// Makes the given board the polled one; it is requested now only if it is due for refresh.
	/// </summary>
	public void enter(RankType rank_type, int first_class_id)
	{
		RankList rank_list = Singleton<RankMgr>.Instance.get_rank_list(rank_type);
		if (rank_type == RankType.Class)
		{
			RankListClass rank_list_class = (RankListClass)Singleton<RankMgr>.Instance.get_rank_list(RankType.Class);
			rank_list = rank_list_class.RankDict[first_class_id];
		}
		m_current_rank_type = rank_type;
		m_current_first_class_id = first_class_id;
		m_is_running = true;
		check_timeout(rank_list, first_class_id);
	}
	
	public void exit()
	{
		// Board start times are kept, so entering the same board again within its interval sends
		// no request.
		m_is_running = false;
	}
	
}
