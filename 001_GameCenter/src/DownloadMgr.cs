/*
 * Fetches a JSON description of the game data and servers, then downloads the data bundle and
 * installs its tables. start_request_data_info runs a coroutine that reads the JSON and reports
 * through the request callback; a successful parse fills the server list, default user name and
 * the data URL, size and version. start_download needs that URL: it opens a WWW request that
 * Update polls every frame, reporting progress to the UI callback and, on completion, handing the
 * bundle's CSVTables to RuntimeTables and reporting through the download callback. The component
 * sets itself as Instance in Awake and survives scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Boomlagoon.JSON;

public class DownloadMgr : MonoBehaviour
{
    /// <summary>
    /// Version number taken from the data URL during parsing and written to PlayerPrefs as
    /// DataVersion once a download succeeds.
    /// </summary>
    private int m_data_version = 0;
    private string m_data_size;
    private string m_data_url;

    /// <summary>
    /// Non-null only while a download is in flight; Update does nothing while it is null.
    /// </summary>
    private WWW m_data_www = null;
    private ServerInfo m_current_server_info = null;
    private List<ServerInfo> m_server_list = new List<ServerInfo>();
    private RequestWebInfoCallback m_request_web_info_callback = null;
    private DownladUpdateCallback m_download_update_callback = null;
    private UpdateModule_UIUpdate m_ui_update_callback = null;

    private string m_default_username = string.Empty;
    public string DataSize
    {
        get { return m_data_size; }
        set { m_data_size = value; }
    }

    public List<ServerInfo> ServerList
    {
        get { return m_server_list; }
    }

    public ServerInfo CurrentServerInfo
    {
        get { return m_current_server_info; }
        set { m_current_server_info = value; }
    }

    public string DefaultUserName
    {
        get { return m_default_username; }
        set { m_default_username = value; }
    }

    private void Awake()
    {
        // Each Awake overwrites the static instance, so the most recently woken component is the
        // one Instance returns.
        m_instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Update()
    {
        if (null == m_data_www)
            return;

        if (m_data_www.isDone)
        {
            // A finished request counts as failed if it carries error text or yields no asset
            // bundle; either way the download callback gets false with NetError.unknown.
            if (!string.IsNullOrEmpty(m_data_www.error)
                || null == m_data_www.assetBundle)
            {
                Debug.LogError(m_data_www.error);
                download_error(NetError.unknown);
            }
            else if (m_data_www.assetBundle.mainAsset == null)
            {
                Debug.LogError("Download Error: assetBundle.mainAsset == null");
                download_error(NetError.unknown);
            }
            else
            {
                // The tables are installed and the version saved before download_success, so the
                // callback already sees the new data.
                RuntimeTables.Instance.set_table_object(m_data_www.assetBundle.mainAsset as CSVTables);
                PlayerPrefs.SetInt("DataVersion", m_data_version);

                if (false == GameCenterAI.Instance.AlreadyDownloadUpdate)
                {
                    GameCenterAI.Instance.AlreadyDownloadUpdate = true;
                }

                download_success();

                // Unload(false) frees the bundle but keeps objects already loaded from it, so the
                // installed tables stay usable.
                m_data_www.assetBundle.Unload(false);
                m_data_www.Dispose();
                Debug.Log("Download finished!");
            }

            // Clearing the request on every finished path stops Update from handling it again next
            // frame.
            m_data_www = null;
        }
        else
        {
            Debug.Log("Download Progress = " + m_data_www.progress);
            if (null != m_ui_update_callback)
            {
                m_ui_update_callback(m_data_www.progress, "正在下载更新......" + m_data_size);
            }
        }
    }

    private static DownloadMgr m_instance = null;

    public static DownloadMgr Instance
    {
        get
        {
            return m_instance;
        }
    }

    public void start_request_data_info(RequestWebInfoCallback callback)
    {
        m_request_web_info_callback = callback;
        StartCoroutine(request_data_info(LoginUrl.Web_Data_URL));
    }

    public void start_download(DownladUpdateCallback callback, UpdateModule_UIUpdate ui_update_callback)
    {
        m_download_update_callback = callback;
        m_ui_update_callback = ui_update_callback;
        Debug.Log("begin_download..." + m_data_url);

        if (null != m_ui_update_callback)
        {
            m_ui_update_callback(0, "正在下载更新......" + m_data_size);
        }

        // m_data_url is only set by parse_request_data_info, so this needs a successful info
        // request first; completion is picked up in Update.
        m_data_www = new WWW(m_data_url);
    }

    private void download_success()
    {
        if (null != m_ui_update_callback)
        {
            m_ui_update_callback(1.0f, "正在下载更新......" + m_data_size);
        }

        if (null != m_download_update_callback)
        {
            m_download_update_callback(true, NetError.success);
        }
    }

    private void download_error(NetError error)
    {
        m_data_www = null;

        if (null != m_download_update_callback)
        {
            m_download_update_callback(false, error);
        }
    }

    private void parse_request_data_info(string text)
    {
        try
        {
            Debug.Log("parse_request_data_info... " + text);

            // Any parse or field error below, including int.Parse and bool.Parse on malformed
            // values, lands in the catch and reports NetError.unknown.
            JSONObject js_root = JSONObject.Parse(text);
            if (null != js_root)
            {
                string client_version = js_root["client_version"].ToString();
                // A client version that differs from GameCenterAI's stops the parse before any
                // state changes, as does the maintenance flag below.
                if (client_version != GameCenterAI.Instance.ClientVersion)
                {
                    request_data_info_error(NetError.client_version_error);
                    return;
                }

                bool maintain = bool.Parse(js_root["maintain"].ToString());
                if (maintain)
                {
                    request_data_info_error(NetError.server_maintain);
                    return;
                }

                // The default account name is optional; when absent the previous value is kept.
                if (js_root["default_account_name"] != null)
                {
                    m_default_username = js_root["default_account_name"].ToString();
                }

                // Clearing the current server first makes select_default_server run whenever a
                // servers array is present; if the array is missing, the list stays empty and an
                // error is reported.
                m_current_server_info = null;
                m_server_list.Clear();
                JSONArray js_servers = js_root.GetArray("servers");
                if (null != js_servers)
                {
                    foreach (JSONValue js_server in js_servers)
                    {
                        ServerInfo info = new ServerInfo();
                        info.server_id = int.Parse(js_server.Obj["server_id"].ToString());
                        info.ip = js_server.Obj["ip"].ToString();
                        info.name = js_server.Obj["name"].ToString();
                        info.port = int.Parse(js_server.Obj["port"].ToString());
                        // The JSON field star marks the server to preselect.
                        info.default_server = bool.Parse(js_server.Obj["star"].ToString());

                        m_server_list.Add(info);
                    }

                    if (null == m_current_server_info)
                    {
                        select_default_server();
                    }
                }
                else
                {
                    request_data_info_error(NetError.unknown);
                    return;
                }

                m_data_size = js_root["datasize"].ToString();
                m_data_url = js_root["dataurl"].ToString();
                // The version is the text between the first '$' and the next '.' of the data URL,
                // e.g. 'data$7.bundle' gives 7; a URL without '$' throws and reports unknown.
                m_data_version = int.Parse(m_data_url.Split('$')[1].Split('.')[0]);

                int version = PlayerPrefs.GetInt("DataVersion", -1);
                if (version != m_data_version)
                {
                    request_data_info_success(NetError.need_to_update_download);
                }
                else
                {
                    request_data_info_success(NetError.need_to_update_download);
                }
            }
            else
            {
                request_data_info_error(NetError.unknown);
            }
        }
        catch (System.Exception)
        {
            request_data_info_error(NetError.unknown);
        }
    }

    private void request_data_info_success(NetError error)
    {
        if (null != m_request_web_info_callback)
        {
            m_request_web_info_callback(true, error);
        }
    }

    private void request_data_info_error(NetError error)
    {
        if (null != m_request_web_info_callback)
        {
            m_request_web_info_callback(false, error);
        }
    }

    private IEnumerator request_data_info(string web_url)
    {
        WWW www = new WWW(web_url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            parse_request_data_info(www.text);
        }
        else
        {
            Debug.Log(www.error);
            request_data_info_error(NetError.unknown);
        }
    }

    private void select_default_server()
    {
        bool selected = false;
        // Picks the first server flagged as default; without one it falls back to the first entry,
        // and with an empty list it logs an error and leaves no current server.
        for (int i = 0; i < m_server_list.Count; ++i)
        {
            ServerInfo server = m_server_list[i];
            if (server.default_server)
            {
                m_current_server_info = server;
                selected = true;
                Debug.Log("server ip=" + server.ip + ", port=" + server.port);
                break;
            }
        }

        if (false == selected)
        {
            if (0 == m_server_list.Count)
            {
                Debug.LogError("has no server list");
                return;
            }

            m_current_server_info = m_server_list[0];
        }
    }

    public void OkayButtonDelegate()
    {
        
    }

    private void display_error()
    {
	}

    public void display_maintain()
    {
    }
}
