/// <summary>
/// Declares a send-outcome callback and a test of whether a message object is correct.
/// </summary>
public delegate void SendModuleCallback(bool bSuccess, object msg_obj, NetError error);
public delegate bool SendModule_IsCorrectMessage(object msg_obj);
