/// <summary>
/// Lists script kinds with explicit codes from None as 0 to Max as 15, one past Npc.
/// </summary>
public enum eScriptType    //	这个编号与脚本编号相同
{
    None = 0,
    Item = 1,
    Buff = 2,
    Condition = 3,
    Mission = 4,
    MissionCondition = 5,
    MissionAction = 6,
    MissionReward = 7,
    MissionItemDrop = 8,
    SFXAction = 9,
    MonsAIAction = 10,
    Spawn = 11,
    FuBen = 12,
    NpcControl = 13,
    Npc = 14,

    Max = 15
};
