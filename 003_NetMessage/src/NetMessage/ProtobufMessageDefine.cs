/*
 * Converts a set of game network message classes to and from the protobuf wire format by hand,
 * with one Write and one Read method per message type on a TypeModel subclass. Each Write first
 * checks the exact runtime type, then emits a field header and value for each field. Most fields
 * are left out when they hold their default value. Each Read loops over field headers until the
 * reader reports the end of the current message, and creates the instance on first need. Nested
 * messages and list elements are written and read between StartSubItem and EndSubItem calls,
 * dispatched through the matching Write or Read overload, so overload resolution on the static
 * argument type picks the serializer.
 */
using NetMessage;
  using System;
  using ProtoBuf;
  using ProtoBuf.Meta;
  using System.Collections.Generic;
  
  public sealed partial class ProtobufMessageDefine : TypeModel
  {
    
    /// <summary>
    /// Decodes an sc_challenge_notice from the reader, merging into the given instance if one is
    /// passed, or building a new one otherwise. Fields 1 to 3 hold nested messages read through the
    /// other Read overloads. Fields 4 to 13 are scalar values stored straight into the matching
    /// members. Field numbers that are not handled are skipped, so newer senders that add fields do
    /// not break this reader.
    /// </summary>
    private static sc_challenge_notice Read(sc_challenge_notice instance, ProtoReader reader)
    {
      int num;
      // ReadFieldHeader yields 0 once the current message or sub-item is used up, which ends the
      // loop; any positive value is the field number of the next entry.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        SubItemToken token;
        List<question_info> questions;
        int fieldNumber;
        switch (num)
        {
          case 1:
            // Every case creates the instance lazily before touching it, so a caller may pass null
            // and still get members set on a real object.
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            sc_challenge_notice target = instance;
            notice_info oldNotice = instance.notice;
            // The nested notice is length-prefixed; StartSubItem limits the reader to that span,
            // and EndSubItem with the same token must follow before the outer loop reads its next
            // header.
            token = ProtoReader.StartSubItem(reader);
            // The current notice is handed to the nested Read rather than null, so a second
            // field-1 entry goes to the same Read call as the notice already held instead of
            // always starting from scratch.
            notice_info notice = Read(oldNotice, reader);
            ProtoReader.EndSubItem(token, reader);
            target.notice = notice;
            break;
          case 2:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            questions = instance.own_questions;
            if (questions == null)
            {
              questions = new List<question_info>();
            }
            // The field number is kept so the do-while below can keep consuming entries while the
            // next header repeats it; for example three consecutive field-2 entries are read in
            // one pass through this case.
            fieldNumber = reader.FieldNumber;
            do
            {
              List<question_info> ownQuestions = questions;
              token = ProtoReader.StartSubItem(reader);
              // Each list element starts from null, so every question_info comes out of the nested
              // Read as its own new object.
              question_info ownQuestion = Read((question_info)null, reader);
              ProtoReader.EndSubItem(token, reader);
              ownQuestions.Add(ownQuestion);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            break;
          case 3:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            questions = instance.another_questions;
            if (questions == null)
            {
              questions = new List<question_info>();
            }
            fieldNumber = reader.FieldNumber;
            do
            {
              List<question_info> anotherQuestions = questions;
              token = ProtoReader.StartSubItem(reader);
              question_info anotherQuestion = Read((question_info)null, reader);
              ProtoReader.EndSubItem(token, reader);
              anotherQuestions.Add(anotherQuestion);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            break;
          case 4:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            // The remaining scalar fields are varint-encoded 32-bit integers, except field 6,
            // which is a string, and field 7, which is a boolean.
            instance.another_id = reader.ReadInt32();
            break;
          case 5:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.another_icon_id = reader.ReadInt32();
            break;
          case 6:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.another_nickname = reader.ReadString();
            break;
          case 7:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.another_result = reader.ReadBoolean();
            break;
          case 8:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.another_score = reader.ReadInt32();
            break;
          case 9:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.another_exp = reader.ReadInt32();
            break;
          case 10:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.another_main_class_lv = reader.ReadInt32();
            break;
          case 11:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.challenge_notice_type = reader.ReadInt32();
            break;
          case 12:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.main_class_id = reader.ReadInt32();
            break;
          case 13:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            instance.can_get_bonous = reader.ReadInt32();
            break;
          // Unknown field numbers still create the instance, then SkipField discards the value
          // whatever its wire type.
          default:
            if (instance == null)
            {
              instance = new sc_challenge_notice();
            }
            reader.SkipField();
            break;
        }
      }
      // With an empty payload the loop never runs, so this ensures a default-valued object is
      // returned rather than null.
      if (instance == null)
      {
        instance = new sc_challenge_notice();
      }
      return instance;
    }
    
    /// <summary>
    /// Encodes a receipt_data as up to four fields. Default values are left out: null or empty
    /// strings and zero integers produce no bytes. With receipt "abc", product_identifier null,
    /// quantity 3 and unique_id 0, only field 1 (length-delimited) and field 3 (varint 3) are
    /// written.
    /// </summary>
    private static void Write(receipt_data instance, ProtoWriter writer)
    {
      // The comparison is on the exact type, so a subclass instance is rejected by
      // ThrowUnexpectedSubtype. The instance must not be null, since GetType is called on it
      // first.
      if (instance.GetType() != typeof(receipt_data))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(receipt_data), instance.GetType());
      }
      string receipt = instance.receipt;
      // WireType.String is protobuf's length-delimited type, used here for text; both null and ""
      // skip the field, so a reader cannot tell them apart and gets its own default.
      if (receipt != null && receipt != "")
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(receipt, writer);
      }
      string productIdentifier = instance.product_identifier;
      if (productIdentifier != null && productIdentifier != "")
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(productIdentifier, writer);
      }
      int quantity = instance.quantity;
      // Zero is the protobuf default for int32, so a receiver that sees no field 3 ends up with
      // quantity 0 anyway.
      if (quantity != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(quantity, writer);
      }
      int uniqueId = instance.unique_id;
      if (uniqueId != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(uniqueId, writer);
      }
    }
    
    /// <summary>
    /// Decodes a receipt_data, setting each member when its field number appears. If a field
    /// repeats, the last value read wins, because every occurrence overwrites the member.
    /// </summary>
    private static receipt_data Read(receipt_data instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new receipt_data();
            }
            instance.receipt = reader.ReadString();
            break;
          case 2:
            if (instance == null)
            {
              instance = new receipt_data();
            }
            instance.product_identifier = reader.ReadString();
            break;
          case 3:
            if (instance == null)
            {
              instance = new receipt_data();
            }
            instance.quantity = reader.ReadInt32();
            break;
          case 4:
            if (instance == null)
            {
              instance = new receipt_data();
            }
            instance.unique_id = reader.ReadInt32();
            break;
          // Unrecognised fields are skipped rather than rejected.
          default:
            if (instance == null)
            {
              instance = new receipt_data();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new receipt_data();
      }
      return instance;
    }
    
    /// <summary>
    /// Unlike most writers here, field 1 is written even when unique_id is 0, so every heartbeat
    /// carries an explicit id on the wire.
    /// </summary>
    private static void Write(cs_heartbeat instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(cs_heartbeat))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(cs_heartbeat), instance.GetType());
      }
      uint uniqueId = instance.unique_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(uniqueId, writer);
    }
    
    /// <summary>
    /// Reads field 1 as an unsigned varint, matching WriteUInt32 on the write side; any other field
    /// is skipped.
    /// </summary>
    private static cs_heartbeat Read(cs_heartbeat instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new cs_heartbeat();
            }
            instance.unique_id = reader.ReadUInt32();
            break;
          default:
            if (instance == null)
            {
              instance = new cs_heartbeat();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new cs_heartbeat();
      }
      return instance;
    }
    
    /// <summary>
    /// sc_game_error has no serialized fields, so after the type check nothing is written and the
    /// message encodes as zero bytes.
    /// </summary>
    private static void Write(sc_game_error instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(sc_game_error))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(sc_game_error), instance.GetType());
      }
    }
    
    /// <summary>
    /// Every field in the payload is skipped, so the result is always a default sc_game_error,
    /// created even if the payload contains unknown fields.
    /// </summary>
    private static sc_game_error Read(sc_game_error instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (instance == null)
        {
          instance = new sc_game_error();
        }
        reader.SkipField();
      }
      if (instance == null)
      {
        instance = new sc_game_error();
      }
      return instance;
    }
    
    /// <summary>
    /// Encodes an sc_buy_item_response with six fields in field-number order. Nested buf and
    /// receipt messages are written as length-delimited sub-items through their own Write
    /// overloads. The error enum is mapped to explicit wire numbers rather than cast.
    /// </summary>
    private static void Write(sc_buy_item_response instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(sc_buy_item_response))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(sc_buy_item_response), instance.GetType());
      }
      int curVigour = instance.cur_vigour;
      if (curVigour != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(curVigour, writer);
      }
      buf_info buf = instance.buf;
      if (buf != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        // The sub-item token from StartSubItem must be passed to EndSubItem after the nested
        // Write, so the writer can fill in the length prefix for the nested message.
        SubItemToken token = ProtoWriter.StartSubItem(buf, writer);
        Write(buf, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      int id = instance.id;
      if (id != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
      }
      Receipt receipt = instance.receipt;
      if (receipt != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(receipt, writer);
        Write(receipt, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      sc_buy_item_response.error_code error = instance.error;
      // An error equal to no_error is left out entirely; a reader that sees no field 5 keeps the
      // default enum value.
      if (error != sc_buy_item_response.error_code.no_error)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        // Each enum member is written as a fixed wire value from 1 to 6; for example
        // buy_times_error is sent as the varint 5. Reordering or renumbering the enum in code
        // would not change the wire format, but this table must stay in step with the one in Read.
        switch (error)
        {
          case sc_buy_item_response.error_code.no_error:
            ProtoWriter.WriteInt32(1, writer);
            break;
          case sc_buy_item_response.error_code.input_error:
            ProtoWriter.WriteInt32(2, writer);
            break;
          case sc_buy_item_response.error_code.cur_write_status_error:
            ProtoWriter.WriteInt32(3, writer);
            break;
          case sc_buy_item_response.error_code.cur_product_write_status_error:
            ProtoWriter.WriteInt32(4, writer);
            break;
          case sc_buy_item_response.error_code.buy_times_error:
            ProtoWriter.WriteInt32(5, writer);
            break;
          case sc_buy_item_response.error_code.gold_not_engouth_error:
            ProtoWriter.WriteInt32(6, writer);
            break;
          // A value outside the named members, for example one produced by a cast, is passed to
          // ThrowEnumException instead of being written.
          default:
            ProtoWriter.ThrowEnumException(writer, error);
            break;
        }
      }
      // Field 6 is written only when true; false is the default, so it is left out.
      bool isVerify = instance.is_verify;
      if (isVerify)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isVerify, writer);
      }
    }
    
    /// <summary>
    /// Decodes an sc_buy_item_response, converting field 5 back from its wire number to the enum
    /// through a table that mirrors the one in Write.
    /// </summary>
    private static sc_buy_item_response Read(sc_buy_item_response instance, ProtoReader reader)
    {
      // The enum local lives outside the loop and starts at the default value; it is only assigned
      // to the instance when field 5 is actually present.
      sc_buy_item_response.error_code error = default(sc_buy_item_response.error_code);
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        SubItemToken token;
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new sc_buy_item_response();
            }
            instance.cur_vigour = reader.ReadInt32();
            break;
          case 2:
            if (instance == null)
            {
              instance = new sc_buy_item_response();
            }
            sc_buy_item_response bufTarget = instance;
            buf_info oldBuf = instance.buf;
            // As in the other nested reads, the existing buf is passed in and the result is stored
            // back after EndSubItem closes the sub-item.
            token = ProtoReader.StartSubItem(reader);
            buf_info buf = Read(oldBuf, reader);
            ProtoReader.EndSubItem(token, reader);
            bufTarget.buf = buf;
            break;
          case 3:
            if (instance == null)
            {
              instance = new sc_buy_item_response();
            }
            instance.id = reader.ReadInt32();
            break;
          case 4:
            if (instance == null)
            {
              instance = new sc_buy_item_response();
            }
            sc_buy_item_response receiptTarget = instance;
            Receipt oldReceipt = instance.receipt;
            token = ProtoReader.StartSubItem(reader);
            Receipt receipt = Read(oldReceipt, reader);
            ProtoReader.EndSubItem(token, reader);
            receiptTarget.receipt = receipt;
            break;
          case 5:
            if (instance == null)
            {
              instance = new sc_buy_item_response();
            }
            sc_buy_item_response errorTarget = instance;
            int errorValue = reader.ReadInt32();
            // Wire value 1 maps back to no_error and 6 to gold_not_engouth_error; for example
            // reading 3 gives cur_write_status_error.
            switch (errorValue)
            {
              case 1:
                error = sc_buy_item_response.error_code.no_error;
                break;
              case 2:
                error = sc_buy_item_response.error_code.input_error;
                break;
              case 3:
                error = sc_buy_item_response.error_code.cur_write_status_error;
                break;
              case 4:
                error = sc_buy_item_response.error_code.cur_product_write_status_error;
                break;
              case 5:
                error = sc_buy_item_response.error_code.buy_times_error;
                break;
              case 6:
                error = sc_buy_item_response.error_code.gold_not_engouth_error;
                break;
              // A wire value with no mapping, for example 7, is reported through
              // ThrowEnumException along with the enum type.
              default:
                reader.ThrowEnumException(typeof(sc_buy_item_response.error_code), errorValue);
                break;
            }
            errorTarget.error = error;
            break;
          case 6:
            if (instance == null)
            {
              instance = new sc_buy_item_response();
            }
            instance.is_verify = reader.ReadBoolean();
            break;
          default:
            if (instance == null)
            {
              instance = new sc_buy_item_response();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new sc_buy_item_response();
      }
      return instance;
    }
    
    /// <summary>
    /// Encodes an sc_medal_exchange_response. Field 1 (result) is always written, even when false.
    /// The three integer fields are left out when zero.
    /// </summary>
    private static void Write(sc_medal_exchange_response instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(sc_medal_exchange_response))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(sc_medal_exchange_response), instance.GetType());
      }
      bool result = instance.result;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(result, writer);
      int vigourLimit = instance.vigour_limit;
      if (vigourLimit != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(vigourLimit, writer);
      }
      int id = instance.id;
      if (id != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
      }
      int curMedal = instance.cur_medal;
      if (curMedal != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(curMedal, writer);
      }
    }
    
    /// <summary>
    /// Decodes an sc_medal_exchange_response, taking field 1 as a boolean and fields 2 to 4 as
    /// int32 varints; other fields are skipped.
    /// </summary>
    private static sc_medal_exchange_response Read(sc_medal_exchange_response instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new sc_medal_exchange_response();
            }
            instance.result = reader.ReadBoolean();
            break;
          case 2:
            if (instance == null)
            {
              instance = new sc_medal_exchange_response();
            }
            instance.vigour_limit = reader.ReadInt32();
            break;
          case 3:
            if (instance == null)
            {
              instance = new sc_medal_exchange_response();
            }
            instance.id = reader.ReadInt32();
            break;
          case 4:
            if (instance == null)
            {
              instance = new sc_medal_exchange_response();
            }
            instance.cur_medal = reader.ReadInt32();
            break;
          default:
            if (instance == null)
            {
              instance = new sc_medal_exchange_response();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new sc_medal_exchange_response();
      }
      return instance;
    }
    
    /// <summary>
    /// sc_heartbeat carries no fields, so only the exact-type check runs and the message encodes as
    /// zero bytes.
    /// </summary>
    private static void Write(sc_heartbeat instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(sc_heartbeat))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(sc_heartbeat), instance.GetType());
      }
    }
    
    /// <summary>
    /// Consumes and discards any fields present, always returning a default sc_heartbeat.
    /// </summary>
    private static sc_heartbeat Read(sc_heartbeat instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (instance == null)
        {
          instance = new sc_heartbeat();
        }
        reader.SkipField();
      }
      if (instance == null)
      {
        instance = new sc_heartbeat();
      }
      return instance;
    }
    
    /// <summary>
    /// Encodes a cs_rank_refresh as two optional int32 fields; an instance whose char_id and
    /// rank_id are both 0 produces an empty message.
    /// </summary>
    private static void Write(cs_rank_refresh instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(cs_rank_refresh))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(cs_rank_refresh), instance.GetType());
      }
      int charId = instance.char_id;
      if (charId != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(charId, writer);
      }
      int rankId = instance.rank_id;
      if (rankId != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(rankId, writer);
      }
    }
    
    /// <summary>
    /// Decodes a cs_rank_refresh from fields 1 and 2; any other field is skipped.
    /// </summary>
    private static cs_rank_refresh Read(cs_rank_refresh instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new cs_rank_refresh();
            }
            instance.char_id = reader.ReadInt32();
            break;
          case 2:
            if (instance == null)
            {
              instance = new cs_rank_refresh();
            }
            instance.rank_id = reader.ReadInt32();
            break;
          default:
            if (instance == null)
            {
              instance = new cs_rank_refresh();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new cs_rank_refresh();
      }
      return instance;
    }
    
    /// <summary>
    /// Encodes a cs_challenge_respondent_summary. Each answer is a separate field-2 entry wrapped
    /// as a sub-item, so answers are not packed into one block.
    /// </summary>
    private static void Write(cs_challenge_respondent_summary instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(cs_challenge_respondent_summary))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(cs_challenge_respondent_summary), instance.GetType());
      }
      int noticeId = instance.notice_id;
      if (noticeId != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(noticeId, writer);
      }
      List<question_info> answers = instance.answers;
      // A null list writes no field-2 entries, and so does an empty list, so a reader cannot tell
      // the two apart.
      if (answers != null)
      {
        // Each element gets its own field-2 header followed by a length-prefixed nested
        // question_info; a list of three answers yields three consecutive field-2 entries.
        using (var enumerator = answers.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            question_info answer = enumerator.Current;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(answer, writer);
            Write(answer, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      int mainClass = instance.main_class;
      if (mainClass != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mainClass, writer);
      }
      int subclass = instance.subclass;
      if (subclass != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(subclass, writer);
      }
    }
    
    /// <summary>
    /// Decodes a cs_challenge_respondent_summary. Field 2 may appear many times; consecutive
    /// entries are drained in one pass by the do-while loop.
    /// </summary>
    private static cs_challenge_respondent_summary Read(cs_challenge_respondent_summary instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new cs_challenge_respondent_summary();
            }
            instance.notice_id = reader.ReadInt32();
            break;
          case 2:
            if (instance == null)
            {
              instance = new cs_challenge_respondent_summary();
            }
            List<question_info> answers = instance.answers;
            if (answers == null)
            {
              answers = new List<question_info>();
            }
            // The current field number is kept so TryReadFieldHeader can pull in the following
            // answers only while they stay on field 2.
            int fieldNumber = reader.FieldNumber;
            do
            {
              List<question_info> answerList = answers;
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // Each answer is read starting from null, so each list entry is a separate
              // question_info.
              question_info answer = Read((question_info)null, reader);
              ProtoReader.EndSubItem(token, reader);
              answerList.Add(answer);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            break;
          case 3:
            if (instance == null)
            {
              instance = new cs_challenge_respondent_summary();
            }
            instance.main_class = reader.ReadInt32();
            break;
          case 4:
            if (instance == null)
            {
              instance = new cs_challenge_respondent_summary();
            }
            instance.subclass = reader.ReadInt32();
            break;
          default:
            if (instance == null)
            {
              instance = new cs_challenge_respondent_summary();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new cs_challenge_respondent_summary();
      }
      return instance;
    }
    
    /// <summary>
    /// Encodes a cs_alter_password_request as two optional strings; a null or empty password field
    /// is left out of the message.
    /// </summary>
    private static void Write(cs_alter_password_request instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(cs_alter_password_request))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(cs_alter_password_request), instance.GetType());
      }
      string oldPassword = instance.old_password;
      if (oldPassword != null && oldPassword != "")
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(oldPassword, writer);
      }
      string newPassword = instance.new_password;
      if (newPassword != null && newPassword != "")
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(newPassword, writer);
      }
    }
    
    /// <summary>
    /// Decodes a cs_alter_password_request; strings read for fields 1 and 2 replace any values
    /// already held by a passed-in instance.
    /// </summary>
    private static cs_alter_password_request Read(cs_alter_password_request instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new cs_alter_password_request();
            }
            instance.old_password = reader.ReadString();
            break;
          case 2:
            if (instance == null)
            {
              instance = new cs_alter_password_request();
            }
            instance.new_password = reader.ReadString();
            break;
          default:
            if (instance == null)
            {
              instance = new cs_alter_password_request();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new cs_alter_password_request();
      }
      return instance;
    }

    /// <summary>
    /// Encodes an sc_refresh_rank_player_detail_response. The boolean result is always written. The
    /// nested info message is written only when it is not null. Each main_class_info in
    /// main_calss_data is written as its own field-3 sub-item.
    /// </summary>
    private static void Write(sc_refresh_rank_player_detail_response instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(sc_refresh_rank_player_detail_response))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(sc_refresh_rank_player_detail_response), instance.GetType());
      }
      bool result = instance.result;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteBoolean(result, writer);
      rank_player_info info = instance.info;
      if (info != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(info, writer);
        Write(info, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      List<sc_refresh_rank_player_detail_response.main_class_info> mainClassData = instance.main_calss_data;
      if (mainClassData != null)
      {
        using (var enumerator = mainClassData.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            sc_refresh_rank_player_detail_response.main_class_info mainClassInfo = enumerator.Current;
            // Field 3 repeats once per list element, each followed by a length-prefixed nested
            // main_class_info written by its own Write overload.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(mainClassInfo, writer);
            Write(mainClassInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
    }
    
    /// <summary>
    /// Decodes an sc_refresh_rank_player_detail_response. It merges field 2 into the existing info
    /// and reads consecutive field-3 entries as main_class_info elements.
    /// </summary>
    private static sc_refresh_rank_player_detail_response Read(sc_refresh_rank_player_detail_response instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        SubItemToken token;
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new sc_refresh_rank_player_detail_response();
            }
            instance.result = reader.ReadBoolean();
            break;
          case 2:
            if (instance == null)
            {
              instance = new sc_refresh_rank_player_detail_response();
            }
            sc_refresh_rank_player_detail_response target = instance;
            rank_player_info oldInfo = instance.info;
            token = ProtoReader.StartSubItem(reader);
            // The existing info is handed to its nested Read, and the value returned is assigned
            // back once the sub-item is closed.
            rank_player_info info = Read(oldInfo, reader);
            ProtoReader.EndSubItem(token, reader);
            target.info = info;
            break;
          case 3:
            if (instance == null)
            {
              instance = new sc_refresh_rank_player_detail_response();
            }
            List<sc_refresh_rank_player_detail_response.main_class_info> mainClassData = instance.main_calss_data;
            if (mainClassData == null)
            {
              mainClassData = new List<sc_refresh_rank_player_detail_response.main_class_info>();
            }
            // The field number is captured before the do-while so the loop consumes only the run
            // of consecutive field-3 entries, leaving any other header for the outer loop.
            int fieldNumber = reader.FieldNumber;
            do
            {
              List<sc_refresh_rank_player_detail_response.main_class_info> mainClassList = mainClassData;
              token = ProtoReader.StartSubItem(reader);
              sc_refresh_rank_player_detail_response.main_class_info mainClassInfo = Read((sc_refresh_rank_player_detail_response.main_class_info)null, reader);
              ProtoReader.EndSubItem(token, reader);
              mainClassList.Add(mainClassInfo);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            break;
          default:
            if (instance == null)
            {
              instance = new sc_refresh_rank_player_detail_response();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new sc_refresh_rank_player_detail_response();
      }
      return instance;
    }
    
    /// <summary>
    /// Encodes an sc_announcement as a single optional string field; null or empty content produces
    /// an empty message.
    /// </summary>
    private static void Write(sc_announcement instance, ProtoWriter writer)
    {
      if (instance.GetType() != typeof(sc_announcement))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(sc_announcement), instance.GetType());
      }
      string content = instance.content;
      if (content != null && content != "")
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(content, writer);
      }
    }
    
    /// <summary>
    /// Decodes an sc_announcement from field 1; other fields are skipped, and an empty payload
    /// still yields a non-null instance.
    /// </summary>
    private static sc_announcement Read(sc_announcement instance, ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
            {
              instance = new sc_announcement();
            }
            instance.content = reader.ReadString();
            break;
          default:
            if (instance == null)
            {
              instance = new sc_announcement();
            }
            reader.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        instance = new sc_announcement();
      }
      return instance;
    }
  }
