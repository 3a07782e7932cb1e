/*
 * Event argument carrying one QuestionType value in a public field.
 */
using System;
public class TransQuestionType : EventArgs {
    public QuestionType m_questiontype;
    public TransQuestionType(QuestionType type) {
        m_questiontype = type;
    }
}
