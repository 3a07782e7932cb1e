/*
 * Static helpers that turn strings into byte arrays and back through two shared Encoding fields.
 * The fields utf8 and gb2312 are both assigned Encoding.UTF8, so the GB2312-named methods encode
 * and decode exactly as the UTF-8 ones do.
 */
using UnityEngine;
using System;
using System.Text;

namespace Common
{
	/// <summary>
	/// 转换编码，方便语言包与服务器端交互的数据转码。（编码有ASCII,GB2312，UTF-8，UNICODE等）
	/// </summary>
	public class CodeConverter
	{
		public CodeConverter()
		{
		}

		private static Encoding utf8 = Encoding.UTF8;
		private static Encoding gb2312 = Encoding.UTF8;

		public static string UTF8BytesToString(byte[] bytes)
		{
			// A null array gives an empty string here, while the GB2312 form below gives null.
			if (bytes == null)
			{
				return string.Empty;
			}

			return utf8.GetString(bytes);
		}

		public static byte[] UTF8StringToBytes(string s)
		{
			// An empty string gives null rather than an empty array, so callers must check the
			// result for null.
			if ((s == null) || (s.Length == 0))
			{
				return null;
			}

			return utf8.GetBytes(s);
		}
		
		public static string GB2312BytesToString(byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}
			else
			{
				return gb2312.GetString(bytes);
			}
		}
		

		public static byte[] GB2312StringToBytes(string s)
		{
			if (s == null)
			{
				return null;
			}
			else
			{
				return gb2312.GetBytes(s);
			}
		}
		
		public static byte[] GB2312ToUTF8(byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}
			else
			{
				return System.Text.Encoding.Convert(utf8, gb2312, bytes);
			}
		}

		public static string utf8_to_gb2312(string utf8String)
		{
			// This method ignores the static fields: it looks GB2312 up by name on each call, and
			// the local gb2312 shadows the field of the same name.
			System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");
			byte[] gb2312Bytes = System.Text.Encoding.Default.GetBytes(utf8String);
			byte[] utf8Bytes = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, gb2312, gb2312Bytes);
			return gb2312.GetString(utf8Bytes);
		}
	}
}
