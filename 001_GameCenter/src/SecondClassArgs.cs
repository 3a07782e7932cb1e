/*
 * Event argument whose constructor stores its data in first_class_id.
 */
using System;

public class SecondClassArgs : EventArgs
{
    public int first_class_id;
    public SecondClassArgs(int data) 
    {
        first_class_id = data;
    }
}
