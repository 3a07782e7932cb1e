using System;
using ProtoBuf.Meta;

public sealed partial class ProtobufMessageDefine : TypeModel
{
    /// <summary>
    /// Writes one server reply to a set-basic-info request. Field 1 is always written, even for
    /// success, so the receiver always gets an explicit result code.
    /// </summary>
    private static void Write(global::NetMessage.sc_set_basic_info_response value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact message type is accepted. A derived instance goes to
        // ThrowUnexpectedSubtype, because this writer would silently drop any fields the subclass
        // adds.
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_set_basic_info_response))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_set_basic_info_response), value.GetType());
        }
        var writeArg0 = value.error_id;
        // Field 1 with the varint wire type gives the one-byte tag (1 << 3) | 0 = 0x08.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Each enum member maps to a fixed wire number, 0 to 3. The mapping must match the switch
        // in the reader and the peer's schema, or codes will be misread.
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
                // A value outside the four known members stops serialization here rather than
                // putting an unknown number on the wire.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, writeArg0);
                break;
        }
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which happens at the end of the stream or of
    /// the enclosing sub-item. If a non-null value is passed in, fields are merged into it.
    /// Otherwise an instance is created only when it is needed.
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
                    int rawVal = source.ReadInt32();
                    var typedVal = default(global::NetMessage.sc_set_basic_info_response.error_no);
                    // This switch is the inverse of the writer's mapping. An unknown wire number
                    // throws instead of being stored as a raw enum value.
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
                    continue;
                // Unknown field numbers are skipped, so an older reader still accepts messages
                // that carry newer fields.
                default:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_set_basic_info_response();
                    }
                    source.SkipField();
                    continue;
            }
        }
        // An empty payload still yields a fresh instance with default values, so callers never
        // receive null.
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
        var writeArg1 = value.gate_ip;
        // Addresses and codes travel as raw bytes with the length-delimited wire type, not as
        // strings. No text encoding is applied in either direction.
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
        var writeArg4 = value.account_id;
        // A zero ID is never written. A reader therefore cannot tell "0" from "absent".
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
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            // The numbers here start at 1, unlike the set-basic-info codes, which start at 0. Both
            // ends must use this same 1-to-7 table.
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
    /// Fields may arrive in any order. If a field repeats, the last scalar value wins.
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
                    // AppendBytes joins repeated occurrences of field 2 onto the existing array
                    // instead of replacing it. A split value therefore arrives whole, and reading
                    // into a reused instance extends its old bytes.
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
                    // Wire numbers 1 to 7 map back to the enum. Any other number, 0 included,
                    // throws.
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
    /// The result is written unconditionally, so a result of 0 still appears on the wire. A
    /// negative int32 varint takes 10 bytes; for example, -1 encodes as ten bytes, not one.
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
    /// A notice sub-message, a repeated list of questions, and three scalar fields. The nested
    /// messages are length-prefixed through StartSubItem/EndSubItem tokens, and each token must be
    /// ended in the same order it was started.
    /// </summary>
    private static void Write(global::NetMessage.sc_challenge_result_notice value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.sc_challenge_result_notice))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_challenge_result_notice), value.GetType());
        }
        var writeArg0 = value.notice;
        if (writeArg0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // The nested notice is written inside a length-delimited wrapper opened by
            // StartSubItem. EndSubItem must receive this same token, or the prefix and the
            // writer's nesting state go wrong.
            global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg0, dest);
            Write(writeArg0, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok0, dest);
        }
        else
        {
        }
        var writeArg1 = value.challenger_questions;
        // A null list and an empty list both produce no bytes, so the reader cannot tell them
        // apart.
        if (writeArg1 != null)
        {
            System.Collections.Generic.List<global::NetMessage.question_info> list1 = writeArg1;
            System.Collections.Generic.List<global::NetMessage.question_info>.Enumerator en1 = list1.GetEnumerator();
            // The enumerator is disposed in finally so that an exception thrown while writing a
            // question still releases it. If the list is changed during the loop, List's
            // enumerator throws.
            try
            {
                while (en1.MoveNext())
                {
                    var writeArg2 = en1.Current;
                    // The list is not packed. Every question repeats the field-2 header (tag 0x12)
                    // before its own length-prefixed body.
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
        var writeArg5 = value.challenger_nickname;
        // This field is written and read as an int32 varint, not as a string. Zero is left out
        // like the other numeric fields.
        if (writeArg5 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg5, dest);
        }
        else
        {
        }
    }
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
                    // Reading the notice passes the existing value.notice, so a repeated field 1
                    // merges into the same object instead of replacing it.
                    global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    value.notice = Read(value.notice, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok0, source);
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new global::NetMessage.sc_challenge_result_notice();
                    }
                    var attachedProto0 = value.challenger_questions;
                    if (attachedProto0 == null)
                    {
                        attachedProto0 = new System.Collections.Generic.List<global::NetMessage.question_info>();
                    }
                    // The field number is captured so that the loop below keeps taking consecutive
                    // field-2 entries without going back through the outer switch. A non-adjacent
                    // later run is handled by re-entering this case.
                    var attachedProtoFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken tok1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each question is read into a fresh instance (null target), so list items
                        // never share state.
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
    /// Receipt writes an optional type enum, an ID, and a nested receipt body.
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
        // MMarket is the value that gets left out. Only a value other than MMarket reaches the
        // switch, and the only case there is MMarket, so any such value ends in
        // ThrowEnumException.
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
        var writeArg1 = value.unique_id;
        if (writeArg1 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg1, dest);
        }
        else
        {
        }
        var writeArg2 = value.MMarket_receipt;
        if (writeArg2 != null)
        {
            // The nested receipt body is length-delimited (field 3, tag 0x1A) and written by the
            // overload for its own type.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken tok0 = global::ProtoBuf.ProtoWriter.StartSubItem(writeArg2, dest);
            Write(writeArg2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok0, dest);
        }
        else
        {
        }
    }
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
                    int rawVal = source.ReadInt32();
                    var typedVal = default(global::NetMessage.Receipt.type);
                    // Wire value 1 is the only accepted receipt type. Any other number throws.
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
                    // Field 3 merges into the existing MMarket_receipt if there is one, so a
                    // repeated field 3 adds to that object rather than replacing it.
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
        var writeArg2 = value.nickname;
        // Both null and "" are left out. On the reader side, an absent nickname leaves the field
        // unchanged, so an empty name cannot be told apart from "not sent".
        if (writeArg2 != null && writeArg2 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // WriteString uses UTF-8 with a length prefix, so the byte length can be larger than
            // the character count.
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
                    // A repeated field 3 replaces the string; strings are not joined the way byte
                    // fields are.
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
    private static void Write(global::NetMessage.cs_connect_server_in_gaming value, global::ProtoBuf.ProtoWriter dest)
    {
        if (global::System.Object.ReferenceEquals(value.GetType(), typeof(global::NetMessage.cs_connect_server_in_gaming))) {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_connect_server_in_gaming), value.GetType());
        }
        var writeArg0 = value.character_id;
        // A character_id of 0 is not sent. Here it is an int, while sc_login carries it as a uint.
        // Values above int.MaxValue would cross the wire as a 10-byte negative varint.
        if (writeArg0 != (default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeArg0, dest);
        }
        else
        {
        }
        var writeArg1 = value.login_code;
        // Here the login code is a string, while in sc_login it is a byte array. Each side must
        // use the type that matches its own message.
        if (writeArg1 != null && writeArg1 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(writeArg1, dest);
        }
        else
        {
        }
    }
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
    /// This message has no fields, so its payload is zero bytes. Only the type check runs.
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
    private static global::NetMessage.sc_character_info_ready Read(global::NetMessage.sc_character_info_ready value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Every field is unknown to this message and is skipped, so any payload is accepted
            // and produces an empty instance.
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
    /// Two question lists use separate field numbers, 2 and 3. Both are unpacked and repeat their
    /// header for each item.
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
        var writeArg7 = value.another_nickname;
        if (writeArg7 != null && writeArg7 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(writeArg7, dest);
        }
        else
        {
        }
        // Only true is written. A false result means the field is absent.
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
        var writeArg14 = value.can_get_bonous;
        // The field number is 13 and the wire type is varint, which gives the tag (13 << 3) | 0 =
        // 104 = 0x68. This still fits in one byte, because field numbers 1 to 15 take a single tag
        // byte.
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
