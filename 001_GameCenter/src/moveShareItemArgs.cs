/*
 * Event argument carrying one MoveDirection, read through get_move_direction.
 */
using System;

public class moveShareItemArgs : EventArgs
{
    private MoveDirection direction;
   

    public moveShareItemArgs(MoveDirection dir)
    {
        direction = dir;
    }
    public MoveDirection get_move_direction()
    {
        return direction;
    }
}
