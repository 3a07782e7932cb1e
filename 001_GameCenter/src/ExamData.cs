/*
 * Declares the exam row type, keyed by id, and its exam_table class, registered under the resource
 * name exam.
 */
using System;
using Common;
using UnityEngine;

//遵循命名规范，命名与csv文件一致（除去后缀）
//客户端加后缀Data
//数组命名xxx_list
//类中数组写在结尾
//枚举写在类之前
[System.Serializable]
public class exam_table_data : CSVTableData
{
    //成员变量，命名与csv一致
    public int id;
    public int need_pass_level;
    public int need_player_level;
    public int need_pass_times;
    public string exam_question_type;
    public string unlock_question_type;
    public int quesiton_num;
    public int error_num;
    public int medal;
    

    /// <summary>
    /// Parses unlock_question_type as '#'-separated integers cast to QuestionType, building a new
    /// array on every read. Example: "1#3" gives the QuestionType values 1 and 3. An empty string,
    /// or any part that is not a number, makes int.Parse throw FormatException.
    /// </summary>
    public QuestionType[] UnlockQuestionType
    {
        get
        {
            string[] str_ary = unlock_question_type.Split(new char[] { '#' });
            QuestionType[] problemType = new QuestionType[str_ary.Length];
            for (int i = 0; i < str_ary.Length; i++)
            {
                problemType[i] = (QuestionType)int.Parse(str_ary[i]);
            }
            return problemType;
        }
    }
    ///<summary>
    ///element回调，用于自动注册.不支持多态。如果想让基类自动解析，需要新建一个OnRegisterBase。
    ///OnRegister中调用id_table的BindData
    ///根据excel表的id_table设置第一个参数key的类型
    ///</summary>
    public static new void OnRegister()
    {
        Bind<exam_table_data, exam_table>("exam");
    }
    //用来返回该数据用于作为这个表内查询keyList的Key，有个默认的RecordKey字段
    public override int Key()
    {
        return id;
    }
    
    //每个plaintext读完之后的回调，用于数据检查
    //服务器load表
    public override void on_load_file()
    {
        
    }
    
}

//表类，可将所有表类的单例放进一个表管理器~
[System.Serializable]
public class exam_table : CSVTable<exam_table_data>
{
}
