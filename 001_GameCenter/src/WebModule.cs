/*
 * Declares callbacks for web info, web login and question data download, each reporting success
 * and an error.
 */
using UnityEngine;

public delegate void RequestWebInfoCallback(bool bSuccess, NetError error);
public delegate void WebLoginCallback(bool bSuccess, NetError error);
public delegate void QuestionDataDownloadCallback(bool bSuccess, NetError error);
