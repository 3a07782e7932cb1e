using UnityEngine;

/// <summary>
/// One entry of the "servers" list in the web data JSON; DownloadMgr fills one per entry and keeps
/// the chosen one as CurrentServerInfo, whose ip and port the login connects to.
/// </summary>
public class ServerInfo
{
    public int server_id;           // 服务器ID，web登陆时上报
    public string ip;               // login服务器地址
    public string name;             // 服务器名称
    public int port;                // login服务器端口
    public bool default_server;     // 推荐服务器（web数据中的star）
}
