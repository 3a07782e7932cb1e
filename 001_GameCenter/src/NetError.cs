/*
 * Lists the network and login results, with success as zero and an explicit code for every other
 * case.
 */
using Net;

public enum NetError
{
    success = 0,
    need_to_update_download = 1,
    web_login_error_no_user = 2,
    web_login_error_password = 3,
    web_login_fail = 4,
    server_connect_fail = 5,
    account_is_in_use = 6,
    has_no_nick_name = 7,
    imei_invalid = 8,
    client_version_error = 9,
    user_reject = 10,
    server_maintain = 11,
    server_login_fail = 12,
    timeout = 13,
    unknown = 14,
}
