/// <summary>
/// Maps each of the five QuestionType values to a fixed display label, and any other value to a
/// fallback label.
/// </summary>
public static class QuestionTypeName
{
    public static string QuestionTypeToString(QuestionType t)
    {
        switch(t)
        {
        case QuestionType.Fill_In_The_Blanks:
            return "填空题";
        case QuestionType.Seqencing:
            return "排序题";
        case QuestionType.True_False:
            return "是非题";
        case QuestionType.Single_Choice:
            return "单选题";
        case QuestionType.Multiple_Choice:
            return "多选题";
        default:
            return "未知";
        }
    }
}
