/*
 * Declares click and download-update callback types and the field types a table cell can hold.
 */
using UnityEngine;
using Common;

public delegate void Click();

public delegate void DownladUpdateCallback(bool bSuccess, NetError error);

public enum FIELD_TYPE
{
	TYPE_INT,      ///< INT 
	TYPE_FLOAT,    ///< 浮点数 
	TYPE_STRING,   ///< 字符串 
	TYPE_DESC,     ///< 字符串描述信息，占用2个Cell  
	TYPE_UNKNOW,   ///< 未知类型 
};
