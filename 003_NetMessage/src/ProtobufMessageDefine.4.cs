#pragma warning disable 1591, 0612, 3021, 8981
using global::System;

public sealed partial class ProtobufMessageDefine : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(global::NetMessage.notice_info value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, so a subclass instance throws here instead of being
        // written with fields this method does not know about.
        if ((object)value.GetType() != (object)typeof(global::NetMessage.notice_info))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.notice_info), value.GetType());
        // Null and empty strings are both left off the wire, so a reader cannot tell them apart
        // and gets null back.
        var tmp1 = value.title;
        if(tmp1 != null && tmp1.Length != 0)
        {
            // The field numbers are the wire contract shared with the other side. Renumbering or
            // reusing one breaks messages already in use even if the C# names stay the same.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        
        var tmp2 = value.context;
        if(tmp2 != null && tmp2.Length != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
        }
        
        var tmp3 = value.time;
        // Zero is omitted, and a reader that never sees field 3 leaves the value at zero, so the
        // round trip still holds.
        if(tmp3 != default(ulong))
        {
            // The header byte is (field << 3) | wire type, here (3 << 3) | 0 = 24.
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
    /// A message with no known fields still yields a fresh instance rather than null. Fields that
    /// are absent keep their default values.
    /// </summary>
    private static global::NetMessage.notice_info Read(global::NetMessage.notice_info obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // A header of zero or less means this message or sub-item has ended, which stops the loop.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                // The target is created only when the first known field arrives, so a caller that
                // passes in an existing object has its fields updated in place.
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
                // Unknown field numbers are skipped by wire type, so a newer sender can add fields
                // without breaking this reader.
                default:
                    source.SkipField();
                    break;
            }
        }
        return obj ?? new global::NetMessage.notice_info();
    }
    private static void Write(global::NetMessage.cs_challenge_challenger_summary value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.cs_challenge_challenger_summary))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.cs_challenge_challenger_summary), value.GetType());
        // A null list writes nothing, and so does an empty one. Both read back as having no
        // entries.
        var tmp7 = value.answers;
        if(tmp7 != null)
        {
            var tmp8 = tmp7.GetEnumerator();
            try
            {
                while (tmp8.MoveNext())
                {
                    var tmp9 = tmp8.Current;
                    // Each element is its own field-1 entry using the length-delimited wire type,
                    // with the header byte (1 << 3) | 2 = 10.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem must stay paired around the nested write so the
                    // element's length prefix matches the bytes written between them.
                    var tmp10 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp9, dest);
                    Write(tmp9, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmp10, dest);
                }
            }
            finally
            {
                // The enumerator is disposed even if writing an element throws.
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
    private static global::NetMessage.cs_challenge_challenger_summary Read(global::NetMessage.cs_challenge_challenger_summary obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    // Elements are appended to whatever list the object already holds.
                    var tmp13 = (obj ?? (obj = new global::NetMessage.cs_challenge_challenger_summary())).answers;
                    if(tmp13 == null) tmp13 = new global::System.Collections.Generic.List<global::NetMessage.question_info>();
                    // The field number is kept so the loop can consume a run of consecutive
                    // entries with the same number in one pass.
                    int field1 = source.FieldNumber;
                    do
                    {
                        // Each element is read inside its own length-bounded sub-item, so its Read
                        // stops at the element boundary and does not run into the outer message.
                        var tmp14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a new element for every entry.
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
    private static void Write(global::NetMessage.sc_reset_basic_info_response value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_reset_basic_info_response))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_reset_basic_info_response), value.GetType());
        // The result flag is written every time, even when false, unlike the fields that are
        // skipped at zero. A false value costs two bytes.
        var tmp15 = value.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp15, dest);
    }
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
    private static void Write(global::NetMessage.sc_rank_refresh value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_rank_refresh))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_rank_refresh), value.GetType());
        // The result is always written, so the field is present on the wire even when it is false.
        var tmp16 = value.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp16, dest);
        var tmp17 = value.rank_id;
        if(tmp17 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp17, dest);
        }
        
        var tmp18 = value.players;
        if(tmp18 != null)
        {
            var tmp19 = tmp18.GetEnumerator();
            try
            {
                while (tmp19.MoveNext())
                {
                    var tmp20 = tmp19.Current;
                    // Each player entry is a length-delimited field-3 item, with the header byte
                    // (3 << 3) | 2 = 26.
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
                    // As with the other lists, this consumes only adjacent field-3 entries. Later
                    // field-3 entries start this case again.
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
    private static void Write(global::NetMessage.sc_exam_response value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_exam_response))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_exam_response), value.GetType());
        // The result is written every time, including false.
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
        // The time is written even when it is zero, so field 3 is always present in this message.
        var tmp30 = value.time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // A negative Int32 is sign-extended to 64 bits as a varint and takes ten bytes. For
        // example, -1 is written as ten bytes rather than one.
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
    /// There are fourteen optional Int32 and string fields, and each one is left out when it holds
    /// its default. An entry with every field at its default is written as an empty sub-item.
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
    /// Field order on the wire does not matter here. If a field appears twice, the last value read
    /// wins.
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
    private static void Write(global::NetMessage.NetDisconnect value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.NetDisconnect))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.NetDisconnect), value.GetType());
        // The error code is written even when it is zero.
        var tmp49 = value.errorCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp49, dest);
        // A null array is skipped, but an empty array is still written as field 2 with a zero
        // length.
        var tmp50 = value.errorMessage;
        if(tmp50 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(tmp50, dest);
        }
        
    }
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
    private static void Write(global::NetMessage.NetConnect value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.NetConnect))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.NetConnect), value.GetType());
        // The address is sent as raw bytes with no encoding step here. Whatever bytes the array
        // holds go out unchanged.
        var tmp51 = value.ServerIPAddress;
        if(tmp51 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(tmp51, dest);
        }
        
        // The port is always written, even when it is zero. The id below is left out when it is
        // zero.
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
    private static global::NetMessage.NetConnect Read(global::NetMessage.NetConnect obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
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
    /// This has the same layout as cs_challenge_challenger_summary for fields 1 to 3, plus an
    /// optional time in field 4.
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
        
        // Unlike time in sc_exam_response, this time is left out when it is zero.
        var tmp60 = value.time;
        if(tmp60 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp60, dest);
        }
        
    }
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
    /// The message has no fields and is written as zero bytes. Its presence alone carries the
    /// meaning.
    /// </summary>
    private static void Write(global::NetMessage.sc_client_version_error value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof(global::NetMessage.sc_client_version_error))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_client_version_error), value.GetType());
    }
    /// <summary>
    /// Every field is skipped, so any payload sent with this message is read past and thrown away.
    /// </summary>
    private static global::NetMessage.sc_client_version_error Read(global::NetMessage.sc_client_version_error obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // SkipField uses the wire type from the header just read to know how many bytes to
            // pass over.
            source.SkipField();
        }
        return obj ?? new global::NetMessage.sc_client_version_error();
    }
}
