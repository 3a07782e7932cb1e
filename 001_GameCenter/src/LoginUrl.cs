using System;
using UnityEngine;

/// <summary>
/// Addresses on the web server: web data (server list and table bundle), login, register, change
/// password and the question media. All are built from WEB_ROOT, which comes from the
/// GAMECENTER_WEB setting and defaults to this machine; the fixed login address in GameCenterNet
/// is not used here.
/// </summary>
public static class LoginUrl
{
    /// <summary>
    /// Name of the setting (environment variable) that holds the web server root, for example
    /// "http://127.0.0.1:18080".
    /// </summary>
    public const string SETTING_NAME = "GAMECENTER_WEB";

    /// <summary>
    /// Used when the setting is not given: the stand-in web server on this machine.
    /// </summary>
    public const string DEFAULT_WEB_ROOT = "http://127.0.0.1:18080";

    // web服务器根地址，末尾不带"/"
    public static readonly string WEB_ROOT = read_web_root();

    // web数据：服务器列表、表格数据的地址与版本
    public static readonly string Web_Data_URL = WEB_ROOT + "/web_data";

    // web登陆
    public static readonly string LOGIN_URL = WEB_ROOT + "/login";

    // 注册账号
    public static readonly string REGISTER_URL = WEB_ROOT + "/register";

    // 修改密码
    public static readonly string CHANGE_PASSWORD_URL = WEB_ROOT + "/change_password";

    // 题目的图片和声音，QuestionDataStatus在后面加上 "/<名字>.vis" 或 "/<名字>.snd"
    public static readonly string QuestionData_URL = WEB_ROOT + "/question_data";

    private static string read_web_root()
    {
        string root = Environment.GetEnvironmentVariable(SETTING_NAME);
        if (string.IsNullOrEmpty(root))
        {
            root = DEFAULT_WEB_ROOT;
        }

        // A trailing "/" would double up with the "/..." the addresses above append.
        return root.TrimEnd('/');
    }
}
