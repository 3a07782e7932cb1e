using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtobufMessageDefine : TypeModel
{
    /// <summary>
    /// Reads a purchase request. Field numbers 1 to 3 are the wire contract with the peer and must
    /// not be renumbered.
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
                    // Reads a varint; a repeated field 1 overwrites the earlier value, so the last
                    // one wins.
                    instance.item_id = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_buy_item_request();
                }
                    // The receipt is length-prefixed; StartSubItem limits the nested reader to
                    // that length, and EndSubItem must follow even when the receipt is empty, or
                    // the outer read loses its place.
                    ProtoBuf.SubItemToken receiptToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing receipt is passed in, so a second field 2 in the same stream
                    // merges into the first receipt instead of replacing it.
                    NetMessage.Receipt receipt = Read(instance.receipt, source);
                    ProtoBuf.ProtoReader.EndSubItem(receiptToken, source);
                    instance.receipt = receipt;
                    break;
                case 3:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_buy_item_request();
                }
                    // A missing field 3 leaves is_verify false.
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

    private static void Write(NetMessage.buf_info instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, because this writer emits just the fields declared
        // here; a derived type would silently lose its extra data on the wire.
        if (instance.GetType() != typeof(NetMessage.buf_info))
            ThrowUnexpectedSubtype(typeof(NetMessage.buf_info), instance.GetType());
        {
            // Zero is the protobuf default and is left off the wire; the reader leaves an absent
            // field at zero, so 0 still round-trips.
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
    /// Returns the instance it was given, filled in, or a new one when given null. Fields missing
    /// from the stream keep their current or default values.
    /// </summary>
    private static NetMessage.buf_info Read(NetMessage.buf_info instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of this message or sub-message, which ends the
        // loop.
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
                // Unknown field numbers are skipped rather than rejected, so a peer sending newer
                // fields can still be read.
                default:
                    if (instance == null)
                {
                    instance = new NetMessage.buf_info();
                }
                    source.SkipField();
                    break;
            }
        }

        // An empty message (no fields at all) still yields a non-null object with every field at
        // its default.
        if (instance == null)
        {
            instance = new NetMessage.buf_info();
        }

        return instance;
    }

    /// <summary>
    /// Each notice is written as its own field 1 entry, not as a packed block; a null list writes
    /// nothing, and so does an empty list.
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
                    // WireType.String here means length-delimited, which is what embedded messages
                    // use, not text.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in after the
                    // nested message is written, so the two calls must stay paired around the
                    // inner Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(inner, dest);
                        Write(inner, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            }
        }
    }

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
                    // The loop below keeps consuming consecutive entries with this same field
                    // number; TryReadFieldHeader only advances when the next header matches, so
                    // any other field is left for the outer switch.
                    int field = source.FieldNumber;
                    do
                    {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each notice is read into a fresh object (null passed in), so entries
                            // never merge with each other.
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
    /// Writes a replay result for two sides. Fields 1 to 3 belong to the own side and 4 to 6 to the
    /// other side; swapping these numbers would swap the players on the receiving end.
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
            // A loss (false) is not written; the reader relies on the default to restore it.
            bool val = instance.is_win;
            if (val != default(bool))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
    }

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
                    // A separate variable holds the field number for this list, since it differs
                    // from the one used for own_questions.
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
    /// Unlike the other writers, result is always written, even when false, so this message is
    /// never empty on the wire.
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
        if (instance.GetType() != typeof(NetMessage.cs_start_answer_request))
            ThrowUnexpectedSubtype(typeof(NetMessage.cs_start_answer_request), instance.GetType());
        {
            NetMessage.cs_start_answer_request.answer_type val = instance.type;
            if (val != NetMessage.cs_start_answer_request.answer_type.test)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // Only the two listed values can be encoded; any other value cast into the enum
                // raises an enum exception instead of sending an unknown number.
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
                    // Starts at the enum default so a field that never arrives leaves type
                    // unchanged from construction.
                    NetMessage.cs_start_answer_request.answer_type typeVal = default(NetMessage.cs_start_answer_request.answer_type);
                    int tmp = source.ReadInt32();
                    // Incoming numbers outside the two known values raise an error rather than
                    // being stored, so a peer adding a new answer type breaks older readers.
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
    /// Writes login credentials. Byte fields are skipped only when null, so an empty array is still
    /// sent as a zero-length field; client_version is also sent when empty, while fields 7 to 9 are
    /// skipped when empty.
    /// </summary>
    private static void Write(NetMessage.cs_login instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(NetMessage.cs_login))
            ThrowUnexpectedSubtype(typeof(NetMessage.cs_login), instance.GetType());
        {
            byte[] val = instance.login_key;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(val, dest);
            }
        }

        {
            // account_id is unsigned; 0 is treated as unset and is not written.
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
            string val = instance.client_version;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }

        {
            string val = instance.server_version;
            if (val != null)
            {
                // An empty string is treated as absent, so the reader cannot tell an empty value
                // from one that was never set.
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
                    // AppendBytes adds the new bytes to whatever the field already holds, so if
                    // field 1 appears twice the two payloads are joined, e.g. 3 bytes then 2 bytes
                    // give a 5-byte key.
                    instance.login_key = ProtoBuf.ProtoReader.AppendBytes(instance.login_key, source);
                    break;
                case 2:
                    if (instance == null)
                {
                    instance = new NetMessage.cs_login();
                }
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
                    // Strings are read as UTF-8; a repeated field 6 replaces the earlier value
                    // rather than appending.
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
    /// Writes a round summary with sixteen fields; every int is skipped when zero, so a zero score
    /// or zero used_time reads back as zero only because that is the default.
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
            // Favourite subclasses are written as repeated field 13 entries in list order, each as
            // its own nested message.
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
            // A multiple of 0 is not written and reads back as 0, not 1.
            int val = instance.multiple;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
    }

    /// <summary>
    /// Field numbers here must match the writer above one for one; the reader accepts fields in any
    /// order.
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
                    List<NetMessage.sc_summary_response.FavouriteSubclass> tmpFavourateSubclasses = instance.favourate_subclasses;
                    if (tmpFavourateSubclasses == null)
                    tmpFavourateSubclasses = new List<NetMessage.sc_summary_response.FavouriteSubclass>();
                    // Consecutive field 13 entries are read in one pass; entries split by other
                    // fields re-enter this case later.
                    int field = source.FieldNumber;
                    do
                    {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each entry is read into a new object so entries do not merge.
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
