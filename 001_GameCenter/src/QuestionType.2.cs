using UnityEngine;

public enum QuestionResourceType
{
    None = 0,
    Picture,
    Sound,
    /// <summary>
    /// Max is 3, one past Sound.
    /// </summary>
    Max,
}

public enum QuestionType
{
    None = 0,
    Fill_In_The_Blanks = 1,//填空题
    Seqencing = 2,//图片问答
    True_False = 3,//判断题
    Single_Choice = 4,//单项选择
    Multiple_Choice = 5, //多选题
    /// <summary>
    /// Max is 6, one past the last type, so valid question types are 1 to 5.
    /// </summary>
    Max = 6,    //上限
}

public enum RankType
{
    Total,
    Weekly,
    Class,
    Challenge,
}
