/*
 * Sends game log text to an external logger program through its standard input. LoggerFactory
 * keeps Logger channel descriptors in a list whose positions must match channel id minus one.
 * launch starts the program named by TrinityUrl.LoggerFile, keeps its stdin writer and first
 * writes one header line per channel. output then writes one line per message, prefixed with the
 * control code and channel id in hex. When the process exits the writer is dropped, and output
 * returns without writing until launch succeeds again.
 */
using UnityEngine;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using Common;

/// <summary>
/// logger的mason系统,此类应用场景于game代码中.
/// </summary>
public class Logger
{
	public int m_channel_id;		//通道ID
	public string m_channel_name;	//通道描述
	public Color m_normal_text_color;	//平时颜色
	public bool m_is_output_to_unity_log;	//该channel是否需要打印到unity log窗口

	public Logger(int channel_id, string channel_name, Color normal_text_color, bool is_output_to_unity_log)
	{
		m_channel_id = channel_id;
		m_channel_name = channel_name;
		m_normal_text_color = normal_text_color;
		m_is_output_to_unity_log = is_output_to_unity_log;
	}

	public void info(string format, params object[] values) { }

	public void warn(string format, params object[] values) { }

	public void error(string format, params object[] values) { }
}

/// <summary>
/// logger管理类
/// </summary>
public class LoggerFactory : Singleton<LoggerFactory>
{
	/// <summary>
	/// Highest channel id register accepts.
	/// </summary>
	public const int MaxChannels = 10;
	private List<Logger> m_logger_list= new List<Logger>();

	private Process m_process;
	private StreamWriter m_logger;

	public LoggerFactory()
	{
		// Ids are registered as 1 and 2 in that order, so get_logger's index id-1 finds each one;
		// this lookup depends on ids being registered consecutively from 1.
		register(1, "Unity", Color.black, false);
		register(2, "出题相关", Color.black, false);
	}

	bool register(int channel_id, string channel_name, Color normal_text_color, bool is_output_to_unity_log)
	{
		if (channel_id > MaxChannels)
		{
			Utility.error_printf("LoggerFactory::register - channel_id overflow! max({0}) ", MaxChannels);
			return false;
		}
		// Entries are appended by position, not placed by channel_id, and duplicate ids are not
		// checked.
		m_logger_list.Add(new Logger(channel_id, channel_name, normal_text_color,is_output_to_unity_log));
		return true;
	}

	//程序退出时
	void process_Exited(object sender, System.EventArgs e)
	{
		m_logger = null;
		m_process = null;
	}

	//生成一个logger窗口，注册自己的收发流
	public bool launch()
	{
		if (m_process != null)
		{
			// Detaching the handler means a previously launched process that exits later cannot
			// null the writer of the new one.
			m_process.Exited -= process_Exited;
		}

		ProcessStartInfo psi = new ProcessStartInfo();
		psi.ErrorDialog = false;
		// UseShellExecute must be false for standard input to be redirected.
		psi.UseShellExecute = false;
		psi.CreateNoWindow = true;
		psi.RedirectStandardInput = true;
		psi.FileName = TrinityUrl.LoggerFile();
		psi.Arguments = string.Empty;
		m_process = Process.Start(psi);
		if (m_process != null)
		{
			m_logger = m_process.StandardInput;
			init_channel_info();
			// Exited only fires when EnableRaisingEvents is true.
			m_process.EnableRaisingEvents = true;
			m_process.Exited += process_Exited;
			return true;
		}

		return false;
	}

	public void kill_process()
	{
		//此时的崩溃退出stay_open依然为true,无法在OtherWindow退出进程,要强制退出
		if (m_process != null)
		{
			m_process.Kill();
		}
	}
	
	/// <summary>
	/// 此函数用于游戏应用程序输出字符串到logger窗口
	/// </summary>
	public void output(int channel_id, int control_code, string format, params object[] values)
	{
		if (m_logger == null)
		{
			return;
		}

		if (channel_id < 1 || channel_id > m_logger_list.Count)
		{
			Utility.error_printf("channel id({0}) not registered!", channel_id);
			return;
		}

		Logger info = get_logger(channel_id);
		string text = Utility.str_printf(format, values);
		// For example, control_code 3, channel 2 and text "hi" give the line "32hi".
		string out_string = string.Format("{0:x1}{1:x1}{2}", control_code, info.m_channel_id, text);
		m_logger.WriteLine(out_string);

		// Channels flagged for it also echo the plain text, without the prefix, to the Unity
		// console.
		if (info.m_is_output_to_unity_log)
			UnityEngine.Debug.Log(text);
	}

	public void init_channel_info()
	{
		foreach (Logger info in m_logger_list)
		{
			//channel 颜色初始化
			string out_string = string.Format("{0:x1}{1:x1}{2:x4}{3}", 0xff, info.m_channel_id, Utility.colorToUint(info.m_normal_text_color), info.m_channel_name);
			if (m_logger != null)
			{
				m_logger.WriteLine(out_string);
			}
			else
				UnityEngine.Debug.Log("init_channel_info: m_logger==null!");
		}
	}

	public Logger get_logger(int channel_id)
	{
		if (channel_id < 1 || channel_id > m_logger_list.Count)
		{
			Utility.error_printf("channel id({0}) not registered!", channel_id);
			return null;
		}

		// Ids are 1-based, so channel 1 is at index 0.
		return m_logger_list[channel_id-1];
	}
}
