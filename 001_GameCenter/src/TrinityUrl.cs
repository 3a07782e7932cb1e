using System.IO;
using UnityEngine;

/// <summary>
/// Where the table bundles are fetched from (the same web server as LoginUrl) and where the
/// external logger program lives.
/// </summary>
public static class TrinityUrl
{
    // 表格数据目录，调用者直接在后面接文件名，所以末尾带"/"
    public static readonly string CSVTablesURL = LoginUrl.WEB_ROOT + "/tables/";

    /// <summary>
    /// The logger program LoggerFactory.launch starts: "Logger" in the application's data folder.
    /// </summary>
    public static string LoggerFile()
    {
        return Path.Combine(Application.persistentDataPath, "Logger");
    }
}
