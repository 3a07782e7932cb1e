using UnityEngine;

/// <summary>
/// Both delegates have the same signature as the other module callbacks.
/// </summary>
public delegate void LoginCallback(bool bSuccess, NetError error);
public delegate void LoginModuleCallback(bool bSuccess, NetError error);
