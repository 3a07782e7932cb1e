/*
 * Item constants: a condition-parameter limit and Jiang_Hun IDs that decrease as level rises.
 */
using UnityEngine;

class ItemDefine
{
    public const int Max_Item_Condition_Script_Parameters = 3;

    public const uint Jiang_Hun_Level_1_ID = 300000003;
    public const uint Jiang_Hun_Level_2_ID = 300000002;
    public const uint Jiang_Hun_Level_3_ID = 300000001;
}
