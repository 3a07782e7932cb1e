/*
 * Event arguments pairing an ePopSystemType with an ePopSystemCallBack; both are fixed in the
 * constructor and read back through the two getter methods, since neither has a setter.
 */
using System;



public class OpenSystemPopUpArgs : EventArgs
{
    private ePopSystemType pop_type;
    private ePopSystemCallBack pop_callback;
    public OpenSystemPopUpArgs(ePopSystemType type, ePopSystemCallBack call_back)
    {
        pop_type = type;
        pop_callback = call_back;
    }
    public ePopSystemType get_pop_system_type_args()
    {
        return pop_type;
    }
    public ePopSystemCallBack get_pop_system_callback()
    {
        return pop_callback;
    }
}
