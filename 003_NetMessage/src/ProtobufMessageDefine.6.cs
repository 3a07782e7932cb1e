using System.Collections.Generic;
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using NetMessage;


public sealed partial class ProtobufMessageDefine : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Reads one cs_login_gate. A non-null instance is merged into: fields present on the wire
  /// overwrite, absent ones keep their value. A null instance gives a new object even for an empty
  /// message, so the return value is never null.
  /// </summary>
  private static global::NetMessage.cs_login_gate Read(global::NetMessage.cs_login_gate instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which ends
    // the loop. Fields may come in any order, and a scalar field sent twice keeps the last value.
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          // The object is created on the first field of any kind, including unknown ones, so it
          // exists before any member is assigned.
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          // account_id is read as unsigned, so a value above int.MaxValue such as 3000000000 stays
          // positive.
          instance.account_id = source.ReadUInt32();
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          instance.character_id = source.ReadUInt32();
          continue;
        case 3:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          // AppendBytes adds to the existing array rather than replacing it. If field 3 appears
          // twice, the runs are joined, e.g. 4 bytes then 2 bytes give a 6-byte login_code.
          instance.login_code = ProtoReader.AppendBytes(instance.login_code, source);
          continue;
        case 4:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          // is_robot is a plain int32, not a bool, and any value sent is kept as is.
          instance.is_robot = source.ReadInt32();
          continue;
        case 5:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          List<global::NetMessage.Receipt> receiptList = instance.receipts;
          if (receiptList == null)
            receiptList = new List<global::NetMessage.Receipt>();
          // The field number that started this run is kept so the loop below only continues while
          // the next header has the same number.
          int fieldNumber = source.FieldNumber;
          // Each receipt is a length-delimited sub-message. StartSubItem limits the reader to its
          // length, and EndSubItem must follow so reading resumes right after it. Receipts
          // separated by other fields come back through the switch on a later pass.
          do
          {
            List<global::NetMessage.Receipt> targetReceipts = receiptList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Passing null makes the Receipt reader build a fresh object per element, so entries
            // never share state.
            global::NetMessage.Receipt receipt = Read((global::NetMessage.Receipt) null, source);
            ProtoReader.EndSubItem(token, source);
            targetReceipts.Add(receipt);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          // Unknown field numbers are skipped according to their wire type, so messages carrying
          // fields this side does not know still parse; their contents are dropped.
          source.SkipField();
          continue;
      }
    // An empty payload has no headers at all, yet the caller still gets a default object.
    if (instance == null)
      instance = new global::NetMessage.cs_login_gate();

    return instance;
  }

  /// <summary>
  /// This message has no fields, so after the type check nothing is written and it encodes to zero
  /// bytes.
  /// </summary>
  private static void Write(global::NetMessage.cs_character_info_request instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    // Only an exact type match is accepted. A subclass instance throws here instead of being
    // written with the base layout, which would lose its extra members.
    if (type != typeof (global::NetMessage.cs_character_info_request))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_character_info_request), type);
  }

  private static global::NetMessage.cs_character_info_request Read(global::NetMessage.cs_character_info_request instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (instance == null)
        instance = new global::NetMessage.cs_character_info_request();
      
      // Every field is skipped, so any bytes sent for this message are accepted and discarded.
      source.SkipField();
    }
    
    if (instance == null)
      instance = new global::NetMessage.cs_character_info_request();
    return instance;
  }

  /// <summary>
  /// Unlike most writers here, result, vigour and time are written even when zero, so the reader
  /// always receives them.
  /// </summary>
  private static void Write(global::NetMessage.sc_start_answer_response instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    
    if (type != typeof (global::NetMessage.sc_start_answer_response))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_start_answer_response), type);
    
    int result = instance.result;
    // The header is (field << 3) | wire type, so field 1 as varint is the byte 0x08. A negative
    // int32 is sign-extended to a 10-byte varint, so result -1 costs 11 bytes with its header.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(result, dest);
    
    List<global::NetMessage.question_info> questions = instance.questions;
    List<global::NetMessage.question_info> questionList;

    // A null list writes nothing, exactly like an empty list, so the reader cannot tell the two
    // apart.
    if (questions != null)
    {
      questionList = questions;
      using (List<global::NetMessage.question_info>.Enumerator enumerator = questionList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          global::NetMessage.question_info question = enumerator.Current;
          // Each question is its own field-2 entry with wire type 2 (header 0x12), not one packed
          // block.
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          // StartSubItem and EndSubItem bracket the nested write so its length prefix gets filled
          // in. They must stay paired around exactly one Write call.
          SubItemToken token = ProtoWriter.StartSubItem((object) question, dest);
          Write(question, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
    
    int vigour = instance.vigour;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(vigour, dest);
    
    int time = instance.time;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(time, dest);
    
    // bufs is the last field, so a null list can return at once. Any field added after it must not
    // sit behind this return.
    List<global::NetMessage.buf_info> bufs = instance.bufs;
    if (bufs == null)
      return;
    List<global::NetMessage.buf_info> bufList = bufs;
    using (List<global::NetMessage.buf_info>.Enumerator enumerator = bufList.GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        global::NetMessage.buf_info buf = enumerator.Current;
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) buf, dest);
        Write(buf, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
  }

  private static global::NetMessage.sc_start_answer_response Read(global::NetMessage.sc_start_answer_response instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.sc_start_answer_response();
          instance.result = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.sc_start_answer_response();
          List<global::NetMessage.question_info> questionInfoList = instance.questions;
          if (questionInfoList == null)
            questionInfoList = new List<global::NetMessage.question_info>();
          // Same run-by-field-number loop as the receipts above, once for questions and once for
          // bufs.
          int questionsFieldNumber = source.FieldNumber;
          do
          {
            List<global::NetMessage.question_info> targetQuestions = questionInfoList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::NetMessage.question_info questionInfo = Read((global::NetMessage.question_info) null, source);
            ProtoReader.EndSubItem(token, source);
            targetQuestions.Add(questionInfo);
          }
          while (source.TryReadFieldHeader(questionsFieldNumber));
          continue;
        case 3:
          if (instance == null)
            instance = new global::NetMessage.sc_start_answer_response();
          instance.vigour = source.ReadInt32();
          continue;
        case 4:
          if (instance == null)
            instance = new global::NetMessage.sc_start_answer_response();
          instance.time = source.ReadInt32();
          continue;
        case 5:
          if (instance == null)
            instance = new global::NetMessage.sc_start_answer_response();
          List<global::NetMessage.buf_info> bufInfoList = instance.bufs;
          if (bufInfoList == null)
            bufInfoList = new List<global::NetMessage.buf_info>();
          int bufsFieldNumber = source.FieldNumber;
          do
          {
            List<global::NetMessage.buf_info> targetBufs = bufInfoList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::NetMessage.buf_info bufInfo = Read((global::NetMessage.buf_info) null, source);
            ProtoReader.EndSubItem(token, source);
            targetBufs.Add(bufInfo);
          }
          while (source.TryReadFieldHeader(bufsFieldNumber));
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.sc_start_answer_response();
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      instance = new global::NetMessage.sc_start_answer_response();
    return instance;
  }

  private static void Write(global::NetMessage.cs_challenge_reward_request instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    
    if (type != typeof (global::NetMessage.cs_challenge_reward_request))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_challenge_reward_request), type);
    
    int noticeId = instance.notice_id;
    // Zero is the default and is left off the wire. Reading the empty message into a new object
    // yields notice_id 0 again, but merging into an existing instance keeps its old notice_id.
    // Since this is the last field, the return works as a skip.
    if (noticeId == 0)
      return;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(noticeId, dest);
  }

  private static global::NetMessage.cs_challenge_reward_request Read(global::NetMessage.cs_challenge_reward_request instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (instance == null)
          instance = new global::NetMessage.cs_challenge_reward_request();
        instance.notice_id = source.ReadInt32();
      }
      else
      {
        if (instance == null)
          instance = new global::NetMessage.cs_challenge_reward_request();
        source.SkipField();
      }
    }
    if (instance == null)
      instance = new global::NetMessage.cs_challenge_reward_request();
    return instance;
  }

  private static void Write(global::NetMessage.sc_unlock_exam instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.sc_unlock_exam))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_unlock_exam), type);
    
    // exam_id is written even when zero, so this message never encodes to zero bytes.
    int examId = instance.exam_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(examId, dest);
  }

  private static global::NetMessage.sc_unlock_exam Read(global::NetMessage.sc_unlock_exam instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (instance == null)
          instance = new global::NetMessage.sc_unlock_exam();
        instance.exam_id = source.ReadInt32();
      }
      else
      {
        if (instance == null)
          instance = new global::NetMessage.sc_unlock_exam();
        source.SkipField();
      }
    }
    if (instance == null)
      instance = new global::NetMessage.sc_unlock_exam();
    return instance;
  }

  private static void Write(global::NetMessage.cs_exam_summary instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    
    if (type != typeof (global::NetMessage.cs_exam_summary))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_exam_summary), type);
    
    // Answers go out under field 1 before exam_id under field 2. The reader assigns values by
    // field number, not by this order.
    List<global::NetMessage.question_info> answers = instance.answers;
    List<global::NetMessage.question_info> answerList;
    if (answers != null)
    {
      answerList = answers;
      using (List<global::NetMessage.question_info>.Enumerator enumerator = answerList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          global::NetMessage.question_info answer = enumerator.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) answer, dest);
          Write(answer, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
    int examId = instance.exam_id;
    // Last field: the early return on zero acts as a skip and would also drop any field added
    // after it.
    if (examId == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(examId, dest);
  }

  private static global::NetMessage.cs_exam_summary Read(global::NetMessage.cs_exam_summary instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.cs_exam_summary();
          List<global::NetMessage.question_info> questionInfoList = instance.answers;
          if (questionInfoList == null)
            questionInfoList = new List<global::NetMessage.question_info>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::NetMessage.question_info> targetAnswers = questionInfoList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::NetMessage.question_info questionInfo = Read((global::NetMessage.question_info) null, source);
            ProtoReader.EndSubItem(token, source);
            targetAnswers.Add(questionInfo);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.cs_exam_summary();
          instance.exam_id = source.ReadInt32();
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.cs_exam_summary();
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      instance = new global::NetMessage.cs_exam_summary();
    return instance;
  }

  private static void Write(global::NetMessage.cs_challenge_summary instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    
    if (type != typeof (global::NetMessage.cs_challenge_summary))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_challenge_summary), type);
    
    List<global::NetMessage.question_info> answers = instance.answers;
    List<global::NetMessage.question_info> answerList;
    if (answers != null)
    {
      answerList = answers;
      using (List<global::NetMessage.question_info>.Enumerator enumerator = answerList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          global::NetMessage.question_info answer = enumerator.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) answer, dest);
          Write(answer, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
    
    // main_class, subclass and time are each written only when non-zero, so a summary with all of
    // them zero and no answers encodes to zero bytes.
    int mainClass = instance.main_class;
    if (mainClass != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(mainClass, dest);
    }
    
    int subclass = instance.subclass;
    if (subclass != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(subclass, dest);
    }
    
    int time = instance.time;
    if (time == 0)
      return;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(time, dest);
  }

  private static global::NetMessage.cs_challenge_summary Read(global::NetMessage.cs_challenge_summary instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.cs_challenge_summary();
          List<global::NetMessage.question_info> questionInfoList = instance.answers;
          if (questionInfoList == null)
            questionInfoList = new List<global::NetMessage.question_info>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::NetMessage.question_info> targetAnswers = questionInfoList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::NetMessage.question_info questionInfo = Read((global::NetMessage.question_info) null, source);
            ProtoReader.EndSubItem(token, source);
            targetAnswers.Add(questionInfo);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.cs_challenge_summary();
          instance.main_class = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
            instance = new global::NetMessage.cs_challenge_summary();
          instance.subclass = source.ReadInt32();
          continue;
        case 4:
          if (instance == null)
            instance = new global::NetMessage.cs_challenge_summary();
          instance.time = source.ReadInt32();
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.cs_challenge_summary();
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      instance = new global::NetMessage.cs_challenge_summary();
    return instance;
  }

  private static void Write(global::NetMessage.cs_share instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.cs_share))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_share), type);
    
    // Zero share_type is omitted and reads back as the default. As the last field, the return
    // works as a skip.
    int shareType = instance.share_type;
    if (shareType == 0)
      return;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(shareType, dest);
  }

  private static global::NetMessage.cs_share Read(global::NetMessage.cs_share instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (instance == null)
          instance = new global::NetMessage.cs_share();
        instance.share_type = source.ReadInt32();
      }
      else
      {
        if (instance == null)
          instance = new global::NetMessage.cs_share();
        source.SkipField();
      }
    }
    if (instance == null)
      instance = new global::NetMessage.cs_share();
    return instance;
  }

  private static void Write(global::NetMessage.sc_share instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.sc_share))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_share), type);
    
    int curMedal = instance.cur_medal;
    if (curMedal == 0)
      return;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(curMedal, dest);
  }

  private static global::NetMessage.sc_share Read(global::NetMessage.sc_share instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (instance == null)
          instance = new global::NetMessage.sc_share();
        instance.cur_medal = source.ReadInt32();
      }
      else
      {
        if (instance == null)
          instance = new global::NetMessage.sc_share();
        source.SkipField();
      }
    }
    if (instance == null)
      instance = new global::NetMessage.sc_share();
    return instance;
  }

  /// <summary>
  /// Enum type: nothing is written here, and the matching Read consumes no bytes and returns the
  /// value passed in. The other enum pairs below behave the same way.
  /// </summary>
  private static void Write(global::NetMessage.cs_start_answer_request.answer_type instance, ProtoWriter dest)
  {
  }

  private static global::NetMessage.cs_start_answer_request.answer_type Read(global::NetMessage.cs_start_answer_request.answer_type instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  /// <summary>
  /// Fields 1 and 2 are both varints left out when zero. sc_character_info.FavouriteSubclass uses
  /// the same layout, so bytes from one parse as the other.
  /// </summary>
  private static void Write(global::NetMessage.sc_summary_response.FavouriteSubclass instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.sc_summary_response.FavouriteSubclass))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_summary_response.FavouriteSubclass), type);
    
    int mainClass = instance.main_class;
    if (mainClass != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(mainClass, dest);
    }
    
    int subclass = instance.subclass;
    if (subclass == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(subclass, dest);
  }

  private static global::NetMessage.sc_summary_response.FavouriteSubclass Read(global::NetMessage.sc_summary_response.FavouriteSubclass instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.sc_summary_response.FavouriteSubclass();
          instance.main_class = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.sc_summary_response.FavouriteSubclass();
          instance.subclass = source.ReadInt32();
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.sc_summary_response.FavouriteSubclass();
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      instance = new global::NetMessage.sc_summary_response.FavouriteSubclass();
    return instance;
  }

  private static void Write(global::NetMessage.sc_set_basic_info_response.error_no instance, ProtoWriter dest)
  {
  }

  private static global::NetMessage.sc_set_basic_info_response.error_no Read(global::NetMessage.sc_set_basic_info_response.error_no instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  private static void Write(global::NetMessage.sc_login.error_no instance, ProtoWriter dest)
  {
  }

  private static global::NetMessage.sc_login.error_no Read(global::NetMessage.sc_login.error_no instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  private static void Write(global::NetMessage.Receipt.type instance, ProtoWriter dest)
  {
  }

  private static global::NetMessage.Receipt.type Read(global::NetMessage.Receipt.type instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  private static void Write(global::NetMessage.Receipt.MMarket instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.Receipt.MMarket))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.Receipt.MMarket), type);
    
    // Null and the empty string are both left out, so the reader cannot tell them apart. A fresh
    // object then keeps whatever the member was constructed with.
    string pay_code = instance.pay_code;
    if (pay_code != null && !(pay_code == ""))
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(pay_code, dest);
    }
    
    string order_id = instance.order_id;
    if (order_id != null && !(order_id == ""))
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(order_id, dest);
    }
    
    string trade_id = instance.trade_id;
    if (trade_id != null && !(trade_id == ""))
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(trade_id, dest);
    }
    
    string order_type = instance.order_type;
    // The separate null and empty checks behave like the combined test above. Both end the method
    // because order_type is the last field.
    if (order_type == null)
      return;
    if (order_type == "")
      return;
    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
    ProtoWriter.WriteString(order_type, dest);
  }

  private static global::NetMessage.Receipt.MMarket Read(global::NetMessage.Receipt.MMarket instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.Receipt.MMarket();
          // ReadString replaces the value, so if field 1 repeats, only the last string is kept.
          instance.pay_code = source.ReadString();
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.Receipt.MMarket();
          instance.order_id = source.ReadString();
          continue;
        case 3:
          if (instance == null)
            instance = new global::NetMessage.Receipt.MMarket();
          instance.trade_id = source.ReadString();
          continue;
        case 4:
          if (instance == null)
            instance = new global::NetMessage.Receipt.MMarket();
          instance.order_type = source.ReadString();
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.Receipt.MMarket();
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      instance = new global::NetMessage.Receipt.MMarket();
    return instance;
  }

  private static void Write(global::NetMessage.sc_buy_item_response.error_code instance, ProtoWriter dest)
  {
  }

  private static global::NetMessage.sc_buy_item_response.error_code Read(global::NetMessage.sc_buy_item_response.error_code instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  /// <summary>
  /// Fields 1–3 are varints, each left out when zero. sc_character_info.MainClassInfo uses the same
  /// layout.
  /// </summary>
  private static void Write(global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();

    if (type != typeof (global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info), type);
    
    int mainClassId = instance.main_class_id;
    if (mainClassId != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(mainClassId, dest);
    }
    
    int level = instance.level;
    if (level != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(level, dest);
    }
    
    int exp = instance.exp;
    // exp is the last field, so the zero check returns instead of skipping. A new field after it
    // would need an if-block in its place.
    if (exp == 0)
      return;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(exp, dest);
  }

  private static global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info Read(global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info();
          instance.main_class_id = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info();
          instance.level = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
            instance = new global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info();
          instance.exp = source.ReadInt32();
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info();
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      instance = new global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info();
    return instance;
  }

  private static void Write(global::NetMessage.sc_character_info.FavouriteSubclass instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.sc_character_info.FavouriteSubclass))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_character_info.FavouriteSubclass), type);
    int mainClass = instance.main_class;
    if (mainClass != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(mainClass, dest);
    }
    int subclass = instance.subclass;
    if (subclass == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(subclass, dest);
  }

  private static global::NetMessage.sc_character_info.FavouriteSubclass Read(global::NetMessage.sc_character_info.FavouriteSubclass instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.sc_character_info.FavouriteSubclass();
          instance.main_class = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.sc_character_info.FavouriteSubclass();
          instance.subclass = source.ReadInt32();
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.sc_character_info.FavouriteSubclass();
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
      instance = new global::NetMessage.sc_character_info.FavouriteSubclass();
    return instance;
  }

  private static void Write(global::NetMessage.sc_character_info.MainClassInfo instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.sc_character_info.MainClassInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_character_info.MainClassInfo), type);
    int mainClass = instance.main_class;
    if (mainClass != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(mainClass, dest);
    }
    int level = instance.level;
    if (level != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(level, dest);
    }
    int exp = instance.exp;
    if (exp == 0)
      return;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(exp, dest);
  }

  private static global::NetMessage.sc_character_info.MainClassInfo Read(global::NetMessage.sc_character_info.MainClassInfo instance, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.sc_character_info.MainClassInfo();
          instance.main_class = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
            instance = new global::NetMessage.sc_character_info.MainClassInfo();
          instance.level = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
            instance = new global::NetMessage.sc_character_info.MainClassInfo();
          instance.exp = source.ReadInt32();
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.sc_character_info.MainClassInfo();
          source.SkipField();
          continue;
      }
    }

    if (instance == null)
      instance = new global::NetMessage.sc_character_info.MainClassInfo();

    return instance;
  }

}
