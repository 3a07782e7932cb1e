using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Where the table bundles are fetched from (the same web server as LoginUrl) and where the
/// external logger program lives.
/// </summary>
public static class TrinityUrl
{
    /// <summary>
    /// Name of the setting (environment variable) that holds the path of the logger program.
    /// </summary>
    public const string LOGGER_SETTING_NAME = "GAMECENTER_LOGGER";

    // 表格数据目录，调用者直接在后面接文件名，所以末尾带"/"
    public static readonly string CSVTablesURL = LoginUrl.WEB_ROOT + "/tables/";

    /// <summary>
    /// The logger program LoggerFactory.launch starts: the GAMECENTER_LOGGER setting, or "Logger"
    /// in the application's data folder when it is not given.
    /// </summary>
    public static string LoggerFile()
    {
        string file = Environment.GetEnvironmentVariable(LOGGER_SETTING_NAME);
        if (string.IsNullOrEmpty(file))
        {
            file = Path.Combine(Application.persistentDataPath, "Logger");
        }
        return file;
    }
}
