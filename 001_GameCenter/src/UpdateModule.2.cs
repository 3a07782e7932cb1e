using UnityEngine;

public delegate void UpdateModuleCallback(bool bSuccess, NetError error);

public delegate void UpdateModule_GetServerInfo();
public delegate void UpdateModule_UIUpdate(float progress, string disp_text);
