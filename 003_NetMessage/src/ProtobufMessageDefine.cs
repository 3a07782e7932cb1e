using NetMessage;
using System;
using System.Collections.Generic;

public sealed partial class ProtobufMessageDefine : ProtoBuf.Meta.TypeModel {
    private readonly System.Type[] knownTypes;
    /// <summary>
    /// The known-type list fixes the set of types this model serializes; a message type missing
    /// from it cannot be sent or received through this model.
    /// </summary>
    public ProtobufMessageDefine() {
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
    static void Write(sc_alter_password_response obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted; a subclass instance throws instead of being written
        // with its base fields, so derived message types need their own Write.
        if (obj.GetType() != typeof(sc_alter_password_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_alter_password_response), obj.GetType());
        bool val = obj.result;
        // A false result is omitted entirely, since protobuf readers treat an absent bool as
        // false; the Read side then leaves the field at its default.
        if (val) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        }
    }
    /// <summary>
    /// A message with no fields at all still yields a new instance, so callers never get null back
    /// even for an empty payload.
    /// </summary>
    static sc_alter_password_response Read(sc_alter_password_response instance, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // The instance is created lazily on the first field so a caller can pass an
                    // existing object to merge into; every branch repeats the null check because
                    // any field may arrive first.
                    if (instance == null) instance = new sc_alter_password_response();
                    instance.result = reader.ReadBoolean();
                    break;
                default:
                    if (instance == null) instance = new sc_alter_password_response();
                    // Unknown field numbers are skipped rather than rejected, which lets a newer
                    // peer add fields without breaking this reader.
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null) instance = new sc_alter_password_response();
        return instance;
    }
    static void Write(sc_accept_challenge_response obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_accept_challenge_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_accept_challenge_response), obj.GetType());
        bool val = obj.result;
        // Unlike sc_alter_password_response, result is written even when false, so the reader
        // always sees field 1 for this message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        // A null list writes nothing, and so does an empty list; the reader cannot tell the two
        // apart and leaves questions as it was.
        if (obj.questions != null) {
            List<question_info> list = obj.questions;
            foreach(question_info item in list) {
                // Each question is its own length-delimited field 2 entry (not packed), one header
                // per element, so list order on the wire is the list order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves the length prefix and EndSubItem back-fills it; the nested
                // Write must run between them or the length will not match the bytes written.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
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
                        // Reading appends to an existing questions list rather than replacing it,
                        // so merging into a reused instance accumulates items.
                        List<question_info> list = instance.questions ?? new List<question_info>();
                        int fieldNumber = reader.FieldNumber;
                        // Consecutive field 2 entries are read in one pass; TryReadFieldHeader
                        // consumes the next header only if it is the same field number, otherwise
                        // it leaves it for the outer loop.
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // default(question_info) is null, so each element is always a fresh
                            // object built by the question_info Read.
                            question_info item = Read(default(question_info), reader);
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
    static void Write(sc_abandon_challenge_response obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_abandon_challenge_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_abandon_challenge_response), obj.GetType());
        bool val = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        int num = obj.notice_id;
        // A zero notice_id is omitted and reads back as zero, so zero cannot be distinguished from
        // "not sent".
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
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
    static void Write(sc_exam_summary obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_exam_summary)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_exam_summary), obj.GetType());
        bool val = obj.result;
        // result is written unconditionally here, while every int that follows is skipped when
        // zero.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        int num = obj.exam_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // num is reused for each int field; each field keeps its own header number, e.g.
        // exam_count is 3 and unlock_exam_id is 8.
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
        string str = obj.question;
        // Both null and empty strings are omitted, so an empty question text reads back as
        // whatever the instance held before, typically null rather than "".
        if (str != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        if (obj.selections != null) {
            List<string> list = obj.selections;
            // Strings in a repeated field are written one header each; a null element in
            // selections or answers reaches WriteString unchecked.
            foreach(string item in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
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
        // result is field 13 and, as a bool, is only written when true.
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
                        // Like the question list, selections and answers are appended to any
                        // existing list, so reading into a reused instance duplicates earlier
                        // entries.
                        List<string> list = instance.selections ?? new List<string>();
                        int fieldNumber = reader.FieldNumber;
                        // Repeated strings are read greedily while the same field number follows,
                        // keeping element order as written.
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
    static void Write(sc_challenge_respondent_summary obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_challenge_respondent_summary)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_challenge_respondent_summary), obj.GetType());
        bool val = obj.result;
        // In this summary the bool and most ints are written even when zero or false; only field 3
        // (subcalss) is conditional, so zero level, exp, score, coin and total_level still appear
        // on the wire.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        int num = obj.main_class;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // The member name subcalss is used as declared on the message type; renaming it here alone
        // will not compile.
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
    /// Read accepts fields in any order and applies the last value seen when a field repeats, as
    /// protobuf merges scalar fields.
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
    static void Write(sc_challenge_reward_response obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(sc_challenge_reward_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sc_challenge_reward_response), obj.GetType());
        // Every field of the reward response is dropped when zero, so an all-zero reward
        // serializes to an empty message and reads back as a default instance.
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
    static void Write(cs_challenge_replay_request obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(cs_challenge_replay_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(cs_challenge_replay_request), obj.GetType());
        // A zero notice_id produces an empty request body.
        int num = obj.notice_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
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
    static void Write(cs_buy_item_request obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(cs_buy_item_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(cs_buy_item_request), obj.GetType());
        int num = obj.item_id;
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // The receipt is written as a nested length-delimited message under field 2 only when
        // present; the Receipt overload of Write handles its contents.
        Receipt receipt = obj.receipt;
        if (receipt != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(receipt, writer);
            Write(receipt, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // is_verify is omitted when false, so a receiver sees false both for "not verifying" and
        // for a message that lacks the field.
        bool val = obj.is_verify;
        if (val) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        }
    }
}
