/*
 * Encodes the NetMessage types as protobuf wire data and decodes them back, as a protobuf-net
 * TypeModel with a Write and a Read overload for each listed type. GetKeyImpl turns a runtime Type
 * into its index in knownTypes. Serialize and Deserialize switch on that index and call the
 * matching overload, and nested messages and lists recurse into other overloads inside
 * length-prefixed sub-items. Writers leave out most zero, false, null or empty values and always
 * emit a few fields. Readers merge into a passed-in instance or create one, and skip unknown
 * fields. The knownTypes order and the case numbers in both switches must match.
 */
using NetMessage;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufMessageDefine : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The position of a type in this array is the integer key that protobuf-net hands to Serialize
    /// and Deserialize. For example, question_info sits at index 4, so case 4 in each switch casts
    /// to question_info. The array is filled once in the constructor and afterwards only read, by
    /// GetKeyImpl. Inserting, removing or reordering an entry shifts every later key, and both
    /// switches would then cast objects to the wrong type.
    /// </summary>
    private readonly System.Type[] knownTypes;
    /// <summary>
    /// Builds the lookup table with 75 entries, keys 0 to 74. Top-level messages come first, then
    /// nested types such as enums and inner message classes. The enum types are listed too, so they
    /// get keys 64, 66, 67, 68 and 70 and go through the _64 to _70 helpers on the read side.
    /// </summary>
    public ProtobufMessageDefine() {
        // The array literal is the only place where keys are assigned. Every typeof here has a
        // matching "case N" in Serialize and in Deserialize, where N counts from zero down this
        // list.
        knownTypes = new System.Type[] {
            typeof(sc_alter_password_response),
            typeof(sc_accept_challenge_response),
            typeof(sc_abandon_challenge_response),
            typeof(sc_exam_summary),
            typeof(question_info),
            typeof(sc_challenge_respondent_summary),
            typeof(sc_challenge_reward_response),
            typeof(cs_challenge_replay_request),
            typeof(cs_buy_item_request),
            typeof(buf_info),
            typeof(sc_notice_init),
            typeof(sc_challenge_replay_response),
            typeof(sc_challenge_challenger_summary),
            typeof(cs_start_answer_request),
            typeof(cs_reset_basic_info_request),
            typeof(cs_login),
            typeof(sc_summary_response),
            typeof(sc_set_basic_info_response),
            typeof(sc_login),
            typeof(sc_connect_server_result),
            typeof(sc_challenge_result_notice),
            typeof(Receipt),
            typeof(cs_set_basic_info_request),
            typeof(cs_medal_exchange_request),
            typeof(cs_connect_server_in_gaming),
            typeof(cs_abandon_challenge_request),
            typeof(sc_character_info_ready),
            typeof(sc_challenge_notice),
            typeof(receipt_data),
            typeof(cs_heartbeat),
            typeof(sc_game_error),
            typeof(sc_buy_item_response),
            typeof(sc_medal_exchange_response),
            typeof(sc_heartbeat),
            typeof(cs_rank_refresh),
            typeof(cs_challenge_respondent_summary),
            typeof(cs_alter_password_request),
            typeof(sc_refresh_rank_player_detail_response),
            typeof(sc_announcement),
            typeof(notice_info),
            typeof(cs_challenge_challenger_summary),
            typeof(sc_reset_basic_info_response),
            typeof(sc_rank_refresh),
            typeof(sc_exam_response),
            typeof(rank_player_info),
            typeof(NetDisconnect),
            typeof(NetConnect),
            typeof(cs_summary),
            typeof(cs_refresh_rank_player_detail_request),
            typeof(sc_client_version_error),
            typeof(sc_challenge_response),
            typeof(cs_exam_request),
            typeof(cs_challenge_request),
            typeof(cs_accept_challenge_request),
            typeof(sc_character_info),
            typeof(cs_login_gate),
            typeof(cs_character_info_request),
            typeof(sc_start_answer_response),
            typeof(cs_challenge_reward_request),
            typeof(sc_unlock_exam),
            typeof(cs_exam_summary),
            typeof(cs_challenge_summary),
            typeof(cs_share),
            typeof(sc_share),
            typeof(cs_start_answer_request.answer_type),
            typeof(sc_summary_response.FavouriteSubclass),
            typeof(sc_set_basic_info_response.error_no),
            typeof(sc_login.error_no),
            typeof(Receipt.type),
            typeof(Receipt.MMarket),
            typeof(sc_buy_item_response.error_code),
            typeof(sc_refresh_rank_player_detail_response.main_class_info),
            typeof(sc_character_info.FavouriteSubclass),
            typeof(sc_character_info.MainClassInfo),
            typeof(sc_character_info.exam_info)
        };
    }
    /// <summary>
    /// Writes result as field 1 only when it is true, so a false result produces a message of zero
    /// bytes. A true result produces the two bytes 0x08 0x01: header byte 0x08 is field 1 shifted
    /// left by three with the varint wire type 0, followed by the value 1. A reader given an empty
    /// payload leaves result at whatever its target instance already holds, which is false for a
    /// freshly created object.
    /// </summary>
    static void Write(sc_alter_password_response obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact class is accepted. A subclass instance is rejected through protobuf-net's
        // ThrowUnexpectedSubtype, because this writer knows only the base class's fields. obj must
        // be non-null, since calling GetType on null throws a NullReferenceException before the
        // check runs.
        if (obj.GetType() != typeof(sc_alter_password_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_alter_password_response), obj.GetType());
        bool val = obj.result;
        // Leaving out false follows protobuf's default-value convention: a missing bool and an
        // explicit false both decode as false into a new instance.
        if (val) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        }
    }
    /// <summary>
    /// Loops until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// enclosing sub-item. instance may be an existing object to merge into. It is created on the
    /// first field seen and once more after the loop, so even an empty payload returns a non-null
    /// object. Field 1 sets result, and any other field number is skipped. A sender with extra
    /// fields therefore still decodes here.
    /// </summary>
    static sc_alter_password_response Read(sc_alter_password_response instance, ProtoBuf.ProtoReader reader) {
        int field;
        // Each pass reads one header. The field number selects the case, and the wire type stored
        // in the header is what SkipField uses in the default branch.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // The lazy creation appears in every case so that a caller passing null gets a
                    // new object, while a caller passing an existing object keeps it and has only
                    // the fields present on the wire overwritten.
                    if (instance == null) instance = new sc_alter_password_response();
                    instance.result = reader.ReadBoolean();
                    break;
                default:
                    if (instance == null) instance = new sc_alter_password_response();
                    // SkipField consumes the unknown field's payload according to its wire type,
                    // so the reader stays aligned on the next header. Without it, the next
                    // ReadFieldHeader would treat payload bytes as a header.
                    reader.SkipField();
                    break;
            }
        }
        // Covers the payload with no fields at all: the loop body never ran, and null would
        // otherwise be returned to Deserialize.
        if (instance == null) instance = new sc_alter_password_response();
        return instance;
    }
    /// <summary>
    /// Unlike the password response, result is written even when false, so the receiver always gets
    /// field 1, and a merge into an existing instance overwrites an old true. Each question becomes
    /// its own field-2 entry holding a length-prefixed question_info encoded by the question_info
    /// overload. A null list and an empty list both write nothing, so the two cannot be told apart
    /// on the wire.
    /// </summary>
    static void Write(sc_accept_challenge_response obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_accept_challenge_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_accept_challenge_response), obj.GetType());
        bool val = obj.result;
        // The header for field 1 with varint type is the single byte 0x08. false is then written
        // as 0x00, so a response with no questions is exactly 08 00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        // The null check guards only the list itself. Elements are passed straight to the
        // question_info writer, which calls GetType on each one, so the list is expected to hold
        // non-null items.
        if (obj.questions != null) {
            List<question_info> list = obj.questions;
            foreach(question_info item in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited region for the nested message, and
                // EndSubItem closes it and fixes the length prefix once the nested Write is done.
                // The token ties the two calls together, so they must be paired in this order
                // around exactly one nested message.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Reads result from field 1 and collects question entries from field 2. Unknown fields are
    /// skipped, and a null instance is replaced by a new one exactly as in the other readers.
    /// </summary>
    static sc_accept_challenge_response Read(sc_accept_challenge_response instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) instance = new sc_accept_challenge_response();
                    instance.result = reader.ReadBoolean();
                    break;
                case 2:
                    if (instance == null) instance = new sc_accept_challenge_response();{
                        // When the instance already carries questions, new entries are appended
                        // after them rather than replacing them, following protobuf's rule that
                        // repeated fields concatenate on merge.
                        List<question_info> list = instance.questions ?? new List<question_info>();
                        // FieldNumber is captured before the loop so that TryReadFieldHeader can
                        // compare each following header against this same field.
                        int fieldNumber = reader.FieldNumber;
                        // Reads consecutive entries in one pass. After each element,
                        // TryReadFieldHeader consumes the next header only if it is again field 2;
                        // otherwise it leaves the header for the outer ReadFieldHeader. Three
                        // back-to-back questions therefore take three turns of this loop, and a
                        // later field-2 entry separated by another field re-enters this case.
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The element starts from default(question_info), which is null, so
                            // each question is built as a fresh object instead of merging into the
                            // previous element.
                            question_info item = Read(default(question_info), reader);
                            // EndSubItem checks that the nested reader stopped exactly at the
                            // sub-item's end and moves the outer reader past it. Calling it out of
                            // order with StartSubItem would break the reader's position tracking.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    if (instance == null) instance = new sc_accept_challenge_response();
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new sc_accept_challenge_response();
        return instance;
    }
    /// <summary>
    /// result is always written, and notice_id only when it is non-zero. With result=true and
    /// notice_id=5 the bytes are 08 01 10 05, where 0x10 is the header for field 2 as a varint.
    /// With notice_id=0 only 08 01 is sent.
    /// </summary>
    static void Write(sc_abandon_challenge_response obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_abandon_challenge_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_abandon_challenge_response), obj.GetType());
        bool val = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        // A notice_id of 0 is indistinguishable from an absent one. A negative id is still
        // written: under standard protobuf int32 encoding it takes a ten-byte varint.
        int num = obj.notice_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
    /// <summary>
    /// Mirrors the writer: field 1 is the result flag and field 2 the notice id. Other fields are
    /// skipped.
    /// </summary>
    static sc_abandon_challenge_response Read(sc_abandon_challenge_response instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) instance = new sc_abandon_challenge_response();
                    instance.result = reader.ReadBoolean();
                    break;
                case 2:
                    if (instance == null) instance = new sc_abandon_challenge_response();
                    instance.notice_id = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) instance = new sc_abandon_challenge_response();
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new sc_abandon_challenge_response();
        return instance;
    }
    /// <summary>
    /// result is always written. The seven int counters in fields 2 to 8 are each left out when
    /// zero. For example, result=false, exam_id=3, score=120 and the rest 0 gives 08 00 10 03 28
    /// 78. Here 0x28 is field 5's header, 5 shifted left by three, and 120 fits in one varint byte
    /// as 0x78.
    /// </summary>
    static void Write(sc_exam_summary obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_exam_summary)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_exam_summary), obj.GetType());
        // Writing false explicitly means a summary sent into a pre-filled instance always resets
        // result, while the counters that are zero are simply not touched.
        bool val = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        int num = obj.exam_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // The num local is reused for each field. Every value is read fresh before its own zero
        // check, so a value from one field never reaches another field's header.
        num = obj.exam_count;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.cur_medal;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.score;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.used_time;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.correct_num;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.unlock_exam_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
    /// <summary>
    /// Fields may arrive in any order, and each case overwrites its member. A scalar that appears
    /// twice in the stream keeps its last value, which is protobuf's last-one-wins rule for
    /// non-repeated fields.
    /// </summary>
    static sc_exam_summary Read(sc_exam_summary instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.result = reader.ReadBoolean();
                    break;
                case 2:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.exam_id = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.exam_count = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.cur_medal = reader.ReadInt32();
                    break;
                case 5:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.score = reader.ReadInt32();
                    break;
                case 6:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.used_time = reader.ReadInt32();
                    break;
                case 7:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.correct_num = reader.ReadInt32();
                    break;
                case 8:
                    if (instance == null) instance = new sc_exam_summary();
                    instance.unlock_exam_id = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) instance = new sc_exam_summary();
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new sc_exam_summary();
        return instance;
    }
    /// <summary>
    /// Encodes one question as up to 15 fields. Ints are skipped at 0, strings when null or empty,
    /// and result when false. selections and answers are repeated strings, one field-7 or field-8
    /// entry per element. Entries go out in field-number order. Many messages embed this overload
    /// for their question lists, so any change here changes all of them on the wire.
    /// </summary>
    static void Write(question_info obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(question_info)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(question_info), obj.GetType());
        int num = obj.main_class;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.subclass;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.question_type;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.question_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.difficulty;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // The string is written only when non-null and non-empty. For "abc" the bytes are 0x32
        // 0x03 followed by the three UTF-8 bytes, where 0x32 is field 6 with the length-delimited
        // wire type 2.
        string str = obj.question;
        if (str != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        // Unlike the single-string fields, list elements are not checked for emptiness. An empty
        // element still produces a header and a zero length, so the element count and order
        // survive the round trip.
        if (obj.selections != null) {
            List<string> list = obj.selections;
            foreach(string item in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        // answers uses field 8 with the same encoding as selections. The reader distinguishes the
        // two lists only by field number.
        if (obj.answers != null) {
            List<string> list = obj.answers;
            foreach(string item in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        str = obj.pic_file;
        if (str != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        num = obj.pic_file_ver;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        str = obj.sound_file;
        if (str != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        num = obj.sound_file_ver;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // result sits at field 13, near the end, after the media fields. A true value therefore
        // follows the question text and files on the wire, as 0x68 0x01.
        bool val = obj.result;
        if (val) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        }
        num = obj.time;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.accuracy;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
    /// <summary>
    /// Fills a question_info from up to 15 fields. The two string lists are read in a do-while that
    /// stays on the same field number, and all other members are overwritten by the last value
    /// seen.
    /// </summary>
    static question_info Read(question_info instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) instance = new question_info();
                    instance.main_class = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null) instance = new question_info();
                    instance.subclass = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null) instance = new question_info();
                    instance.question_type = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null) instance = new question_info();
                    instance.question_id = reader.ReadInt32();
                    break;
                case 5:
                    if (instance == null) instance = new question_info();
                    instance.difficulty = reader.ReadInt32();
                    break;
                case 6:
                    if (instance == null) instance = new question_info();
                    instance.question = reader.ReadString();
                    break;
                case 7:
                    if (instance == null) instance = new question_info();{
                        // For a merge into an existing question, new selection strings go after
                        // the ones already held, the usual repeated-field concatenation.
                        List<string> list = instance.selections ?? new List<string>();
                        int fieldNumber = reader.FieldNumber;
                        // One string is read per turn. TryReadFieldHeader keeps the loop going
                        // only while the next header is again field 7, so a run of four selections
                        // costs one case entry and four reads.
                        do list.Add(reader.ReadString()); while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                case 8:
                    if (instance == null) instance = new question_info();{
                        List<string> list = instance.answers ?? new List<string>();
                        int fieldNumber = reader.FieldNumber;
                        do list.Add(reader.ReadString()); while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                case 9:
                    if (instance == null) instance = new question_info();
                    instance.pic_file = reader.ReadString();
                    break;
                case 10:
                    if (instance == null) instance = new question_info();
                    instance.pic_file_ver = reader.ReadInt32();
                    break;
                case 11:
                    if (instance == null) instance = new question_info();
                    instance.sound_file = reader.ReadString();
                    break;
                case 12:
                    if (instance == null) instance = new question_info();
                    instance.sound_file_ver = reader.ReadInt32();
                    break;
                case 13:
                    if (instance == null) instance = new question_info();
                    instance.result = reader.ReadBoolean();
                    break;
                case 14:
                    if (instance == null) instance = new question_info();
                    instance.time = reader.ReadInt32();
                    break;
                case 15:
                    if (instance == null) instance = new question_info();
                    instance.accuracy = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) instance = new question_info();
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new question_info();
        return instance;
    }
    /// <summary>
    /// Mixes always-written and optional fields. result, main_class, level, exp, score, coin and
    /// total_level are emitted even when false or zero, while subcalss in field 3 is skipped at 0.
    /// A receiver merging into an existing instance therefore always gets the always-written
    /// members refreshed, but keeps its old subcalss when 0 was sent.
    /// </summary>
    static void Write(sc_challenge_respondent_summary obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_challenge_respondent_summary)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_challenge_respondent_summary), obj.GetType());
        bool val = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        // main_class is written unconditionally, so a value of 0 arrives as the two bytes 10 00
        // and overwrites whatever the reader's target holds.
        int num = obj.main_class;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // subcalss is the only optional member of this message, and is left out whenever it is 0.
        num = obj.subcalss;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.coin;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.total_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
    }
    /// <summary>
    /// Reads the eight fields back by number. Because the writer always sends most of them, a
    /// decoded instance has those members set even when their values are zero.
    /// </summary>
    static sc_challenge_respondent_summary Read(sc_challenge_respondent_summary instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.result = reader.ReadBoolean();
                    break;
                case 2:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.main_class = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.subcalss = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.level = reader.ReadInt32();
                    break;
                case 5:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.exp = reader.ReadInt32();
                    break;
                case 6:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.score = reader.ReadInt32();
                    break;
                case 7:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.coin = reader.ReadInt32();
                    break;
                case 8:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    instance.total_level = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) instance = new sc_challenge_respondent_summary();
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new sc_challenge_respondent_summary();
        return instance;
    }
    /// <summary>
    /// All four ints are optional. A reward with main_class=2, score=0, exp=50 and coin=10 writes
    /// 08 02 18 32 20 0A; field 2 is missing because score is zero.
    /// </summary>
    static void Write(sc_challenge_reward_response obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_challenge_reward_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_challenge_reward_response), obj.GetType());
        int num = obj.main_class;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.score;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.exp;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.coin;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
    /// <summary>
    /// Each of the four fields overwrites its member. A reward sent with every value at zero
    /// arrives as an empty message and returns an instance holding only its initial values.
    /// </summary>
    static sc_challenge_reward_response Read(sc_challenge_reward_response instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) instance = new sc_challenge_reward_response();
                    instance.main_class = reader.ReadInt32();
                    break;
                case 2:
                    if (instance == null) instance = new sc_challenge_reward_response();
                    instance.score = reader.ReadInt32();
                    break;
                case 3:
                    if (instance == null) instance = new sc_challenge_reward_response();
                    instance.exp = reader.ReadInt32();
                    break;
                case 4:
                    if (instance == null) instance = new sc_challenge_reward_response();
                    instance.coin = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) instance = new sc_challenge_reward_response();
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new sc_challenge_reward_response();
        return instance;
    }
    /// <summary>
    /// Sends only notice_id, as field 1, and skips it at 0, so a zero id produces a zero-length
    /// message.
    /// </summary>
    static void Write(cs_challenge_replay_request obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(cs_challenge_replay_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(cs_challenge_replay_request), obj.GetType());
        int num = obj.notice_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
    /// <summary>
    /// Reads notice_id from field 1 and skips anything else.
    /// </summary>
    static cs_challenge_replay_request Read(cs_challenge_replay_request instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (instance == null) instance = new cs_challenge_replay_request();
                    instance.notice_id = reader.ReadInt32();
                    break;
                default:
                    if (instance == null) instance = new cs_challenge_replay_request();
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new cs_challenge_replay_request();
        return instance;
    }
    /// <summary>
    /// Writes item_id, an optional nested Receipt and is_verify. The receipt is length-prefixed
    /// under field 2 and encoded by the Receipt overload, which may itself nest an MMarket
    /// sub-message, so a purchase can be three message levels deep on the wire.
    /// </summary>
    static void Write(cs_buy_item_request obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(cs_buy_item_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(cs_buy_item_request), obj.GetType());
        int num = obj.item_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // A null receipt writes nothing for field 2. The reader then leaves its receipt member
        // unchanged, which is null for a new instance.
        Receipt receipt = obj.receipt;
        if (receipt != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(receipt, writer);
            Write(receipt, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // is_verify follows the bool rule used throughout: only true is sent, as 0x18 0x01.
        bool val = obj.is_verify;
        if (val) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        }
    }
}

public sealed partial class ProtobufMessageDefine : TypeModel
{
    /// <summary>
    /// Reads item_id, the receipt sub-message and is_verify. A null instance is created on first
    /// use, and an empty payload still yields a new object.
    /// </summary>
    private static NetMessage.cs_buy_item_request Read(NetMessage.cs_buy_item_request instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_buy_item_request();
                }
                    instance.item_id = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_buy_item_request();
                }
                    // The token returned here must be handed to EndSubItem after the nested Read,
                    // so the reader knows where the receipt ends and where field 3 or the next
                    // header begins.
                    ProtoBuf.SubItemToken receiptToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Unlike the list readers, the current receipt is passed in. When field 2
                    // appears twice, the second sub-message merges into the first: scalars are
                    // overwritten, and a nested MMarket is merged the same way.
                    NetMessage.Receipt receipt = Read(instance.receipt, source);
                    ProtoBuf.ProtoReader.EndSubItem(receiptToken, source);
                    instance.receipt = receipt;
                    break;
                case 3:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_buy_item_request();
                }
                    instance.is_verify = source.ReadBoolean();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_buy_item_request();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.cs_buy_item_request();
        }

        return instance;
    }

    /// <summary>
    /// Both ints are optional. buf_id=7 with duration=300 writes 08 07 10 AC 02: 300 does not fit
    /// in seven bits, so its low bits go out as 0xAC with the continuation bit set, then the
    /// remaining 2.
    /// </summary>
    private static void Write(NetMessage.buf_info instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.buf_info))
            ThrowUnexpectedSubtype(typeof(NetMessage.buf_info), instance.GetType());
        {
            int val = instance.buf_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.duration;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
    }

    /// <summary>
    /// Reads buf_id and duration, skipping other fields, and always returns a non-null buf_info.
    /// </summary>
    private static NetMessage.buf_info Read(NetMessage.buf_info instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.buf_info();
                }
                    instance.buf_id = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.buf_info();
                }
                    instance.duration = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.buf_info();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.buf_info();
        }

        return instance;
    }

    /// <summary>
    /// Writes each notice as its own field-1 sub-message through the sc_challenge_notice overload.
    /// A null list writes nothing, which makes the whole message empty.
    /// </summary>
    private static void Write(NetMessage.sc_notice_init instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.sc_notice_init))
            ThrowUnexpectedSubtype(typeof(NetMessage.sc_notice_init), instance.GetType());
        {
            List<NetMessage.sc_challenge_notice> lstVal = instance.notices;
            if (lstVal != null)
            {
                foreach (NetMessage.sc_challenge_notice inner in lstVal)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(inner, dest);
                        Write(inner, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            }
        }
    }

    /// <summary>
    /// Reads repeated field-1 notices, one sub-item per entry, and skips other fields.
    /// </summary>
    private static NetMessage.sc_notice_init Read(NetMessage.sc_notice_init instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_notice_init();
                }
                    List<NetMessage.sc_challenge_notice> tmpNotices = instance.notices;
                    if (tmpNotices == null)
                    tmpNotices = new List<NetMessage.sc_challenge_notice>();
                    // The current field number, here 1, is kept so that TryReadFieldHeader
                    // continues the loop only on further notices.
                    int field = source.FieldNumber;
                    do
                    {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Casting null to sc_challenge_notice picks the right Read overload at
                            // compile time and makes each notice a fresh object.
                            NetMessage.sc_challenge_notice item = Read((NetMessage.sc_challenge_notice)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmpNotices.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_notice_init();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.sc_notice_init();
        }

        return instance;
    }

    /// <summary>
    /// Writes two question lists, the own side in field 1 and the other side in field 4, each
    /// followed by its score and exp in fields 2 and 3 or 5 and 6. is_win is field 7, sent only
    /// when true. Every int is skipped at 0.
    /// </summary>
    private static void Write(NetMessage.sc_challenge_replay_response instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.sc_challenge_replay_response))
            ThrowUnexpectedSubtype(typeof(NetMessage.sc_challenge_replay_response), instance.GetType());
        {
            List<NetMessage.question_info> lstVal = instance.own_questions;
            if (lstVal != null)
            {
                foreach (NetMessage.question_info inner in lstVal)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(inner, dest);
                        Write(inner, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            }
        }

        {
            int val = instance.own_score;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.own_exp;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            List<NetMessage.question_info> lstVal = instance.another_questions;
            if (lstVal != null)
            {
                foreach (NetMessage.question_info inner in lstVal)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(inner, dest);
                        Write(inner, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            }
        }

        {
            int val = instance.another_score;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.another_exp;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            // default(bool) is false, so this test is the same true-only rule used by the other
            // bool writers.
            bool val = instance.is_win;
            if (val != default(bool))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
    }

    /// <summary>
    /// Reads the replay back by field number. The two question lists are read by two separate
    /// branches with identical loops, so field 1 and field 4 entries never mix.
    /// </summary>
    private static NetMessage.sc_challenge_replay_response Read(NetMessage.sc_challenge_replay_response instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    List<NetMessage.question_info> tmpOwnQuestions = instance.own_questions;
                    if (tmpOwnQuestions == null)
                    tmpOwnQuestions = new List<NetMessage.question_info>();
                    // field holds 1 here, and TryReadFieldHeader compares against it to gather a
                    // run of own-side questions.
                    int field = source.FieldNumber;
                    do
                    {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            NetMessage.question_info item = Read((NetMessage.question_info)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmpOwnQuestions.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    instance.own_score = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    instance.own_exp = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    List<NetMessage.question_info> tmpAnotherQuestions = instance.another_questions;
                    if (tmpAnotherQuestions == null)
                    tmpAnotherQuestions = new List<NetMessage.question_info>();
                    // A separate local keeps field 4's number apart from the one captured in case
                    // 1. Both locals share the switch's scope, so a second variable named field
                    // could not be declared here.
                    int anotherField = source.FieldNumber;
                    do
                    {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            NetMessage.question_info item = Read((NetMessage.question_info)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmpAnotherQuestions.Add(item);
                    }
                    while (source.TryReadFieldHeader(anotherField));
                    break;
                case 5:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    instance.another_score = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    instance.another_exp = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    instance.is_win = source.ReadBoolean();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_replay_response();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.sc_challenge_replay_response();
        }

        return instance;
    }

    /// <summary>
    /// Sends result unconditionally as field 1: false is 08 00 and true is 08 01. The message has
    /// no other fields.
    /// </summary>
    private static void Write(NetMessage.sc_challenge_challenger_summary instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.sc_challenge_challenger_summary))
            ThrowUnexpectedSubtype(typeof(NetMessage.sc_challenge_challenger_summary), instance.GetType());
        {
            bool val = instance.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
    }

    /// <summary>
    /// Reads the single result field and skips the rest.
    /// </summary>
    private static NetMessage.sc_challenge_challenger_summary Read(NetMessage.sc_challenge_challenger_summary instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_challenger_summary();
                }
                    instance.result = source.ReadBoolean();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_challenge_challenger_summary();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.sc_challenge_challenger_summary();
        }

        return instance;
    }

    /// <summary>
    /// The answer type is written only when it differs from test; an absent field 1 reads back as
    /// the enum default.
    /// </summary>
    private static void Write(NetMessage.cs_start_answer_request instance, ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type rule as the other writers: a subclass of cs_start_answer_request is
        // rejected before any byte is written.
        if (instance.GetType() != typeof(NetMessage.cs_start_answer_request))
            ThrowUnexpectedSubtype(typeof(NetMessage.cs_start_answer_request), instance.GetType());
        {
            NetMessage.cs_start_answer_request.answer_type val = instance.type;
            if (val != NetMessage.cs_start_answer_request.answer_type.test)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // Inside the branch, each declared member is written as its integer value. An
                // undeclared value, for example one produced by casting an arbitrary int, reaches
                // ThrowEnumException, so serialization stops with an exception.
                switch (val)
                {
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                    case NetMessage.cs_start_answer_request.answer_type.test:
                        ProtoBuf.ProtoWriter.WriteInt32((int)NetMessage.cs_start_answer_request.answer_type.test, dest);
                        break;
                    case NetMessage.cs_start_answer_request.answer_type.examimation:
                        ProtoBuf.ProtoWriter.WriteInt32((int)NetMessage.cs_start_answer_request.answer_type.examimation, dest);
                        break;
                }

            }
        }

        {
            int val = instance.main_class;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.subclass;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
    }

    /// <summary>
    /// Reads the answer type from field 1 and main_class and subclass from fields 2 and 3. An
    /// unrecognised answer type integer throws instead of being stored.
    /// </summary>
    private static NetMessage.cs_start_answer_request Read(NetMessage.cs_start_answer_request instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    instance = new NetMessage.cs_start_answer_request();
                    // The local starts at the enum default so that the assignment below compiles
                    // even on the path where ThrowEnumException runs.
                    NetMessage.cs_start_answer_request.answer_type typeVal = default(NetMessage.cs_start_answer_request.answer_type);
                    int tmp = source.ReadInt32();
                    // The raw varint is mapped back through an explicit switch rather than a cast.
                    // Only the two declared members are accepted, and any other integer goes to
                    // ThrowEnumException instead of being stored as an undeclared enum value.
                    switch (tmp)
                    {
                        case (int)NetMessage.cs_start_answer_request.answer_type.test:
                            typeVal = NetMessage.cs_start_answer_request.answer_type.test;
                            break;
                        case (int)NetMessage.cs_start_answer_request.answer_type.examimation:
                            typeVal = NetMessage.cs_start_answer_request.answer_type.examimation;
                            break;
                        default:
                            source.ThrowEnumException(typeof(NetMessage.cs_start_answer_request.answer_type), tmp);
                            break;
                    }
                        // The assignment happens only after a successful match, because the
                        // default branch throws before reaching it.
                        instance.type = typeVal;
                    break;
                }
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_start_answer_request();
                }
                    instance.main_class = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_start_answer_request();
                }
                    instance.subclass = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_start_answer_request();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.cs_start_answer_request();
        }

        return instance;
    }

    /// <summary>
    /// area, sex and icon_id are each left out at 0. A request that sets all three to zero is
    /// therefore an empty message, and the receiver cannot distinguish it from one that sets
    /// nothing.
    /// </summary>
    private static void Write(NetMessage.cs_reset_basic_info_request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.cs_reset_basic_info_request))
            ThrowUnexpectedSubtype(typeof(NetMessage.cs_reset_basic_info_request), instance.GetType());
        {
            int val = instance.area;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.sex;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.icon_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
    }

    /// <summary>
    /// Reads the three ints back. Missing fields keep the target instance's values.
    /// </summary>
    private static NetMessage.cs_reset_basic_info_request Read(NetMessage.cs_reset_basic_info_request instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_reset_basic_info_request();
                }
                    instance.area = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_reset_basic_info_request();
                }
                    instance.sex = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_reset_basic_info_request();
                }
                    instance.icon_id = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_reset_basic_info_request();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.cs_reset_basic_info_request();
        }

        return instance;
    }

    /// <summary>
    /// Byte-array fields 1, 3, 4 and 5 are written whenever non-null, so an empty array still
    /// produces a header and a zero length. client_version follows the same null-only rule, while
    /// server_version, device_model and device_name also skip the empty string. account_id is a
    /// uint sent as a plain varint and skipped at 0.
    /// </summary>
    private static void Write(NetMessage.cs_login instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.cs_login))
            ThrowUnexpectedSubtype(typeof(NetMessage.cs_login), instance.GetType());
        {
            // WriteBytes emits the length and then the raw bytes with no text encoding. A
            // three-byte key goes out as 0x0A 0x03 and the three bytes, where 0x0A is field 1 with
            // wire type 2.
            byte[] val = instance.login_key;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(val, dest);
            }
        }

        {
            // WriteUInt32 never produces the ten-byte form that negative int32 values take, so a
            // value of 4,294,967,295 occupies five bytes.
            uint val = instance.account_id;
            if (val != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
            }
        }

        {
            byte[] val = instance.IMEI;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(val, dest);
            }
        }

        {
            byte[] val = instance.account;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(val, dest);
            }
        }

        {
            byte[] val = instance.password;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(val, dest);
            }
        }

        {
            // client_version is checked only for null. An empty string is sent as 0x32 0x00, so
            // the receiver sees an explicit empty string instead of leaving its own value
            // untouched.
            string val = instance.client_version;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }

        {
            // The nested checks give the same result as the combined null-and-empty test used
            // elsewhere: a null or empty server_version is left out.
            string val = instance.server_version;
            if (val != null)
            {
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
        }

        {
            string val = instance.device_model;
            if (val != null)
            {
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
        }

        {
            string val = instance.device_name;
            if (val != null)
            {
                if (val != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
        }
    }

    /// <summary>
    /// Reads the login fields back. Byte fields go through AppendBytes, strings through ReadString,
    /// and account_id through ReadUInt32.
    /// </summary>
    private static NetMessage.cs_login Read(NetMessage.cs_login instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    // AppendBytes adds the field's bytes after any already held in login_key. A
                    // fresh instance starts with none, while a repeated field 1, or a merge into a
                    // populated instance, yields the concatenation.
                    instance.login_key = ProtoBuf.ProtoReader.AppendBytes(instance.login_key, source);
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    // account_id is read as unsigned, mirroring WriteUInt32. Reading it as a
                    // signed int would turn values above 2,147,483,647 negative.
                    instance.account_id = source.ReadUInt32();
                    break;
                case 3:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    instance.IMEI = ProtoBuf.ProtoReader.AppendBytes(instance.IMEI, source);
                    break;
                case 4:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    instance.account = ProtoBuf.ProtoReader.AppendBytes(instance.account, source);
                    break;
                case 5:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    instance.password = ProtoBuf.ProtoReader.AppendBytes(instance.password, source);
                    break;
                case 6:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    instance.client_version = source.ReadString();
                    break;
                case 7:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    instance.server_version = source.ReadString();
                    break;
                case 8:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    instance.device_model = source.ReadString();
                    break;
                case 9:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    instance.device_name = source.ReadString();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.cs_login();
        }

        return instance;
    }

    /// <summary>
    /// Writes up to 16 fields and skips every int at 0. result here is an int, not a bool.
    /// favourate_subclasses in field 13 uses sc_summary_response.FavouriteSubclass, a different
    /// class from sc_character_info.FavouriteSubclass, with its own overload at key 65.
    /// </summary>
    private static void Write(NetMessage.sc_summary_response instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.sc_summary_response))
            ThrowUnexpectedSubtype(typeof(NetMessage.sc_summary_response), instance.GetType());
        {
            int val = instance.main_class;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.subcalss;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.level;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.exp;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.score;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.cur_medal;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.total_level;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.weekly_score;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.total_exp;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            // Because result is an int skipped at 0, a zero result code is never on the wire, and
            // a receiver merging into an instance with a non-zero result keeps the old value.
            int val = instance.result;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.used_time;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.correct_num;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            // Each favourite subclass becomes one field-13 sub-message. Since 13 is below 16, its
            // header is still the single byte 0x6A.
            List<NetMessage.sc_summary_response.FavouriteSubclass> lstVal = instance.favourate_subclasses;
            if (lstVal != null)
            {
                foreach (NetMessage.sc_summary_response.FavouriteSubclass inner in lstVal)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(inner, dest);
                        Write(inner, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            }
        }

        {
            int val = instance.unlock_exam_id;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.get_base_exp;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }

        {
            int val = instance.multiple;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
    }

    /// <summary>
    /// Reads the 16 summary fields. Field 13 is a repeated sub-message, and the rest are ints that
    /// overwrite their members.
    /// </summary>
    private static NetMessage.sc_summary_response Read(NetMessage.sc_summary_response instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.main_class = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.subcalss = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.level = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.exp = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.score = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.cur_medal = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.total_level = source.ReadInt32();
                    break;
                case 8:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.weekly_score = source.ReadInt32();
                    break;
                case 9:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.total_exp = source.ReadInt32();
                    break;
                case 10:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.result = source.ReadInt32();
                    break;
                case 11:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.used_time = source.ReadInt32();
                    break;
                case 12:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.correct_num = source.ReadInt32();
                    break;
                case 13:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    // A run of field-13 entries continues the instance's existing list when one is
                    // already set.
                    List<NetMessage.sc_summary_response.FavouriteSubclass> tmpFavourateSubclasses = instance.favourate_subclasses;
                    if (tmpFavourateSubclasses == null)
                    tmpFavourateSubclasses = new List<NetMessage.sc_summary_response.FavouriteSubclass>();
                    int field = source.FieldNumber;
                    do
                    {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Overload resolution on the cast picks the
                            // sc_summary_response.FavouriteSubclass reader, which decodes
                            // main_class and subclass.
                            NetMessage.sc_summary_response.FavouriteSubclass item = Read((NetMessage.sc_summary_response.FavouriteSubclass)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmpFavourateSubclasses.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                case 14:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.unlock_exam_id = source.ReadInt32();
                    break;
                case 15:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.get_base_exp = source.ReadInt32();
                    break;
                case 16:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    instance.multiple = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.sc_summary_response();
                }
                    source.SkipField();
                    break;
            }
        }

        if (instance == null)
        {
            instance = new NetMessage.sc_summary_response();
        }

        return instance;
    }
}

public sealed partial class ProtobufMessageDefine : TypeModel
{
    /// <summary>
    /// Writes one server reply to a set-basic-info request. Field 1 is always written, even for
    /// success, so the receiver always gets an explicit result code.
    /// </summary>
    private static void Write(global::NetMessage.sc_set_basic_info_response value, global::ProtoBuf.ProtoWriter dest)
    {
        // Comparing Type objects by reference is an exact-type check, since the runtime keeps one
        // Type object per loaded type. The empty if body is simply the matching case, and the else
        // holds the rejection.
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_set_basic_info_response))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_set_basic_info_response), value.GetType());
        }
        // The result code is read once into a local and then encoded through the switch below,
        // after the field-1 header has been written.
        var writeArg0 = value.error_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Maps each member to a fixed wire number: success is 0, nickname_repeated 1,
        // table_data_error 2 and unknown 3. These numbers are spelled out instead of cast, so the
        // wire codes do not depend on the enum's declared values. A success reply is therefore 08
        // 00.
        switch (writeArg0)
        {
            case global::NetMessage.sc_set_basic_info_response.error_no.success:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::NetMessage.sc_set_basic_info_response.error_no.nickname_repeated:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::NetMessage.sc_set_basic_info_response.error_no.table_data_error:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::NetMessage.sc_set_basic_info_response.error_no.unknown:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, writeArg0);
                break;
        }
    }
    /// <summary>
    /// Reads the result code back and rejects any integer outside 0 to 3.
    /// </summary>
    private static global::NetMessage.sc_set_basic_info_response Read(global::NetMessage.sc_set_basic_info_response value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_set_basic_info_response();
                    }
                    // The raw code is read as a signed varint and checked against the four numbers
                    // the writer uses. For example, raw 1 becomes nickname_repeated.
                    int rawVal = source.ReadInt32();
                    var typedVal = default(global::NetMessage.sc_set_basic_info_response.error_no);
                    switch (rawVal)
                    {
                        case 0:
                            typedVal = global::NetMessage.sc_set_basic_info_response.error_no.success;
                            break;
                        case 1:
                            typedVal = global::NetMessage.sc_set_basic_info_response.error_no.nickname_repeated;
                            break;
                        case 2:
                            typedVal = global::NetMessage.sc_set_basic_info_response.error_no.table_data_error;
                            break;
                        case 3:
                            typedVal = global::NetMessage.sc_set_basic_info_response.error_no.unknown;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::NetMessage.sc_set_basic_info_response.error_no), rawVal);
                            break;
                    }
                    value.error_id = typedVal;
                    // continue and break behave the same here: either way the next pass of the
                    // while loop reads a new header.
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_set_basic_info_response();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.sc_set_basic_info_response();
        }
        return value;
    }
    /// <summary>
    /// Every field here is optional on the wire. A false bool, a null byte array, a zero uint and an
    /// account_is_in_login error code are all left out, and the reader then keeps whatever the target instance
    /// already holds.
    /// </summary>
    private static void Write(global::NetMessage.sc_login value, global::ProtoBuf.ProtoWriter dest)
    {
        // Exact-type check as before. A subclass of sc_login throws here before any field is
        // written.
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_login))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_login), value.GetType());
        }
        var writeArg0 = value.result;
        if (writeArg0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(writeArg0, dest);
        }
        else
        {
        }
        // gate_ip is a raw byte array in field 2, written whenever it is non-null, even at length
        // zero. The reader accumulates it with AppendBytes.
        var writeArg1 = value.gate_ip;
        if (writeArg1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(writeArg1, dest);
        }
        else
        {
        }
        var writeArg2 = value.gate_port;
        if (writeArg2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(writeArg2, dest);
        }
        else
        {
        }
        var writeArg3 = value.login_code;
        if (writeArg3 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(writeArg3, dest);
        }
        else
        {
        }
        // account_id and character_id are unsigned and skipped at 0, so a login reply that carries
        // neither is smaller by both fields.
        var writeArg4 = value.account_id;
        if (writeArg4 != (default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(writeArg4, dest);
        }
        else
        {
        }
        var writeArg5 = value.character_id;
        if (writeArg5 != (default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(writeArg5, dest);
        }
        else
        {
        }
        var writeArg6 = value.error_info;
        // account_is_in_login is the value that gets left out. On the wire, it is 1, not 0, so a message
        // with no field 7 and one carrying 1 both mean account_is_in_login only if the target's initial value
        // is account_is_in_login.
        if (writeArg6 != global::NetMessage.sc_login.error_no.account_is_in_login)
        {
            // Codes map one to one: account_waiting_kick_down is 2, IEMI_invalid 3,
            // can_not_alloc_gate_server 4, account_is_unable 5, password_error 6 and
            // has_not_nickname 7. A value outside the enum throws through ThrowEnumException.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            switch (writeArg6)
            {
                case global::NetMessage.sc_login.error_no.account_is_in_login:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::NetMessage.sc_login.error_no.account_waiting_kick_down:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::NetMessage.sc_login.error_no.IEMI_invalid:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::NetMessage.sc_login.error_no.can_not_alloc_gate_server:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::NetMessage.sc_login.error_no.account_is_unable:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case global::NetMessage.sc_login.error_no.password_error:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case global::NetMessage.sc_login.error_no.has_not_nickname:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, writeArg6);
                    break;
            }
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads the login reply field by field. The three byte fields accumulate through AppendBytes,
    /// the two uints are read unsigned, and field 7 is checked against the codes 1 to 7.
    /// </summary>
    private static global::NetMessage.sc_login Read(global::NetMessage.sc_login value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    value.result = source.ReadBoolean();
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    // A fresh instance starts with a null gate_ip, and AppendBytes then returns
                    // just this field's bytes.
                    value.gate_ip = global::ProtoBuf.ProtoReader.AppendBytes(value.gate_ip, source);
                    continue;
                case 3:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    value.gate_port = global::ProtoBuf.ProtoReader.AppendBytes(value.gate_port, source);
                    continue;
                case 4:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    value.login_code = global::ProtoBuf.ProtoReader.AppendBytes(value.login_code, source);
                    continue;
                case 5:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    value.account_id = source.ReadUInt32();
                    continue;
                case 6:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    value.character_id = source.ReadUInt32();
                    continue;
                case 7:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    // There is no case for 0: the writer never emits 0, and a raw 0, like 8 or
                    // higher, goes to ThrowEnumException. Raw 6, for example, becomes
                    // password_error.
                    int rawVal = source.ReadInt32();
                    var typedVal = default(global::NetMessage.sc_login.error_no);
                    switch (rawVal)
                    {
                        case 1:
                            typedVal = global::NetMessage.sc_login.error_no.account_is_in_login;
                            break;
                        case 2:
                            typedVal = global::NetMessage.sc_login.error_no.account_waiting_kick_down;
                            break;
                        case 3:
                            typedVal = global::NetMessage.sc_login.error_no.IEMI_invalid;
                            break;
                        case 4:
                            typedVal = global::NetMessage.sc_login.error_no.can_not_alloc_gate_server;
                            break;
                        case 5:
                            typedVal = global::NetMessage.sc_login.error_no.account_is_unable;
                            break;
                        case 6:
                            typedVal = global::NetMessage.sc_login.error_no.password_error;
                            break;
                        case 7:
                            typedVal = global::NetMessage.sc_login.error_no.has_not_nickname;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::NetMessage.sc_login.error_no), rawVal);
                            break;
                    }
                    // error_info is replaced only when field 7 is present, so an absent field
                    // leaves the target's current error code in place.
                    value.error_info = typedVal;
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_login();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.sc_login();
        }
        return value;
    }
    /// <summary>
    /// Sends result as field 1 unconditionally, so a zero result still reaches the receiver as 08
    /// 00.
    /// </summary>
    private static void Write(global::NetMessage.sc_connect_server_result value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_connect_server_result))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_connect_server_result), value.GetType());
        }
        var writeArg0 = value.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeArg0, dest);
    }
    /// <summary>
    /// Reads the single int result and skips other fields.
    /// </summary>
    private static global::NetMessage.sc_connect_server_result Read(global::NetMessage.sc_connect_server_result value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_connect_server_result();
                    }
                    value.result = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_connect_server_result();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.sc_connect_server_result();
        }
        return value;
    }
    /// <summary>
    /// Writes the nested notice in field 1, the challenger's questions as repeated field-2
    /// sub-messages, and three challenger ints in fields 3 to 5, each skipped at 0.
    /// challenger_nickname is an int on both sides and is encoded as a varint.
    /// </summary>
    private static void Write(global::NetMessage.sc_challenge_result_notice value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_challenge_result_notice))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_challenge_result_notice), value.GetType());
        }
        // The notice is sent only when non-null. Its nested Write overload is chosen from the
        // member's declared type.
        var writeArg0 = value.notice;
        if (writeArg0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg0, dest);
            Write(writeArg0, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok0, dest);
        }
        else
        {
        }
        var writeArg1 = value.challenger_questions;
        if (writeArg1 != null)
        {
            System.Collections.Generic.List<global::NetMessage.question_info> list1 = writeArg1;
            // The explicit enumerator with try and finally does the same as a foreach loop: the
            // enumerator is disposed even if a nested Write throws. List enumerators throw
            // InvalidOperationException if the list is changed while writing.
            System.Collections.Generic.List<global::NetMessage.question_info>.Enumerator en1 = list1.GetEnumerator();
            try
            {
                while (en1.MoveNext())
                {
                    var writeArg2 = en1.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken tok1 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg2, dest);
                    Write(writeArg2, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok1, dest);
                }
            }
            finally
            {
                en1.Dispose();
            }
        }
        else
        {
        }
        var writeArg3 = value.challenger_id;
        if (writeArg3 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg3, dest);
        }
        else
        {
        }
        var writeArg4 = value.challenger_icon_id;
        if (writeArg4 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg4, dest);
        }
        else
        {
        }
        // challenger_nickname goes out like the other ints, with the default zero test, so a value
        // of 0 is not sent.
        var writeArg5 = value.challenger_nickname;
        if (writeArg5 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg5, dest);
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads the result notice: field 1 merges into the current notice, field 2 collects questions,
    /// and fields 3 to 5 are ints.
    /// </summary>
    private static global::NetMessage.sc_challenge_result_notice Read(global::NetMessage.sc_challenge_result_notice value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_challenge_result_notice();
                    }
                    global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing notice is passed to Read, so two field-1 entries merge into one
                    // object instead of the second replacing the first.
                    value.notice = Read(value.notice, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_challenge_result_notice();
                    }
                    // Consecutive field-2 questions are read in one loop, each built fresh from
                    // null.
                    var attachedProto0 = value.challenger_questions;
                    if (attachedProto0 == null)
                    {
                        attachedProto0 = new System.Collections.Generic.List<global::NetMessage.question_info>();
                    }
                    var attachedProtoFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken tok1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var item = Read((global::NetMessage.question_info)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok1, source);
                        attachedProto0.Add(item);
                    }
                    while (source.TryReadFieldHeader(attachedProtoFieldNumber));
                    continue;
                case 3:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_challenge_result_notice();
                    }
                    value.challenger_id = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_challenge_result_notice();
                    }
                    value.challenger_icon_id = source.ReadInt32();
                    continue;
                case 5:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_challenge_result_notice();
                    }
                    value.challenger_nickname = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_challenge_result_notice();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.sc_challenge_result_notice();
        }
        return value;
    }
    /// <summary>
    /// Writes the receipt type in field 1, unique_id in field 2 when non-zero, and the nested
    /// MMarket_receipt in field 3 when non-null.
    /// </summary>
    private static void Write(global::NetMessage.Receipt value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.Receipt))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.Receipt), value.GetType());
        }
        var writeArg0 = value.receipt_type;
        // receipt_type is written only when it differs from MMarket, the one member this writer
        // maps, to the number 1. A receiver that finds no field 1 keeps its own initial value.
        if (writeArg0 != global::NetMessage.Receipt.type.MMarket)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (writeArg0)
            {
                case global::NetMessage.Receipt.type.MMarket:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, writeArg0);
                    break;
            }
        }
        else
        {
        }
        // unique_id is an int in field 2 and is skipped at 0 like the other optional ints.
        var writeArg1 = value.unique_id;
        if (writeArg1 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg1, dest);
        }
        else
        {
        }
        // The MMarket sub-message is written through the Receipt.MMarket overload, which sends up
        // to four strings.
        var writeArg2 = value.MMarket_receipt;
        if (writeArg2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg2, dest);
            Write(writeArg2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok0, dest);
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads the receipt type, unique_id and the nested MMarket receipt, skipping unknown fields.
    /// </summary>
    private static global::NetMessage.Receipt Read(global::NetMessage.Receipt value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.Receipt();
                    }
                    // Only raw 1 is accepted and maps to MMarket. Any other integer throws through
                    // ThrowEnumException.
                    int rawVal = source.ReadInt32();
                    var typedVal = default(global::NetMessage.Receipt.type);
                    switch (rawVal)
                    {
                        case 1:
                            typedVal = global::NetMessage.Receipt.type.MMarket;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::NetMessage.Receipt.type), rawVal);
                            break;
                    }
                    value.receipt_type = typedVal;
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new global::NetMessage.Receipt();
                    }
                    value.unique_id = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null)
                    {
                        value = new global::NetMessage.Receipt();
                    }
                    global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the current MMarket_receipt lets a repeated field 3 merge string by
                    // string into one object.
                    value.MMarket_receipt = Read(value.MMarket_receipt, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.Receipt();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.Receipt();
        }
        return value;
    }
    /// <summary>
    /// area, sex and icon_id are ints skipped at 0, and nickname is a string in field 3 skipped
    /// when null or empty.
    /// </summary>
    private static void Write(global::NetMessage.cs_set_basic_info_request value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.cs_set_basic_info_request))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_set_basic_info_request), value.GetType());
        }
        var writeArg0 = value.area;
        if (writeArg0 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg0, dest);
        }
        else
        {
        }
        var writeArg1 = value.sex;
        if (writeArg1 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg1, dest);
        }
        else
        {
        }
        // A blank nickname cannot be sent as such: "" and null both produce no field 3, and the
        // receiver keeps its own value.
        var writeArg2 = value.nickname;
        if (writeArg2 != null && writeArg2 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(writeArg2, dest);
        }
        else
        {
        }
        var writeArg3 = value.icon_id;
        if (writeArg3 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg3, dest);
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads the four basic-info fields and overwrites the matching members.
    /// </summary>
    private static global::NetMessage.cs_set_basic_info_request Read(global::NetMessage.cs_set_basic_info_request value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_set_basic_info_request();
                    }
                    value.area = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_set_basic_info_request();
                    }
                    value.sex = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_set_basic_info_request();
                    }
                    value.nickname = source.ReadString();
                    continue;
                case 4:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_set_basic_info_request();
                    }
                    value.icon_id = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_set_basic_info_request();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.cs_set_basic_info_request();
        }
        return value;
    }
    /// <summary>
    /// Sends one int id in field 1, left out at 0.
    /// </summary>
    private static void Write(global::NetMessage.cs_medal_exchange_request value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.cs_medal_exchange_request))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_medal_exchange_request), value.GetType());
        }
        var writeArg0 = value.id;
        if (writeArg0 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg0, dest);
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads id from field 1 and skips other fields.
    /// </summary>
    private static global::NetMessage.cs_medal_exchange_request Read(global::NetMessage.cs_medal_exchange_request value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_medal_exchange_request();
                    }
                    value.id = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_medal_exchange_request();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.cs_medal_exchange_request();
        }
        return value;
    }
    /// <summary>
    /// character_id is a signed int here. login_code is a string written with ReadString and
    /// WriteString, whereas other messages carry a login_code as bytes. Both use the
    /// length-delimited wire type, so the bytes on the wire have the same shape; here they are read
    /// as UTF-8 text.
    /// </summary>
    private static void Write(global::NetMessage.cs_connect_server_in_gaming value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.cs_connect_server_in_gaming))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_connect_server_in_gaming), value.GetType());
        }
        var writeArg0 = value.character_id;
        if (writeArg0 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg0, dest);
        }
        else
        {
        }
        // Null and empty login codes are both left out.
        var writeArg1 = value.login_code;
        if (writeArg1 != null && writeArg1 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(writeArg1, dest);
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads character_id and login_code back. A missing login_code leaves the target's value
    /// unchanged.
    /// </summary>
    private static global::NetMessage.cs_connect_server_in_gaming Read(global::NetMessage.cs_connect_server_in_gaming value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_connect_server_in_gaming();
                    }
                    value.character_id = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_connect_server_in_gaming();
                    }
                    value.login_code = source.ReadString();
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_connect_server_in_gaming();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.cs_connect_server_in_gaming();
        }
        return value;
    }
    /// <summary>
    /// Sends notice_id in field 1 when non-zero. Otherwise the message is empty.
    /// </summary>
    private static void Write(global::NetMessage.cs_abandon_challenge_request value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.cs_abandon_challenge_request))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_abandon_challenge_request), value.GetType());
        }
        var writeArg0 = value.notice_id;
        if (writeArg0 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg0, dest);
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads notice_id and skips other fields.
    /// </summary>
    private static global::NetMessage.cs_abandon_challenge_request Read(global::NetMessage.cs_abandon_challenge_request value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_abandon_challenge_request();
                    }
                    value.notice_id = source.ReadInt32();
                    continue;
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.cs_abandon_challenge_request();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.cs_abandon_challenge_request();
        }
        return value;
    }
    /// <summary>
    /// The message has no fields, so after the exact-type check nothing is written and the encoded
    /// form is zero bytes long.
    /// </summary>
    private static void Write(global::NetMessage.sc_character_info_ready value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_character_info_ready))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_character_info_ready), value.GetType());
        }
    }
    /// <summary>
    /// The switch has only a default branch, so every field is skipped. The returned object is
    /// whatever was passed in, or a new empty one.
    /// </summary>
    private static global::NetMessage.sc_character_info_ready Read(global::NetMessage.sc_character_info_ready value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_character_info_ready();
                    }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null)
        {
            value = new global::NetMessage.sc_character_info_ready();
        }
        return value;
    }
    /// <summary>
    /// The largest notice layout: a nested notice in field 1, own and other-side question lists in
    /// fields 2 and 3, then ten scalars in fields 4 to 13. Each scalar is skipped at 0, empty
    /// string or false.
    /// </summary>
    private static void Write(global::NetMessage.sc_challenge_notice value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_challenge_notice))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_challenge_notice), value.GetType());
        }
        var writeArg0 = value.notice;
        if (writeArg0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg0, dest);
            Write(writeArg0, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok0, dest);
        }
        else
        {
        }
        // Both question lists use the same length-prefixed element encoding, and only the field
        // number, 2 or 3, tells the receiver which side an entry belongs to.
        var writeArg1 = value.own_questions;
        if (writeArg1 != null)
        {
            System.Collections.Generic.List<global::NetMessage.question_info> list1 = writeArg1;
            System.Collections.Generic.List<global::NetMessage.question_info>.Enumerator en1 = list1.GetEnumerator();
            try
            {
                while (en1.MoveNext())
                {
                    var writeArg2 = en1.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken tok1 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg2, dest);
                    Write(writeArg2, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok1, dest);
                }
            }
            finally
            {
                en1.Dispose();
            }
        }
        else
        {
        }
        var writeArg3 = value.another_questions;
        if (writeArg3 != null)
        {
            System.Collections.Generic.List<global::NetMessage.question_info> list2 = writeArg3;
            System.Collections.Generic.List<global::NetMessage.question_info>.Enumerator en2 = list2.GetEnumerator();
            try
            {
                while (en2.MoveNext())
                {
                    var writeArg4 = en2.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken tok2 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg4, dest);
                    Write(writeArg4, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok2, dest);
                }
            }
            finally
            {
                en2.Dispose();
            }
        }
        else
        {
        }
        var writeArg5 = value.another_id;
        if (writeArg5 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg5, dest);
        }
        else
        {
        }
        var writeArg6 = value.another_icon_id;
        if (writeArg6 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg6, dest);
        }
        else
        {
        }
        // another_nickname is a real string here, written only when non-null and non-empty.
        var writeArg7 = value.another_nickname;
        if (writeArg7 != null && writeArg7 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(writeArg7, dest);
        }
        else
        {
        }
        // another_result is a bool sent only when true, as header 0x38 then 0x01.
        var writeArg8 = value.another_result;
        if (writeArg8)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(writeArg8, dest);
        }
        else
        {
        }
        var writeArg9 = value.another_score;
        if (writeArg9 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg9, dest);
        }
        else
        {
        }
        var writeArg10 = value.another_exp;
        if (writeArg10 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg10, dest);
        }
        else
        {
        }
        var writeArg11 = value.another_main_class_lv;
        if (writeArg11 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg11, dest);
        }
        else
        {
        }
        var writeArg12 = value.challenge_notice_type;
        if (writeArg12 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg12, dest);
        }
        else
        {
        }
        var writeArg13 = value.main_class_id;
        if (writeArg13 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg13, dest);
        }
        else
        {
        }
        // can_get_bonous is an int in field 13. Its header byte 0x68 is the last one-byte header
        // this message uses.
        var writeArg14 = value.can_get_bonous;
        if (writeArg14 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg14, dest);
        }
        else
        {
        }
    }
}

#pragma warning disable 1591, 0612, 3021, 8981

public sealed partial class ProtobufMessageDefine : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes title and context as strings, time as an unsigned 64-bit varint in field 3, and three
    /// ints in fields 4 to 6. Every field is skipped at its default.
    /// </summary>
    private static void Write(global::NetMessage.notice_info value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.notice_info))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.notice_info), value.GetType());
        // Length != 0 after the null test is the same condition as the != "" checks used
        // elsewhere, so an empty title is left out.
        var tmp1 = value.title;
        if(tmp1 != null && tmp1.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        
        var tmp2 = value.context;
        if(tmp2 != null && tmp2.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
        }
        
        // time is a ulong written with WriteUInt64. The largest values need ten varint bytes, and
        // zero is left out.
        var tmp3 = value.time;
        if(tmp3 != default(ulong))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(tmp3, dest);
        }
        
        var tmp4 = value.sender_id;
        if(tmp4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        }
        
        var tmp5 = value.notice_state;
        if(tmp5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        }
        
        var tmp6 = value.notice_id;
        if(tmp6 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
        }
    }
    /// <summary>
    /// Reads the six notice fields. Each case creates the object only when needed, and the final
    /// line covers a payload with no known fields.
    /// </summary>
    private static global::NetMessage.notice_info Read(global::NetMessage.notice_info obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                // The null-coalescing assignment creates the instance on first use and sets the
                // member in one expression. The net effect is the same as the separate null checks
                // in the other readers.
                case 1:
                    (obj ?? (obj = new global::NetMessage.notice_info())).title = source.ReadString();
                    break;
                case 2:
                    (obj ?? (obj = new global::NetMessage.notice_info())).context = source.ReadString();
                    break;
                case 3:
                    (obj ?? (obj = new global::NetMessage.notice_info())).time = source.ReadUInt64();
                    break;
                case 4:
                    (obj ?? (obj = new global::NetMessage.notice_info())).sender_id = source.ReadInt32();
                    break;
                case 5:
                    (obj ?? (obj = new global::NetMessage.notice_info())).notice_state = source.ReadInt32();
                    break;
                case 6:
                    (obj ?? (obj = new global::NetMessage.notice_info())).notice_id = source.ReadInt32();
                    break;
                default:
                    // Unlike most readers, an unknown field does not create the instance. The
                    // final coalesce still guarantees a non-null result.
                    source.SkipField();
                    break;
            }
        }
        // Returns the filled instance, or a new empty notice_info when nothing was read and none
        // was passed in.
        return obj ?? new global::NetMessage.notice_info();
    }
    /// <summary>
    /// Writes the answered questions as repeated field-1 sub-messages, then main_class and subclass
    /// as optional ints in fields 2 and 3.
    /// </summary>
    private static void Write(global::NetMessage.cs_challenge_challenger_summary value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.cs_challenge_challenger_summary))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_challenge_challenger_summary), value.GetType());
        var tmp7 = value.answers;
        if(tmp7 != null)
        {
            var tmp8 = tmp7.GetEnumerator();
            try
            {
                while (tmp8.MoveNext())
                {
                    var tmp9 = tmp8.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var tmp10 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp9, dest);
                    Write(tmp9, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmp10, dest);
                }
            }
            finally
            {
                // The pattern test disposes the enumerator only if it implements IDisposable. List
                // enumerators do, so in practice it is always disposed.
                if ((tmp8 is global::System.IDisposable d)) d.Dispose();
            }
            
        }
        var tmp11 = value.main_class;
        if(tmp11 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp11, dest);
        }
        
        var tmp12 = value.subclass;
        if(tmp12 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp12, dest);
        }
        
    }
    /// <summary>
    /// Reads answers from repeated field 1 and main_class and subclass from fields 2 and 3.
    /// </summary>
    private static global::NetMessage.cs_challenge_challenger_summary Read(global::NetMessage.cs_challenge_challenger_summary obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    // The instance is created, if needed, as part of fetching the current answers
                    // list.
                    var tmp13 = (obj ?? (obj = new global::NetMessage.cs_challenge_challenger_summary())).answers;
                    if(tmp13 == null) tmp13 = new global::System.Collections.Generic.List<global::NetMessage.question_info>();
                    int field1 = source.FieldNumber;
                    do
                    {
                        var tmp14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp13.Add(Read((global::NetMessage.question_info)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp14, source);
                    } while (source.TryReadFieldHeader(field1));
                    break;
                case 2:
                    (obj ?? (obj = new global::NetMessage.cs_challenge_challenger_summary())).main_class = source.ReadInt32();
                    break;
                case 3:
                    (obj ?? (obj = new global::NetMessage.cs_challenge_challenger_summary())).subclass = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.cs_challenge_challenger_summary();
    }
    /// <summary>
    /// result is always written, so false arrives as 08 00 and overwrites a true in the receiver's
    /// instance.
    /// </summary>
    private static void Write(global::NetMessage.sc_reset_basic_info_response value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_reset_basic_info_response))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_reset_basic_info_response), value.GetType());
        var tmp15 = value.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp15, dest);
    }
    /// <summary>
    /// Reads the single bool result. An unknown field is skipped without creating the instance.
    /// </summary>
    private static global::NetMessage.sc_reset_basic_info_response Read(global::NetMessage.sc_reset_basic_info_response obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    (obj ?? (obj = new global::NetMessage.sc_reset_basic_info_response())).result = source.ReadBoolean();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.sc_reset_basic_info_response();
    }
    /// <summary>
    /// Writes result unconditionally, rank_id and cur_rank when non-zero, and each player as a
    /// field-3 sub-message encoded by the rank_player_info overload.
    /// </summary>
    private static void Write(global::NetMessage.sc_rank_refresh value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_rank_refresh))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_rank_refresh), value.GetType());
        var tmp16 = value.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp16, dest);
        var tmp17 = value.rank_id;
        if(tmp17 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp17, dest);
        }
        
        // A null players list and an empty one both produce no field-3 entries.
        var tmp18 = value.players;
        if(tmp18 != null)
        {
            var tmp19 = tmp18.GetEnumerator();
            try
            {
                while (tmp19.MoveNext())
                {
                    var tmp20 = tmp19.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var tmp21 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp20, dest);
                    Write(tmp20, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmp21, dest);
                }
            }
            finally
            {
                if ((tmp19 is global::System.IDisposable d)) d.Dispose();
            }
            
        }
        var tmp22 = value.cur_rank;
        if(tmp22 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp22, dest);
        }
        
    }
    /// <summary>
    /// Reads the rank refresh. Each player entry is decoded by the rank_player_info reader inside
    /// its own sub-item.
    /// </summary>
    private static global::NetMessage.sc_rank_refresh Read(global::NetMessage.sc_rank_refresh obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    (obj ?? (obj = new global::NetMessage.sc_rank_refresh())).result = source.ReadBoolean();
                    break;
                case 2:
                    (obj ?? (obj = new global::NetMessage.sc_rank_refresh())).rank_id = source.ReadInt32();
                    break;
                case 3:
                    var tmp23 = (obj ?? (obj = new global::NetMessage.sc_rank_refresh())).players;
                    if(tmp23 == null) tmp23 = new global::System.Collections.Generic.List<global::NetMessage.rank_player_info>();
                    int field1 = source.FieldNumber;
                    do
                    {
                        var tmp24 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp23.Add(Read((global::NetMessage.rank_player_info)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp24, source);
                    } while (source.TryReadFieldHeader(field1));
                    break;
                case 4:
                    (obj ?? (obj = new global::NetMessage.sc_rank_refresh())).cur_rank = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.sc_rank_refresh();
    }
    /// <summary>
    /// result and time are always written, while questions, exam_id and vigour are optional. A bare
    /// failure reply with time 0 is therefore 08 00 18 00.
    /// </summary>
    private static void Write(global::NetMessage.sc_exam_response value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_exam_response))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_exam_response), value.GetType());
        var tmp25 = value.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp25, dest);
        var tmp26 = value.questions;
        if(tmp26 != null)
        {
            var tmp27 = tmp26.GetEnumerator();
            try
            {
                while (tmp27.MoveNext())
                {
                    var tmp28 = tmp27.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    var tmp29 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp28, dest);
                    Write(tmp28, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmp29, dest);
                }
            }
            finally
            {
                if ((tmp27 is global::System.IDisposable d)) d.Dispose();
            }
            
        }
        // time is written even when zero, so the receiver can rely on field 3 being present after
        // field 1 and the questions.
        var tmp30 = value.time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp30, dest);
        var tmp31 = value.exam_id;
        if(tmp31 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp31, dest);
        }
        
        var tmp32 = value.vigour;
        if(tmp32 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp32, dest);
        }
        
    }
    /// <summary>
    /// Reads result, the question list, time, exam_id and vigour, in any order.
    /// </summary>
    private static global::NetMessage.sc_exam_response Read(global::NetMessage.sc_exam_response obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    (obj ?? (obj = new global::NetMessage.sc_exam_response())).result = source.ReadBoolean();
                    break;
                case 2:
                    var tmp33 = (obj ?? (obj = new global::NetMessage.sc_exam_response())).questions;
                    if(tmp33 == null) tmp33 = new global::System.Collections.Generic.List<global::NetMessage.question_info>();
                    int field1 = source.FieldNumber;
                    do
                    {
                        var tmp34 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp33.Add(Read((global::NetMessage.question_info)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp34, source);
                    } while (source.TryReadFieldHeader(field1));
                    break;
                case 3:
                    (obj ?? (obj = new global::NetMessage.sc_exam_response())).time = source.ReadInt32();
                    break;
                case 4:
                    (obj ?? (obj = new global::NetMessage.sc_exam_response())).exam_id = source.ReadInt32();
                    break;
                case 5:
                    (obj ?? (obj = new global::NetMessage.sc_exam_response())).vigour = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.sc_exam_response();
    }
    /// <summary>
    /// Writes up to 14 player fields, all ints except nickname, and each is left out at its
    /// default. A player with only char_id=1 and rank=1 is just 08 01 10 01.
    /// </summary>
    private static void Write(global::NetMessage.rank_player_info value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.rank_player_info))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.rank_player_info), value.GetType());
        var tmp35 = value.char_id;
        if(tmp35 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp35, dest);
        }
        
        var tmp36 = value.rank;
        if(tmp36 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp36, dest);
        }
        
        // nickname is skipped when null or empty, so players without a name carry no field 3.
        var tmp37 = value.nickname;
        if(tmp37 != null && tmp37.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp37, dest);
        }
        
        var tmp38 = value.icon_id;
        if(tmp38 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp38, dest);
        }
        
        var tmp39 = value.level;
        if(tmp39 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp39, dest);
        }
        
        var tmp40 = value.exp;
        if(tmp40 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp40, dest);
        }
        
        var tmp41 = value.total_lv;
        if(tmp41 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp41, dest);
        }
        
        var tmp42 = value.total_exp;
        if(tmp42 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp42, dest);
        }
        
        var tmp43 = value.score;
        if(tmp43 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp43, dest);
        }
        
        var tmp44 = value.victory_num;
        if(tmp44 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp44, dest);
        }
        
        var tmp45 = value.lose_num;
        if(tmp45 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp45, dest);
        }
        
        var tmp46 = value.draw_num;
        if(tmp46 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp46, dest);
        }
        
        var tmp47 = value.area;
        if(tmp47 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp47, dest);
        }
        
        var tmp48 = value.sex;
        if(tmp48 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp48, dest);
        }
        
    }
    /// <summary>
    /// Reads the 14 fields back. Missing fields keep the values of the target, which is a fresh
    /// object in list reads because those pass null.
    /// </summary>
    private static global::NetMessage.rank_player_info Read(global::NetMessage.rank_player_info obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).char_id = source.ReadInt32();
                    break;
                case 2:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).rank = source.ReadInt32();
                    break;
                case 3:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).nickname = source.ReadString();
                    break;
                case 4:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).icon_id = source.ReadInt32();
                    break;
                case 5:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).level = source.ReadInt32();
                    break;
                case 6:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).exp = source.ReadInt32();
                    break;
                case 7:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).total_lv = source.ReadInt32();
                    break;
                case 8:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).total_exp = source.ReadInt32();
                    break;
                case 9:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).score = source.ReadInt32();
                    break;
                case 10:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).victory_num = source.ReadInt32();
                    break;
                case 11:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).lose_num = source.ReadInt32();
                    break;
                case 12:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).draw_num = source.ReadInt32();
                    break;
                case 13:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).area = source.ReadInt32();
                    break;
                case 14:
                    (obj ?? (obj = new global::NetMessage.rank_player_info())).sex = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.rank_player_info();
    }
    /// <summary>
    /// errorCode is always written as field 1, so a code of 0 is still sent. errorMessage is a byte
    /// array in field 2, sent when non-null.
    /// </summary>
    private static void Write(global::NetMessage.NetDisconnect value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.NetDisconnect))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.NetDisconnect), value.GetType());
        // Sending the code unconditionally means the receiver always sees an explicit code, even
        // 0.
        var tmp49 = value.errorCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp49, dest);
        var tmp50 = value.errorMessage;
        if(tmp50 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(tmp50, dest);
        }
        
    }
    /// <summary>
    /// Reads errorCode and the raw errorMessage bytes, skipping other fields.
    /// </summary>
    private static global::NetMessage.NetDisconnect Read(global::NetMessage.NetDisconnect obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    (obj ?? (obj = new global::NetMessage.NetDisconnect())).errorCode = source.ReadInt32();
                    break;
                // On the next line the left side is evaluated first: obj is created, if needed,
                // before obj.errorMessage is read for AppendBytes. So the member access never sees
                // a null obj.
                case 2:
                    (obj ?? (obj = new global::NetMessage.NetDisconnect())).errorMessage = global::ProtoBuf.ProtoReader.AppendBytes(obj.errorMessage, source);
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.NetDisconnect();
    }
    /// <summary>
    /// ServerIPAddress is sent as raw bytes when non-null, ServerPort always, and id when non-zero.
    /// Port 8080 encodes as 10 90 3F, since 8080 needs two varint bytes.
    /// </summary>
    private static void Write(global::NetMessage.NetConnect value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.NetConnect))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.NetConnect), value.GetType());
        var tmp51 = value.ServerIPAddress;
        if(tmp51 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(tmp51, dest);
        }
        
        // The port is written even at 0, unlike id below it.
        var tmp52 = value.ServerPort;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp52, dest);
        var tmp53 = value.id;
        if(tmp53 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp53, dest);
        }
        
    }
    /// <summary>
    /// Reads the address bytes, the port and the id. The address accumulates through AppendBytes
    /// like the other byte fields.
    /// </summary>
    private static global::NetMessage.NetConnect Read(global::NetMessage.NetConnect obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                // As in NetDisconnect, evaluation order guarantees obj is assigned before
                // obj.ServerIPAddress is read.
                case 1:
                    (obj ?? (obj = new global::NetMessage.NetConnect())).ServerIPAddress = global::ProtoBuf.ProtoReader.AppendBytes(obj.ServerIPAddress, source);
                    break;
                case 2:
                    (obj ?? (obj = new global::NetMessage.NetConnect())).ServerPort = source.ReadInt32();
                    break;
                case 3:
                    (obj ?? (obj = new global::NetMessage.NetConnect())).id = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.NetConnect();
    }
    /// <summary>
    /// Writes answered questions as repeated field 1, then main_class, subclass and time as
    /// optional ints in fields 2 to 4.
    /// </summary>
    private static void Write(global::NetMessage.cs_summary value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.cs_summary))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_summary), value.GetType());
        var tmp54 = value.answers;
        if(tmp54 != null)
        {
            var tmp55 = tmp54.GetEnumerator();
            try
            {
                while (tmp55.MoveNext())
                {
                    var tmp56 = tmp55.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var tmp57 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp56, dest);
                    Write(tmp56, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmp57, dest);
                }
            }
            finally
            {
                if ((tmp55 is global::System.IDisposable d)) d.Dispose();
            }
            
        }
        var tmp58 = value.main_class;
        if(tmp58 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp58, dest);
        }
        
        var tmp59 = value.subclass;
        if(tmp59 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp59, dest);
        }
        
        var tmp60 = value.time;
        if(tmp60 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp60, dest);
        }
        
    }
    /// <summary>
    /// Reads the four cs_summary fields. Question entries come in runs of field 1 and are each
    /// built fresh.
    /// </summary>
    private static global::NetMessage.cs_summary Read(global::NetMessage.cs_summary obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    var tmp61 = (obj ?? (obj = new global::NetMessage.cs_summary())).answers;
                    if(tmp61 == null) tmp61 = new global::System.Collections.Generic.List<global::NetMessage.question_info>();
                    int field1 = source.FieldNumber;
                    do
                    {
                        var tmp62 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp61.Add(Read((global::NetMessage.question_info)null, source));
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp62, source);
                    } while (source.TryReadFieldHeader(field1));
                    break;
                case 2:
                    (obj ?? (obj = new global::NetMessage.cs_summary())).main_class = source.ReadInt32();
                    break;
                case 3:
                    (obj ?? (obj = new global::NetMessage.cs_summary())).subclass = source.ReadInt32();
                    break;
                case 4:
                    (obj ?? (obj = new global::NetMessage.cs_summary())).time = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.cs_summary();
    }
    /// <summary>
    /// Sends player_id in field 1, left out at 0.
    /// </summary>
    private static void Write(global::NetMessage.cs_refresh_rank_player_detail_request value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.cs_refresh_rank_player_detail_request))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_refresh_rank_player_detail_request), value.GetType());
        var tmp63 = value.player_id;
        if(tmp63 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp63, dest);
        }
        
    }
    /// <summary>
    /// Reads player_id and skips other fields.
    /// </summary>
    private static global::NetMessage.cs_refresh_rank_player_detail_request Read(global::NetMessage.cs_refresh_rank_player_detail_request obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    (obj ?? (obj = new global::NetMessage.cs_refresh_rank_player_detail_request())).player_id = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.cs_refresh_rank_player_detail_request();
    }
    /// <summary>
    /// Has no fields, so only the exact-type check runs and nothing is written.
    /// </summary>
    private static void Write(global::NetMessage.sc_client_version_error value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_client_version_error))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_client_version_error), value.GetType());
    }
    /// <summary>
    /// Every field is skipped. The loop only consumes input, so a payload of any length returns an
    /// empty sc_client_version_error.
    /// </summary>
    private static global::NetMessage.sc_client_version_error Read(global::NetMessage.sc_client_version_error obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            source.SkipField();
        }
        return obj ?? new global::NetMessage.sc_client_version_error();
    }
}

public sealed partial class ProtobufMessageDefine : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes result as an always-present int in field 1, then each question as a field-2
    /// sub-message.
    /// </summary>
    private static void Write(NetMessage.sc_challenge_response a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.sc_challenge_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.sc_challenge_response), a.GetType());
        var f = a.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(f, b);
        var g = a.questions;
        // Returning early when questions is null is equivalent to skipping the list, because
        // nothing else follows it.
        if (g == null) return;
        var c = g;
        // The using block disposes the list enumerator when the loop finishes or a nested Write
        // throws.
        using (var d = c.GetEnumerator())
        {
            while (d.MoveNext())
            {
                var h = d.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                var e = ProtoBuf.ProtoWriter.StartSubItem(h, b);
                Write(h, b);
                ProtoBuf.ProtoWriter.EndSubItem(e, b);
            }
        }
    }

    /// <summary>
    /// Uses an if and else chain instead of a switch, with the same behaviour: field 1 sets result,
    /// field 2 collects questions, and anything else is skipped.
    /// </summary>
    private static NetMessage.sc_challenge_response Read(NetMessage.sc_challenge_response a,
        ProtoBuf.ProtoReader b)
    {
        int c;
        while ((c = b.ReadFieldHeader()) > 0)
            if (c == 1)
            {
                if (a == null) a = new NetMessage.sc_challenge_response();
                a.result = b.ReadInt32();
            }
            else if (c == 2)
            {
                if (a == null) a = new NetMessage.sc_challenge_response();
                // A run of field-2 entries continues the instance's current question list when one
                // is already set.
                var d = a.questions;
                if (d == null) d = new List<NetMessage.question_info>();
                var e = b.FieldNumber;
                do
                {
                    var g = d;
                    var f = ProtoBuf.ProtoReader.StartSubItem(b);
                    var h = Read((NetMessage.question_info) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(f, b);
                    g.Add(h);
                } while (b.TryReadFieldHeader(e));
            }
            else
            {
                if (a == null) a = new NetMessage.sc_challenge_response();
                b.SkipField();
            }

        if (a == null) a = new NetMessage.sc_challenge_response();
        return a;
    }

    /// <summary>
    /// Sends exam_id in field 1, left out at 0.
    /// </summary>
    private static void Write(NetMessage.cs_exam_request a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.cs_exam_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.cs_exam_request), a.GetType());
        var c = a.exam_id;
        if (c != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(c, b);
        }
    }

    /// <summary>
    /// Reads exam_id and skips other fields.
    /// </summary>
    private static NetMessage.cs_exam_request Read(NetMessage.cs_exam_request a, ProtoBuf.ProtoReader b)
    {
        int c;
        while ((c = b.ReadFieldHeader()) > 0)
            if (c == 1)
            {
                if (a == null) a = new NetMessage.cs_exam_request();
                a.exam_id = b.ReadInt32();
            }
            else
            {
                if (a == null) a = new NetMessage.cs_exam_request();
                b.SkipField();
            }

        if (a == null) a = new NetMessage.cs_exam_request();
        return a;
    }

    /// <summary>
    /// Writes main_class, subcalss and battle_chac_id in fields 1 to 3, each left out at 0.
    /// </summary>
    private static void Write(NetMessage.cs_challenge_request a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.cs_challenge_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.cs_challenge_request), a.GetType());
        var c = a.main_class;
        if (c != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(c, b);
        }

        var d = a.subcalss;
        if (d != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(d, b);
        }

        var e = a.battle_chac_id;
        if (e != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(e, b);
        }
    }

    /// <summary>
    /// Reads the three ints back by field number and skips unknown ones.
    /// </summary>
    private static NetMessage.cs_challenge_request Read(NetMessage.cs_challenge_request a, ProtoBuf.ProtoReader b)
    {
        int c;
        while ((c = b.ReadFieldHeader()) > 0)
            if (c == 1)
            {
                if (a == null) a = new NetMessage.cs_challenge_request();
                a.main_class = b.ReadInt32();
            }
            else if (c == 2)
            {
                if (a == null) a = new NetMessage.cs_challenge_request();
                a.subcalss = b.ReadInt32();
            }
            else if (c == 3)
            {
                if (a == null) a = new NetMessage.cs_challenge_request();
                a.battle_chac_id = b.ReadInt32();
            }
            else
            {
                if (a == null) a = new NetMessage.cs_challenge_request();
                b.SkipField();
            }

        if (a == null) a = new NetMessage.cs_challenge_request();
        return a;
    }

    /// <summary>
    /// Sends notice_id in field 1, left out at 0.
    /// </summary>
    private static void Write(NetMessage.cs_accept_challenge_request a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.cs_accept_challenge_request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.cs_accept_challenge_request),
                a.GetType());
        var c = a.notice_id;
        if (c != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(c, b);
        }
    }

    /// <summary>
    /// Reads notice_id and skips other fields.
    /// </summary>
    private static NetMessage.cs_accept_challenge_request Read(NetMessage.cs_accept_challenge_request a,
        ProtoBuf.ProtoReader b)
    {
        int c;
        while ((c = b.ReadFieldHeader()) > 0)
            if (c == 1)
            {
                if (a == null) a = new NetMessage.cs_accept_challenge_request();
                a.notice_id = b.ReadInt32();
            }
            else
            {
                if (a == null) a = new NetMessage.cs_accept_challenge_request();
                b.SkipField();
            }

        if (a == null) a = new NetMessage.cs_accept_challenge_request();
        return a;
    }

    /// <summary>
    /// Writes up to 31 fields for a character. res is always sent; uints and ints are skipped at 0
    /// and character_name when null or empty. Two repeated int lists, in fields 16 and 30, use one
    /// header per element. Nested lists in fields 25 to 28 and 31 are length-prefixed sub-messages.
    /// </summary>
    private static void Write(NetMessage.sc_character_info a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.sc_character_info))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.sc_character_info), a.GetType());
        // res goes first and unconditionally, so even an otherwise empty character message carries
        // 08 00 or 08 01.
        var p = a.res;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(p, b);
        // The comparison with 0U keeps the test unsigned, matching the uint type of account_id.
        var q = a.account_id;
        if (q != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(q, b);
        }

        var r = a.charac_id;
        if (r != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(r, b);
        }

        var s = a.character_name;
        if (s != null && s != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(s, b);
        }

        var t = a.total_lv;
        if (t != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(t, b);
        }

        var u = a.title_level;
        if (u != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(u, b);
        }

        var v = a.icon_id;
        if (v != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(v, b);
        }

        var w = a.coins;
        if (w != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(w, b);
        }

        var x = a.RMB;
        if (x != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(x, b);
        }

        var y = a.vigour;
        if (y != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(y, b);
        }

        var z = a.credit;
        if (z != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(z, b);
        }

        var aa = a.teaching_progress;
        if (aa != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(aa, b);
        }

        var ab = a.next_req_vigour_time;
        if (ab != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(ab, b);
        }

        var ac = a.random_seed;
        if (ac != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(ac, b);
        }

        var ad = a.salary;
        if (ad != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(ad, b);
        }

        // verifyed_receipt is written unpacked: each int gets its own header. The list [3, 5]
        // becomes 80 01 03 80 01 05, because field 16's varint header is 128, which needs two
        // bytes.
        var ae = a.verifyed_receipt;
        if (ae != null)
        {
            var c = ae;
            using (var d = c.GetEnumerator())
            {
                while (d.MoveNext())
                {
                    var af = d.Current;
                    // Each element is written with WriteInt32 and no zero check, so 0 entries in
                    // the list are kept.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteInt32(af, b);
                }
            }
        }

        var ag = a.recharge_num;
        if (ag != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(ag, b);
        }

        var ah = a.victory_num;
        if (ah != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(ah, b);
        }

        var ai = a.draw_num;
        if (ai != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(ai, b);
        }

        var aj = a.lose_num;
        if (aj != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(aj, b);
        }

        var ak = a.sex;
        if (ak != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(ak, b);
        }

        var al = a.area;
        if (al != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(al, b);
        }

        var am = a.total_exp;
        if (am != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(am, b);
        }

        var an = a.weekly_score;
        if (an != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(an, b);
        }

        // Favourite subclasses use the sc_character_info.FavouriteSubclass writer, keyed 72, and
        // are distinct from the summary response's class of the same name.
        var ao = a.favourate_subclasses;
        if (ao != null)
        {
            var e = ao;
            using (var f = e.GetEnumerator())
            {
                while (f.MoveNext())
                {
                    var ap = f.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, b);
                    var g = ProtoBuf.ProtoWriter.StartSubItem(ap, b);
                    Write(ap, b);
                    ProtoBuf.ProtoWriter.EndSubItem(g, b);
                }
            }
        }

        var aq = a.main_classes;
        if (aq != null)
        {
            var h = aq;
            using (var i = h.GetEnumerator())
            {
                while (i.MoveNext())
                {
                    var ar = i.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, b);
                    var g = ProtoBuf.ProtoWriter.StartSubItem(ar, b);
                    Write(ar, b);
                    ProtoBuf.ProtoWriter.EndSubItem(g, b);
                }
            }
        }

        // The @ prefix allows as, a C# keyword, to be used as a local name; it has no effect at
        // runtime.
        var @as = a.exams;
        if (@as != null)
        {
            var j = @as;
            using (var k = j.GetEnumerator())
            {
                while (k.MoveNext())
                {
                    var at = k.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, b);
                    var g = ProtoBuf.ProtoWriter.StartSubItem(at, b);
                    Write(at, b);
                    ProtoBuf.ProtoWriter.EndSubItem(g, b);
                }
            }
        }

        var au = a.bufs;
        if (au != null)
        {
            var l = au;
            using (var m = l.GetEnumerator())
            {
                while (m.MoveNext())
                {
                    var av = m.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, b);
                    var g = ProtoBuf.ProtoWriter.StartSubItem(av, b);
                    Write(av, b);
                    ProtoBuf.ProtoWriter.EndSubItem(g, b);
                }
            }
        }

        var aw = a.vigour_limit;
        if (aw != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(aw, b);
        }

        // medal_exchanged_ids uses the same unpacked form as verifyed_receipt, with two-byte
        // headers because field 30 is above 15.
        var ax = a.medal_exchanged_ids;
        if (ax != null)
        {
            var c = ax;
            using (var d = c.GetEnumerator())
            {
                while (d.MoveNext())
                {
                    var ay = d.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteInt32(ay, b);
                }
            }
        }

        var az = a.receipts;
        // receipts is the last field, so a null list simply ends the method.
        if (az == null) return;
        else
        {
            var n = az;
            using (var o = n.GetEnumerator())
            {
                while (o.MoveNext())
                {
                    var ba = o.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, b);
                    var g = ProtoBuf.ProtoWriter.StartSubItem(ba, b);
                    Write(ba, b);
                    ProtoBuf.ProtoWriter.EndSubItem(g, b);
                }
            }
        }
    }

    /// <summary>
    /// Reads every character field in an if and else chain. Repeated ints are read one value per
    /// header, and nested lists one sub-item per entry.
    /// </summary>
    private static NetMessage.sc_character_info Read(NetMessage.sc_character_info a, ProtoBuf.ProtoReader b)
    {
        int c;
        while ((c = b.ReadFieldHeader()) > 0)
            if (c == 1)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.res = b.ReadBoolean();
            }
            else if (c == 2)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.account_id = b.ReadUInt32();
            }
            else if (c == 3)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.charac_id = b.ReadUInt32();
            }
            else if (c == 4)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.character_name = b.ReadString();
            }
            else if (c == 5)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.total_lv = b.ReadInt32();
            }
            else if (c == 6)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.title_level = b.ReadUInt32();
            }
            else if (c == 7)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.icon_id = b.ReadInt32();
            }
            else if (c == 8)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.coins = b.ReadUInt32();
            }
            else if (c == 9)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.RMB = b.ReadUInt32();
            }
            else if (c == 10)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.vigour = b.ReadInt32();
            }
            else if (c == 11)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.credit = b.ReadInt32();
            }
            else if (c == 12)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.teaching_progress = b.ReadInt32();
            }
            else if (c == 13)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.next_req_vigour_time = b.ReadInt32();
            }
            else if (c == 14)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.random_seed = b.ReadUInt32();
            }
            else if (c == 15)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.salary = b.ReadInt32();
            }
            else if (c == 16)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                // Values are read one per field-16 header in a single loop, so a run of five ids
                // is consumed in one branch.
                var d = a.verifyed_receipt;
                if (d == null) d = new List<int>();
                var e = b.FieldNumber;
                do
                {
                    d.Add(b.ReadInt32());
                } while (b.TryReadFieldHeader(e));
            }
            else if (c == 17)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.recharge_num = b.ReadInt32();
            }
            else if (c == 18)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.victory_num = b.ReadInt32();
            }
            else if (c == 19)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.draw_num = b.ReadInt32();
            }
            else if (c == 20)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.lose_num = b.ReadInt32();
            }
            else if (c == 21)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.sex = b.ReadInt32();
            }
            else if (c == 22)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.area = b.ReadInt32();
            }
            else if (c == 23)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.total_exp = b.ReadInt32();
            }
            else if (c == 24)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.weekly_score = b.ReadInt32();
            }
            else if (c == 25)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                var f = a.favourate_subclasses;
                if (f == null)
                    f = new List<NetMessage.sc_character_info.FavouriteSubclass>();
                // e is declared separately in each branch block, so each holds its own field
                // number.
                var e = b.FieldNumber;
                do
                {
                    var l = f;
                    var g = ProtoBuf.ProtoReader.StartSubItem(b);
                    var m = Read(
                        (NetMessage.sc_character_info.FavouriteSubclass) null
                        , b);
                    ProtoBuf.ProtoReader.EndSubItem(g, b);
                    l.Add(m);
                } while (b.TryReadFieldHeader(e));
            }
            else if (c == 26)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                var h = a.main_classes;
                if (h == null)
                    h = new List<NetMessage.sc_character_info.MainClassInfo>();
                var e = b.FieldNumber;
                do
                {
                    var n = h;
                    var g = ProtoBuf.ProtoReader.StartSubItem(b);
                    var o = Read(
                        (NetMessage.sc_character_info.MainClassInfo) null
                        , b);
                    ProtoBuf.ProtoReader.EndSubItem(g, b);
                    n.Add(o);
                } while (b.TryReadFieldHeader(e));
            }
            else if (c == 27)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                var i = a.exams;
                if (i == null)
                    i = new List<NetMessage.sc_character_info.exam_info>();
                var e = b.FieldNumber;
                do
                {
                    var p = i;
                    var g = ProtoBuf.ProtoReader.StartSubItem(b);
                    var q = Read(
                        (NetMessage.sc_character_info.exam_info) null
                        , b);
                    ProtoBuf.ProtoReader.EndSubItem(g, b);
                    p.Add(q);
                } while (b.TryReadFieldHeader(e));
            }
            else if (c == 28)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                var j = a.bufs;
                if (j == null) j = new List<NetMessage.buf_info>();
                var e = b.FieldNumber;
                do
                {
                    var r = j;
                    var g = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Each buf entry is decoded by the buf_info reader from null, producing an
                    // independent object.
                    var s = Read((NetMessage.buf_info) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(g, b);
                    r.Add(s);
                } while (b.TryReadFieldHeader(e));
            }
            else if (c == 29)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                a.vigour_limit = b.ReadInt32();
            }
            else if (c == 30)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                var d = a.medal_exchanged_ids;
                if (d == null) d = new List<int>();
                var e = b.FieldNumber;
                do
                {
                    d.Add(b.ReadInt32());
                } while (b.TryReadFieldHeader(e));
            }
            else if (c == 31)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                var k = a.receipts;
                if (k == null) k = new List<NetMessage.Receipt>();
                var e = b.FieldNumber;
                do
                {
                    var t = k;
                    var g = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Receipts are read with the Receipt reader, which also decodes any nested
                    // MMarket sub-message.
                    var u = Read((NetMessage.Receipt) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(g, b);
                    t.Add(u);
                } while (b.TryReadFieldHeader(e));
            }
            else
            {
                if (a == null) a = new NetMessage.sc_character_info();
                b.SkipField();
            }

        if (a == null) a = new NetMessage.sc_character_info();
        return a;
    }
    
    /// <summary>
    /// account_id is always sent as field 1. character_id and is_robot are optional, login_code is
    /// raw bytes when non-null, and receipts repeat as field-5 sub-messages.
    /// </summary>
    private static void Write(NetMessage.cs_login_gate a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.cs_login_gate))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.cs_login_gate), a.GetType());
        // Sending account_id unconditionally means a zero id still appears on the wire as 08 00.
        var f = a.account_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(f, b);
        var g = a.character_id;
        if (g != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(g, b);
        }

        // The login_code here is bytes, written when non-null even if empty.
        var h = a.login_code;
        if (h != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteBytes(h, b);
        }

        var i = a.is_robot;
        if (i != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(i, b);
        }

        var j = a.receipts;
        // A null receipt list ends the method, since receipts are the last field.
        if (j == null) return;
        else
        {
            var c = j;
            using (var d = c.GetEnumerator())
            {
                while (d.MoveNext())
                {
                    var k = d.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                    var e = ProtoBuf.ProtoWriter.StartSubItem(k, b);
                    Write(k, b);
                    ProtoBuf.ProtoWriter.EndSubItem(e, b);
                }
            }
        }
    }
}

public sealed partial class ProtobufMessageDefine : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Reads the gate login back: two uints, appended login_code bytes, the is_robot int and repeated
  /// receipts.
  /// </summary>
  private static global::NetMessage.cs_login_gate Read(global::NetMessage.cs_login_gate instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
      switch (field)
      {
        case 1:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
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
          // AppendBytes joins any repeated field-3 payloads, and a fresh instance starts with
          // none.
          instance.login_code = ProtoReader.AppendBytes(instance.login_code, source);
          continue;
        case 4:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          instance.is_robot = source.ReadInt32();
          continue;
        case 5:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          // A run of field-5 receipts continues the current list when the instance already has
          // one.
          List<global::NetMessage.Receipt> receiptList = instance.receipts;
          if (receiptList == null)
            receiptList = new List<global::NetMessage.Receipt>();
          int fieldNumber = source.FieldNumber;
          do
          {
            List<global::NetMessage.Receipt> targetReceipts = receiptList;
            SubItemToken token = ProtoReader.StartSubItem(source);
            global::NetMessage.Receipt receipt = Read((global::NetMessage.Receipt) null, source);
            ProtoReader.EndSubItem(token, source);
            targetReceipts.Add(receipt);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (instance == null)
            instance = new global::NetMessage.cs_login_gate();
          source.SkipField();
          continue;
      }
    if (instance == null)
      instance = new global::NetMessage.cs_login_gate();

    return instance;
  }

  /// <summary>
  /// The request carries no fields. Only the exact-type check runs and nothing is written.
  /// </summary>
  private static void Write(global::NetMessage.cs_character_info_request instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.cs_character_info_request))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_character_info_request), type);
  }

  /// <summary>
  /// Every field is skipped. The instance is still created inside the loop, and again after it for
  /// an empty payload.
  /// </summary>
  private static global::NetMessage.cs_character_info_request Read(global::NetMessage.cs_character_info_request instance, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (instance == null)
        instance = new global::NetMessage.cs_character_info_request();
      
      source.SkipField();
    }
    
    if (instance == null)
      instance = new global::NetMessage.cs_character_info_request();
    return instance;
  }

  /// <summary>
  /// Writes result, vigour and time unconditionally, as fields 1, 3 and 4. The question list in
  /// field 2 and the buf list in field 5 are optional.
  /// </summary>
  private static void Write(global::NetMessage.sc_start_answer_response instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    
    if (type != typeof (global::NetMessage.sc_start_answer_response))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_start_answer_response), type);
    
    // result is an int here, written even when zero.
    int result = instance.result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(result, dest);
    
    List<global::NetMessage.question_info> questions = instance.questions;
    List<global::NetMessage.question_info> questionList;

    if (questions != null)
    {
      questionList = questions;
      using (List<global::NetMessage.question_info>.Enumerator enumerator = questionList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          global::NetMessage.question_info question = enumerator.Current;
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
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
    
    List<global::NetMessage.buf_info> bufs = instance.bufs;
    // bufs is the last field, so a null list ends the method.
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

  /// <summary>
  /// Reads the start-answer response. Questions and bufs are repeated sub-messages, and the three
  /// ints overwrite their members.
  /// </summary>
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

  /// <summary>
  /// Sends notice_id in field 1. The early return for 0 has the same effect as the skip tests in
  /// other writers.
  /// </summary>
  private static void Write(global::NetMessage.cs_challenge_reward_request instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    
    if (type != typeof (global::NetMessage.cs_challenge_reward_request))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_challenge_reward_request), type);
    
    int noticeId = instance.notice_id;
    // A zero notice id produces an empty message.
    if (noticeId == 0)
      return;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(noticeId, dest);
  }

  /// <summary>
  /// Reads notice_id with an if and else instead of a switch, and skips any other field.
  /// </summary>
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

  /// <summary>
  /// exam_id is always written, so unlocking exam 0 still sends 08 00.
  /// </summary>
  private static void Write(global::NetMessage.sc_unlock_exam instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.sc_unlock_exam))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.sc_unlock_exam), type);
    
    int examId = instance.exam_id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(examId, dest);
  }

  /// <summary>
  /// Reads exam_id and skips other fields.
  /// </summary>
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

  /// <summary>
  /// Writes the answered questions as repeated field 1 and exam_id as an optional int in field 2.
  /// </summary>
  private static void Write(global::NetMessage.cs_exam_summary instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    
    if (type != typeof (global::NetMessage.cs_exam_summary))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_exam_summary), type);
    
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
    // exam_id is the final field, so a zero id ends the method without writing field 2.
    if (examId == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(examId, dest);
  }

  /// <summary>
  /// Reads answers and exam_id back and skips unknown fields.
  /// </summary>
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

  /// <summary>
  /// Writes answers as repeated field 1, then main_class, subclass and time as optional ints in
  /// fields 2 to 4.
  /// </summary>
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
    // time is last, so 0 simply ends the method.
    if (time == 0)
      return;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(time, dest);
  }

  /// <summary>
  /// Reads the four challenge summary fields.
  /// </summary>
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

  /// <summary>
  /// Sends share_type in field 1, left out at 0.
  /// </summary>
  private static void Write(global::NetMessage.cs_share instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.cs_share))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.cs_share), type);
    
    int shareType = instance.share_type;
    if (shareType == 0)
      return;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(shareType, dest);
  }

  /// <summary>
  /// Reads share_type and skips other fields.
  /// </summary>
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

  /// <summary>
  /// Sends cur_medal in field 1, left out at 0.
  /// </summary>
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

  /// <summary>
  /// Reads cur_medal and skips other fields.
  /// </summary>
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
  /// Writes nothing. answer_type values travel inside cs_start_answer_request as field 1, and that
  /// message's own Write encodes them.
  /// </summary>
  private static void Write(global::NetMessage.cs_start_answer_request.answer_type instance, ProtoWriter dest)
  {
  }

  /// <summary>
  /// Returns the given value unchanged without touching the reader, so no bytes are consumed.
  /// </summary>
  private static global::NetMessage.cs_start_answer_request.answer_type Read(global::NetMessage.cs_start_answer_request.answer_type instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  /// <summary>
  /// Writes main_class and subclass as optional ints. The early return on a zero subclass skips the
  /// last field.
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
    // An instance with main_class 4 and subclass 0 therefore encodes as just 08 04.
    if (subclass == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(subclass, dest);
  }

  /// <summary>
  /// Reads the two ints from fields 1 and 2 and skips others.
  /// </summary>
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

  /// <summary>
  /// Writes nothing. This error code is encoded as field 1 of sc_set_basic_info_response by that
  /// message's writer.
  /// </summary>
  private static void Write(global::NetMessage.sc_set_basic_info_response.error_no instance, ProtoWriter dest)
  {
  }

  /// <summary>
  /// Returns the value it was given and leaves the reader where it is.
  /// </summary>
  private static global::NetMessage.sc_set_basic_info_response.error_no Read(global::NetMessage.sc_set_basic_info_response.error_no instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  /// <summary>
  /// Writes nothing. sc_login's own writer encodes its error code in field 7.
  /// </summary>
  private static void Write(global::NetMessage.sc_login.error_no instance, ProtoWriter dest)
  {
  }

  /// <summary>
  /// Returns the given value without reading input.
  /// </summary>
  private static global::NetMessage.sc_login.error_no Read(global::NetMessage.sc_login.error_no instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  /// <summary>
  /// Writes nothing. Receipt's writer encodes the type in field 1.
  /// </summary>
  private static void Write(global::NetMessage.Receipt.type instance, ProtoWriter dest)
  {
  }

  /// <summary>
  /// Returns the given value unchanged and consumes no bytes.
  /// </summary>
  private static global::NetMessage.Receipt.type Read(global::NetMessage.Receipt.type instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  /// <summary>
  /// Writes pay_code, order_id, trade_id and order_type as strings in fields 1 to 4, each skipped
  /// when null or empty.
  /// </summary>
  private static void Write(global::NetMessage.Receipt.MMarket instance, ProtoWriter dest)
  {
    Type type = ((object) instance).GetType();
    if (type != typeof (global::NetMessage.Receipt.MMarket))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::NetMessage.Receipt.MMarket), type);
    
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
    // Two early returns skip the last field for null and for "", matching the combined test on the
    // other three strings.
    if (order_type == null)
      return;
    if (order_type == "")
      return;
    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
    ProtoWriter.WriteString(order_type, dest);
  }

  /// <summary>
  /// Reads the four strings back. Absent fields leave the target's values untouched.
  /// </summary>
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

  /// <summary>
  /// Writes nothing. The error code is not encoded as a message of its own.
  /// </summary>
  private static void Write(global::NetMessage.sc_buy_item_response.error_code instance, ProtoWriter dest)
  {
  }

  /// <summary>
  /// Returns the value it was given without consuming input.
  /// </summary>
  private static global::NetMessage.sc_buy_item_response.error_code Read(global::NetMessage.sc_buy_item_response.error_code instance, global::ProtoBuf.ProtoReader source)
  {
    return instance;
  }

  /// <summary>
  /// Writes main_class_id, level and exp as optional ints in fields 1 to 3.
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
    if (exp == 0)
      return;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(exp, dest);
  }

  /// <summary>
  /// Reads the three ints back and skips any other field.
  /// </summary>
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

  /// <summary>
  /// Writes main_class and subclass as optional ints for one favourite subclass of a character.
  /// </summary>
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

  /// <summary>
  /// Reads the two ints and returns a non-null object even when the sub-item is empty.
  /// </summary>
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

  /// <summary>
  /// Writes main_class, level and exp, each left out at 0.
  /// </summary>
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

  /// <summary>
  /// Reads the three ints back by field number.
  /// </summary>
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

public sealed partial class ProtobufMessageDefine : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes exam_id, exam_count and exam_state as optional ints. The empty else blocks mean a
    /// zero value is simply skipped.
    /// </summary>
    private static void Write(global::NetMessage.sc_character_info.exam_info a, global::ProtoBuf.ProtoWriter b)
    {
        if (!System.Object.ReferenceEquals((object)a.GetType(), (object)typeof(global::NetMessage.sc_character_info.exam_info)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_character_info.exam_info), a.GetType());
        }
        int num = a.exam_id;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        }
        else
        {
        }
        num = a.exam_count;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        }
        else
        {
        }
        num = a.exam_state;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        }
        else
        {
        }
    }
    /// <summary>
    /// Reads the three exam fields. Each case's braces scope its statements, and a break moves on
    /// to the next header.
    /// </summary>
    private static global::NetMessage.sc_character_info.exam_info Read(global::NetMessage.sc_character_info.exam_info a, global::ProtoBuf.ProtoReader b)
    {
        int i;
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                {
                    if (a == null)
                    {
                        a = new global::NetMessage.sc_character_info.exam_info();
                    }
                    a.exam_id = b.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (a == null)
                    {
                        a = new global::NetMessage.sc_character_info.exam_info();
                    }
                    a.exam_count = b.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (a == null)
                    {
                        a = new global::NetMessage.sc_character_info.exam_info();
                    }
                    a.exam_state = b.ReadInt32();
                    break;
                }
                default:
                {
                    if (a == null)
                    {
                        a = new global::NetMessage.sc_character_info.exam_info();
                    }
                    b.SkipField();
                    break;
                }
            }
        }
        
        if (a == null)
        {
            a = new global::NetMessage.sc_character_info.exam_info();
        }
        return a;
    }

    /// <summary>
    /// Maps a runtime type to its key for the switches below. Array.IndexOf compares with Type
    /// equality, so a subclass or any unlisted type gets -1. For example typeof(cs_login) yields
    /// 15.
    /// </summary>
    protected override int GetKeyImpl(global::System.Type a)
    {
        // The casts only adapt the array and the type to IndexOf's object signature. The search is
        // linear over the 75 entries.
        return global::System.Array.IndexOf((global::System.Array)(object)knownTypes, (object)a);
    }

    /// <summary>
    /// Dispatches on the key from GetKeyImpl, casts the object to that key's type and calls the
    /// matching Write overload. The cast throws InvalidCastException if the object does not match
    /// the key.
    /// </summary>
    protected override void Serialize(int a, object b, global::ProtoBuf.ProtoWriter c)
    {
        switch (a)
        {
            // A key outside 0 to 74, such as -1 for an unknown type, returns without writing
            // anything.
            default:
            {
                return;
            }
            case 0:
            {
                Write((global::NetMessage.sc_alter_password_response)b, c);
                break;
            }
            case 1:
            {
                Write((global::NetMessage.sc_accept_challenge_response)b, c);
                break;
            }
            case 2:
            {
                Write((global::NetMessage.sc_abandon_challenge_response)b, c);
                break;
            }
            case 3:
            {
                Write((global::NetMessage.sc_exam_summary)b, c);
                break;
            }
            case 4:
            {
                Write((global::NetMessage.question_info)b, c);
                break;
            }
            case 5:
            {
                Write((global::NetMessage.sc_challenge_respondent_summary)b, c);
                break;
            }
            case 6:
            {
                Write((global::NetMessage.sc_challenge_reward_response)b, c);
                break;
            }
            case 7:
            {
                Write((global::NetMessage.cs_challenge_replay_request)b, c);
                break;
            }
            case 8:
            {
                Write((global::NetMessage.cs_buy_item_request)b, c);
                break;
            }
            case 9:
            {
                Write((global::NetMessage.buf_info)b, c);
                break;
            }
            case 10:
            {
                Write((global::NetMessage.sc_notice_init)b, c);
                break;
            }
            case 11:
            {
                Write((global::NetMessage.sc_challenge_replay_response)b, c);
                break;
            }
            case 12:
            {
                Write((global::NetMessage.sc_challenge_challenger_summary)b, c);
                break;
            }
            case 13:
            {
                Write((global::NetMessage.cs_start_answer_request)b, c);
                break;
            }
            case 14:
            {
                Write((global::NetMessage.cs_reset_basic_info_request)b, c);
                break;
            }
            case 15:
            {
                Write((global::NetMessage.cs_login)b, c);
                break;
            }
            case 16:
            {
                Write((global::NetMessage.sc_summary_response)b, c);
                break;
            }
            case 17:
            {
                Write((global::NetMessage.sc_set_basic_info_response)b, c);
                break;
            }
            case 18:
            {
                Write((global::NetMessage.sc_login)b, c);
                break;
            }
            case 19:
            {
                Write((global::NetMessage.sc_connect_server_result)b, c);
                break;
            }
            case 20:
            {
                Write((global::NetMessage.sc_challenge_result_notice)b, c);
                break;
            }
            case 21:
            {
                Write((global::NetMessage.Receipt)b, c);
                break;
            }
            case 22:
            {
                Write((global::NetMessage.cs_set_basic_info_request)b, c);
                break;
            }
            case 23:
            {
                Write((global::NetMessage.cs_medal_exchange_request)b, c);
                break;
            }
            case 24:
            {
                Write((global::NetMessage.cs_connect_server_in_gaming)b, c);
                break;
            }
            case 25:
            {
                Write((global::NetMessage.cs_abandon_challenge_request)b, c);
                break;
            }
            case 26:
            {
                Write((global::NetMessage.sc_character_info_ready)b, c);
                break;
            }
            case 27:
            {
                Write((global::NetMessage.sc_challenge_notice)b, c);
                break;
            }
            case 28:
            {
                // Keys 28 to 38 dispatch in the same way to the overloads for their types, such as
                // receipt_data at 28 and sc_announcement at 38.
                Write((global::NetMessage.receipt_data)b, c);
                break;
            }
            case 29:
            {
                Write((global::NetMessage.cs_heartbeat)b, c);
                break;
            }
            case 30:
            {
                Write((global::NetMessage.sc_game_error)b, c);
                break;
            }
            case 31:
            {
                Write((global::NetMessage.sc_buy_item_response)b, c);
                break;
            }
            case 32:
            {
                Write((global::NetMessage.sc_medal_exchange_response)b, c);
                break;
            }
            case 33:
            {
                Write((global::NetMessage.sc_heartbeat)b, c);
                break;
            }
            case 34:
            {
                Write((global::NetMessage.cs_rank_refresh)b, c);
                break;
            }
            case 35:
            {
                Write((global::NetMessage.cs_challenge_respondent_summary)b, c);
                break;
            }
            case 36:
            {
                Write((global::NetMessage.cs_alter_password_request)b, c);
                break;
            }
            case 37:
            {
                Write((global::NetMessage.sc_refresh_rank_player_detail_response)b, c);
                break;
            }
            case 38:
            {
                Write((global::NetMessage.sc_announcement)b, c);
                break;
            }
            case 39:
            {
                Write((global::NetMessage.notice_info)b, c);
                break;
            }
            case 40:
            {
                Write((global::NetMessage.cs_challenge_challenger_summary)b, c);
                break;
            }
            case 41:
            {
                Write((global::NetMessage.sc_reset_basic_info_response)b, c);
                break;
            }
            case 42:
            {
                Write((global::NetMessage.sc_rank_refresh)b, c);
                break;
            }
            case 43:
            {
                Write((global::NetMessage.sc_exam_response)b, c);
                break;
            }
            case 44:
            {
                Write((global::NetMessage.rank_player_info)b, c);
                break;
            }
            case 45:
            {
                Write((global::NetMessage.NetDisconnect)b, c);
                break;
            }
            case 46:
            {
                Write((global::NetMessage.NetConnect)b, c);
                break;
            }
            case 47:
            {
                Write((global::NetMessage.cs_summary)b, c);
                break;
            }
            case 48:
            {
                Write((global::NetMessage.cs_refresh_rank_player_detail_request)b, c);
                break;
            }
            case 49:
            {
                Write((global::NetMessage.sc_client_version_error)b, c);
                break;
            }
            case 50:
            {
                Write((global::NetMessage.sc_challenge_response)b, c);
                break;
            }
            case 51:
            {
                Write((global::NetMessage.cs_exam_request)b, c);
                break;
            }
            case 52:
            {
                Write((global::NetMessage.cs_challenge_request)b, c);
                break;
            }
            case 53:
            {
                Write((global::NetMessage.cs_accept_challenge_request)b, c);
                break;
            }
            case 54:
            {
                Write((global::NetMessage.sc_character_info)b, c);
                break;
            }
            case 55:
            {
                Write((global::NetMessage.cs_login_gate)b, c);
                break;
            }
            case 56:
            {
                Write((global::NetMessage.cs_character_info_request)b, c);
                break;
            }
            case 57:
            {
                Write((global::NetMessage.sc_start_answer_response)b, c);
                break;
            }
            case 58:
            {
                Write((global::NetMessage.cs_challenge_reward_request)b, c);
                break;
            }
            case 59:
            {
                Write((global::NetMessage.sc_unlock_exam)b, c);
                break;
            }
            case 60:
            {
                Write((global::NetMessage.cs_exam_summary)b, c);
                break;
            }
            case 61:
            {
                Write((global::NetMessage.cs_challenge_summary)b, c);
                break;
            }
            case 62:
            {
                Write((global::NetMessage.cs_share)b, c);
                break;
            }
            case 63:
            {
                Write((global::NetMessage.sc_share)b, c);
                break;
            }
            // For the enum keys 64, 66, 67, 68 and 70, the cast unboxes b to the enum type and the
            // overload writes nothing.
            case 64:
            {
                Write((global::NetMessage.cs_start_answer_request.answer_type)b, c);
                break;
            }
            case 65:
            {
                Write((global::NetMessage.sc_summary_response.FavouriteSubclass)b, c);
                break;
            }
            case 66:
            {
                Write((global::NetMessage.sc_set_basic_info_response.error_no)b, c);
                break;
            }
            case 67:
            {
                Write((global::NetMessage.sc_login.error_no)b, c);
                break;
            }
            case 68:
            {
                Write((global::NetMessage.Receipt.type)b, c);
                break;
            }
            case 69:
            {
                Write((global::NetMessage.Receipt.MMarket)b, c);
                break;
            }
            case 70:
            {
                Write((global::NetMessage.sc_buy_item_response.error_code)b, c);
                break;
            }
            case 71:
            {
                Write((global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info)b, c);
                break;
            }
            case 72:
            {
                Write((global::NetMessage.sc_character_info.FavouriteSubclass)b, c);
                break;
            }
            case 73:
            {
                Write((global::NetMessage.sc_character_info.MainClassInfo)b, c);
                break;
            }
            case 74:
            {
                Write((global::NetMessage.sc_character_info.exam_info)b, c);
                break;
            }
        }
    }

    /// <summary>
    /// Dispatches on the key to the matching Read overload. b is an existing object to merge into,
    /// or null, and the overload returns the filled object. An unknown key returns null.
    /// </summary>
    protected override object Deserialize(int a, object b, global::ProtoBuf.ProtoReader c)
    {
        switch (a)
        {
            // Any key outside 0 to 74 yields null without reading from the stream.
            default:
            {
                return null;
            }
            case 0:
            {
                return Read((global::NetMessage.sc_alter_password_response)b, c);
            }
            case 1:
            {
                return Read((global::NetMessage.sc_accept_challenge_response)b, c);
            }
            case 2:
            {
                return Read((global::NetMessage.sc_abandon_challenge_response)b, c);
            }
            case 3:
            {
                return Read((global::NetMessage.sc_exam_summary)b, c);
            }
            case 4:
            {
                return Read((global::NetMessage.question_info)b, c);
            }
            case 5:
            {
                return Read((global::NetMessage.sc_challenge_respondent_summary)b, c);
            }
            case 6:
            {
                return Read((global::NetMessage.sc_challenge_reward_response)b, c);
            }
            case 7:
            {
                return Read((global::NetMessage.cs_challenge_replay_request)b, c);
            }
            case 8:
            {
                return Read((global::NetMessage.cs_buy_item_request)b, c);
            }
            case 9:
            {
                return Read((global::NetMessage.buf_info)b, c);
            }
            case 10:
            {
                return Read((global::NetMessage.sc_notice_init)b, c);
            }
            case 11:
            {
                return Read((global::NetMessage.sc_challenge_replay_response)b, c);
            }
            case 12:
            {
                return Read((global::NetMessage.sc_challenge_challenger_summary)b, c);
            }
            case 13:
            {
                return Read((global::NetMessage.cs_start_answer_request)b, c);
            }
            case 14:
            {
                return Read((global::NetMessage.cs_reset_basic_info_request)b, c);
            }
            case 15:
            {
                return Read((global::NetMessage.cs_login)b, c);
            }
            case 16:
            {
                return Read((global::NetMessage.sc_summary_response)b, c);
            }
            case 17:
            {
                return Read((global::NetMessage.sc_set_basic_info_response)b, c);
            }
            case 18:
            {
                return Read((global::NetMessage.sc_login)b, c);
            }
            case 19:
            {
                return Read((global::NetMessage.sc_connect_server_result)b, c);
            }
            case 20:
            {
                return Read((global::NetMessage.sc_challenge_result_notice)b, c);
            }
            case 21:
            {
                return Read((global::NetMessage.Receipt)b, c);
            }
            case 22:
            {
                return Read((global::NetMessage.cs_set_basic_info_request)b, c);
            }
            case 23:
            {
                return Read((global::NetMessage.cs_medal_exchange_request)b, c);
            }
            case 24:
            {
                return Read((global::NetMessage.cs_connect_server_in_gaming)b, c);
            }
            case 25:
            {
                return Read((global::NetMessage.cs_abandon_challenge_request)b, c);
            }
            case 26:
            {
                return Read((global::NetMessage.sc_character_info_ready)b, c);
            }
            case 27:
            {
                return Read((global::NetMessage.sc_challenge_notice)b, c);
            }
            case 28:
            {
                return Read((global::NetMessage.receipt_data)b, c);
            }
            case 29:
            {
                return Read((global::NetMessage.cs_heartbeat)b, c);
            }
            case 30:
            {
                return Read((global::NetMessage.sc_game_error)b, c);
            }
            case 31:
            {
                return Read((global::NetMessage.sc_buy_item_response)b, c);
            }
            case 32:
            {
                return Read((global::NetMessage.sc_medal_exchange_response)b, c);
            }
            case 33:
            {
                return Read((global::NetMessage.sc_heartbeat)b, c);
            }
            case 34:
            {
                return Read((global::NetMessage.cs_rank_refresh)b, c);
            }
            case 35:
            {
                return Read((global::NetMessage.cs_challenge_respondent_summary)b, c);
            }
            case 36:
            {
                return Read((global::NetMessage.cs_alter_password_request)b, c);
            }
            case 37:
            {
                return Read((global::NetMessage.sc_refresh_rank_player_detail_response)b, c);
            }
            case 38:
            {
                return Read((global::NetMessage.sc_announcement)b, c);
            }
            case 39:
            {
                return Read((global::NetMessage.notice_info)b, c);
            }
            case 40:
            {
                return Read((global::NetMessage.cs_challenge_challenger_summary)b, c);
            }
            case 41:
            {
                return Read((global::NetMessage.sc_reset_basic_info_response)b, c);
            }
            case 42:
            {
                return Read((global::NetMessage.sc_rank_refresh)b, c);
            }
            case 43:
            {
                return Read((global::NetMessage.sc_exam_response)b, c);
            }
            case 44:
            {
                return Read((global::NetMessage.rank_player_info)b, c);
            }
            case 45:
            {
                return Read((global::NetMessage.NetDisconnect)b, c);
            }
            case 46:
            {
                return Read((global::NetMessage.NetConnect)b, c);
            }
            case 47:
            {
                return Read((global::NetMessage.cs_summary)b, c);
            }
            case 48:
            {
                return Read((global::NetMessage.cs_refresh_rank_player_detail_request)b, c);
            }
            case 49:
            {
                return Read((global::NetMessage.sc_client_version_error)b, c);
            }
            case 50:
            {
                return Read((global::NetMessage.sc_challenge_response)b, c);
            }
            case 51:
            {
                return Read((global::NetMessage.cs_exam_request)b, c);
            }
            case 52:
            {
                return Read((global::NetMessage.cs_challenge_request)b, c);
            }
            case 53:
            {
                return Read((global::NetMessage.cs_accept_challenge_request)b, c);
            }
            case 54:
            {
                return Read((global::NetMessage.sc_character_info)b, c);
            }
            case 55:
            {
                return Read((global::NetMessage.cs_login_gate)b, c);
            }
            case 56:
            {
                return Read((global::NetMessage.cs_character_info_request)b, c);
            }
            case 57:
            {
                return Read((global::NetMessage.sc_start_answer_response)b, c);
            }
            case 58:
            {
                return Read((global::NetMessage.cs_challenge_reward_request)b, c);
            }
            case 59:
            {
                return Read((global::NetMessage.sc_unlock_exam)b, c);
            }
            case 60:
            {
                return Read((global::NetMessage.cs_exam_summary)b, c);
            }
            case 61:
            {
                return Read((global::NetMessage.cs_challenge_summary)b, c);
            }
            case 62:
            {
                return Read((global::NetMessage.cs_share)b, c);
            }
            case 63:
            {
                return Read((global::NetMessage.sc_share)b, c);
            }
            // Enum keys go through the _64 to _70 helpers, because unboxing a null object to an
            // enum throws a NullReferenceException.
            case 64:
            {
                return _64(b, c);
            }
            case 65:
            {
                return Read((global::NetMessage.sc_summary_response.FavouriteSubclass)b, c);
            }
            case 66:
            {
                return _66(b, c);
            }
            case 67:
            {
                return _67(b, c);
            }
            case 68:
            {
                return _68(b, c);
            }
            case 69:
            {
                return Read((global::NetMessage.Receipt.MMarket)b, c);
            }
            case 70:
            {
                return _70(b, c);
            }
            case 71:
            {
                return Read((global::NetMessage.sc_refresh_rank_player_detail_response.main_class_info)b, c);
            }
            case 72:
            {
                return Read((global::NetMessage.sc_character_info.FavouriteSubclass)b, c);
            }
            case 73:
            {
                return Read((global::NetMessage.sc_character_info.MainClassInfo)b, c);
            }
            case 74:
            {
                return Read((global::NetMessage.sc_character_info.exam_info)b, c);
            }
        }
    }

    /// <summary>
    /// Picks the enum's default when a is null and otherwise unboxes a. The enum Read returns that
    /// value unchanged and boxed.
    /// </summary>
    internal static object _64(object a, global::ProtoBuf.ProtoReader b)
    {
        if (a == null)
        {
            return Read(default(global::NetMessage.cs_start_answer_request.answer_type), b);
        }
        else
        {
            return Read((global::NetMessage.cs_start_answer_request.answer_type)a, b);
        }
    }
    /// <summary>
    /// Same null-or-unbox choice for the set-basic-info error code. Reading consumes no input.
    /// </summary>
    internal static object _66(object a, global::ProtoBuf.ProtoReader b)
    {
        if (a == null)
        {
            return Read(default(global::NetMessage.sc_set_basic_info_response.error_no), b);
        }
        else
        {
            return Read((global::NetMessage.sc_set_basic_info_response.error_no)a, b);
        }
    }
    /// <summary>
    /// Same pattern for the login error code. A null a yields the enum's default value.
    /// </summary>
    internal static object _67(object a, global::ProtoBuf.ProtoReader b)
    {
        if (a == null)
        {
            return Read(default(global::NetMessage.sc_login.error_no), b);
        }
        else
        {
            return Read((global::NetMessage.sc_login.error_no)a, b);
        }
    }
    /// <summary>
    /// Same pattern for the receipt type. A non-null a must be a boxed Receipt.type, otherwise the
    /// unbox throws.
    /// </summary>
    internal static object _68(object a, global::ProtoBuf.ProtoReader b)
    {
        if (a == null)
        {
            return Read(default(global::NetMessage.Receipt.type), b);
        }
        else
        {
            return Read((global::NetMessage.Receipt.type)a, b);
        }
    }
    /// <summary>
    /// Same pattern for the buy-item error code. The result is returned boxed to Deserialize.
    /// </summary>
    internal static object _70(object a, global::ProtoBuf.ProtoReader b)
    {
        if (a == null)
        {
            return Read(default(global::NetMessage.sc_buy_item_response.error_code), b);
        }
        else
        {
            return Read((global::NetMessage.sc_buy_item_response.error_code)a, b);
        }
    }
}
