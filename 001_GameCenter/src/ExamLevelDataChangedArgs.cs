/*
 * Event arguments holding new unlocked and passed level numbers, both starting at zero.
 */
using System;

public class ExamLevelDataChangedArgs : EventArgs
{
    public int new_unlocked_level;
    public int new_passed_level;

    public ExamLevelDataChangedArgs()
    {
        new_unlocked_level = 0;
        new_passed_level = 0;
    }
}
