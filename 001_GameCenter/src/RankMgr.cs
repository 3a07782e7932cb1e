/*
 * Keeps the client's leaderboards and exchanges them with the server. init creates one list per
 * rank type, with a RankListClass for the class type, and must run before any other call, since
 * every lookup indexes that dictionary. server_request turns a rank type into a numeric rank id
 * and sends it; the reply callback passes the players to read_from_server, which routes them by
 * rank id, and then fires RankDownload for the UI. server_request_player_data locks UI input and
 * asks for one player's details; its callback builds a RankPlayerDetail, fires ShowFriendDetail,
 * and unlocks input on every outcome.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

using NetMessage;

using Common;

public class RankMgr : Singleton<RankMgr> 
{
	private Dictionary<int, RankList> m_rank_dict = new Dictionary<int, RankList>();

	public RankMgr() 
	{
	
	}
	
	public bool init()
	{
		// Clearing first lets init run again without Dictionary.Add throwing on keys that already
		// exist.
		m_rank_dict.Clear();
		
		m_rank_dict.Add((int)RankType.Total, new RankList(RankType.Total));
		m_rank_dict.Add((int)RankType.Weekly, new RankList(RankType.Weekly));
		m_rank_dict.Add((int)RankType.Class, new RankListClass());
		m_rank_dict.Add((int)RankType.Challenge, new RankList(RankType.Challenge));
		return true;
	}
	
	public void read_from_server(sc_rank_refresh msg)
	{
		// A failed refresh leaves the stored lists untouched.
		if (!msg.result)
		{
			return ;
		}
		
		// Ids below 300 name a class board by its first class id, so rank_id 150 updates class
		// board 150. Ids 300, 301 and 302 are the total, weekly and challenge boards, and any
		// higher id is dropped.
		if (msg.rank_id < 300)
		{
			((RankListClass)(m_rank_dict[(int)RankType.Class])).read_from_server(msg.rank_id, msg.players);
		}
		else if (msg.rank_id == 300)
		{
			m_rank_dict[(int)RankType.Total].read_from_server(msg.players);
		}
		else if (msg.rank_id == 301)
		{
			m_rank_dict[(int)RankType.Weekly].read_from_server(msg.players);
		}
		else if (msg.rank_id == 302)
		{
			m_rank_dict[(int)RankType.Challenge].read_from_server(msg.players);
		}
	}
	
	public RankList get_rank_list(RankType rank_type)
	{
		return m_rank_dict[(int)rank_type];
	}
	
	private void ReceiveRankDataCallback(bool bSuccess, object msg_obj, NetError error)
	{
		//向服务器发送请求：请求更新排行榜数据
		Debug.Log("----------- ReceiveRankDataCallback: result = " + bSuccess + ", error = " + error);
		if (bSuccess)
		{
			//服务器返回成功，更新好友排行榜数据
			sc_rank_refresh data = (sc_rank_refresh)msg_obj;
			
			Singleton<RankMgr>.Instance.read_from_server(data);
			
			//发事件
			Singleton<UIEventMgr>.Instance.EventPool.Fire(UIEventType.RankDownload);
		}
		else
		{
			GameCenterAI.Instance.show_toast("连接服务器失败，无法刷新排行榜");	
		}
	}
	
	public void server_request(RankType rank_type, int first_class_id)
	{
		cs_rank_refresh data = new cs_rank_refresh();
		data.char_id = (int)(LocalPlayer.Instance.CharacterId);
		// This mapping mirrors the one in read_from_server; for a rank type not listed here,
		// nothing is sent.
		switch (rank_type)
		{
		case RankType.Class:
			data.rank_id = first_class_id;
			break;
		case RankType.Total:
			data.rank_id = 300;
			break;
		case RankType.Weekly:
			data.rank_id = 301;
			break;	
		case RankType.Challenge:
			data.rank_id = 302;
			break;
		default:
			return;
		}
		SendModule.Instance.start((int)INT_PROTOCOL.CS_RANK_REFRESH, 
			data,
			new SendModuleCallback(this.ReceiveRankDataCallback));
	}
	
	private void PlayerDataServerCallback(bool bSuccess, object msg_obj, NetError error)
	{
		//向服务器发送请求：获得玩家信息
		Debug.Log("----------- PlayerDataServerCallback: result = " + bSuccess + ", error = " + error);
		if (bSuccess)
		{
			// 收到服务器返回，成功
			sc_refresh_rank_player_detail_response refresh_data = (sc_refresh_rank_player_detail_response)msg_obj;
			// The transport can succeed while the server still reports failure in result, and that
			// case gets its own toast.
			if (refresh_data.result)
				{
					// 服务器返回成功
					RankPlayerDetail player_data = new RankPlayerDetail();
					player_data.character_id = refresh_data.info.char_id;
					player_data.nick_name = refresh_data.info.nickname;
					player_data.icon_id = refresh_data.info.icon_id;
					player_data.sex = refresh_data.info.sex;
					player_data.area = refresh_data.info.area;
					player_data.level = refresh_data.info.total_lv;
					player_data.weekly_score = refresh_data.info.score;
					player_data.win_num = refresh_data.info.victory_num;
					player_data.lose_num = refresh_data.info.lose_num;
					player_data.tie_num = refresh_data.info.draw_num;
					
					// Adds one entry per main class, carrying its id, level and experience.
					foreach(sc_refresh_rank_player_detail_response.main_class_info info in refresh_data.main_calss_data)
					{
						RankPlayerDetailClassInfo class_info = new RankPlayerDetailClassInfo();
						class_info.first_class_id = info.main_class_id;
						class_info.level = info.level;
						class_info.exp = info.exp;
						player_data.class_info_list.Add(class_info);
					}
					
					ShowPlayerInfoArgs args = new ShowPlayerInfoArgs(player_data);
					
					
					//发事件
					Singleton<UIEventMgr>.Instance.EventPool.Fire(UIEventType.ShowFriendDetail, args);
				}
					else
				{
					GameCenterAI.Instance.show_toast("无法获得玩家信息");	
				}
		}
		else
		{
			GameCenterAI.Instance.show_toast("连接服务器失败，无法获得玩家信息");
		}
		
		// Runs after success and after both failure paths, releasing the lock taken in
		// server_request_player_data.
		GameCenterAI.Instance.BlockInput(false);	//UI解除锁定
	}
	
	public void server_request_player_data(int character_id)
	{
		GameCenterAI.Instance.BlockInput(true);	//向服务器发送请求，UI锁定
		
		cs_refresh_rank_player_detail_request data = new cs_refresh_rank_player_detail_request();
		data.player_id = character_id;
		SendModule.Instance.start((int)INT_PROTOCOL.CS_REFRESH_RANK_PLAYER_DETAIL_REQUEST, data, new SendModuleCallback(this.PlayerDataServerCallback));
		
	}	
}
