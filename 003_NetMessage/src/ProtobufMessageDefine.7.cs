public sealed partial class ProtobufMessageDefine : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes up to three varint fields. Field numbers 1, 2 and 3 must stay in step with the case
    /// labels in the matching Read, or values land in the wrong members.
    /// </summary>
    private static void Write(global::NetMessage.sc_character_info.exam_info a, global::ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is accepted. A derived instance throws here rather than being
        // written without its extra members. Comparing Type objects by reference is enough because
        // the runtime keeps one Type object per type.
        if (!System.Object.ReferenceEquals((object)a.GetType(), (object)typeof(global::NetMessage.sc_character_info.exam_info)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMessage.sc_character_info.exam_info), a.GetType());
        }
        // A zero value is not written at all, so an exam_info with all three fields at zero writes
        // no bytes. On read the field is then absent, and the target keeps whatever value it
        // already holds.
        int num = a.exam_id;
        if (num != 0)
        {
            // Negative numbers are still written as varints, and under protobuf int32 encoding
            // each takes ten bytes. For example, -1 costs ten bytes, while 5 costs one.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        }
        else
        {
        }
        // Same omission rule as exam_id, as field 2.
        num = a.exam_count;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        }
        else
        {
        }
        // Same omission rule as exam_id, as field 3.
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
    /// Fields are merged into a when a is supplied, and a fresh instance is created otherwise. The
    /// result is never null.
    /// </summary>
    private static global::NetMessage.sc_character_info.exam_info Read(global::NetMessage.sc_character_info.exam_info a, global::ProtoBuf.ProtoReader b)
    {
        int i;
        // The loop ends when ReadFieldHeader returns 0 at the end of the message. Fields may
        // arrive in any order. If a field number repeats, the later value overwrites the earlier
        // one.
        while ((i = b.ReadFieldHeader()) > 0)
        {
            switch (i)
            {
                case 1:
                {
                    // The instance is created only on first need, so a supplied instance is
                    // updated in place rather than replaced.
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
                // Unknown field numbers are skipped, so a message carrying fields this reader does
                // not know still reads. The instance is created here too, keeping the result
                // non-null.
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
        
        // Empty input with no supplied instance yields a new exam_info holding its constructor
        // defaults, not null.
        if (a == null)
        {
            a = new global::NetMessage.sc_character_info.exam_info();
        }
        return a;
    }

    /// <summary>
    /// The key is the type's position in knownTypes, and it must agree with the case labels in
    /// Serialize and Deserialize. For example, cs_login at position 15 reaches Write(cs_login) and
    /// Read(cs_login). Reordering knownTypes without renumbering both switches sends objects to the
    /// wrong Write or Read, where the cast throws. A type not in the list gives -1.
    /// </summary>
    protected override int GetKeyImpl(global::System.Type a)
    {
        return global::System.Array.IndexOf((global::System.Array)(object)knownTypes, (object)a);
    }

    /// <summary>
    /// a is a key from GetKeyImpl. b must be an instance of the type at that position in
    /// knownTypes, or the cast in the matching case throws InvalidCastException.
    /// </summary>
    protected override void Serialize(int a, object b, global::ProtoBuf.ProtoWriter c)
    {
        switch (a)
        {
            // An unmatched key, including -1 for an unlisted type, writes nothing and raises no
            // error.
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
            case 64:
            {
                // Writing goes through a direct cast, unlike the read side, because a value to
                // write is always supplied here.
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
    /// b is an existing instance to merge into, or null to have Read create one. The result is the
    /// instance that was filled.
    /// </summary>
    protected override object Deserialize(int a, object b, global::ProtoBuf.ProtoReader c)
    {
        switch (a)
        {
            // An unmatched key, including -1, returns null without consuming any input.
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
            // Cases 64, 66, 67, 68 and 70 go through helpers instead of a direct cast. When b is
            // null, the helper starts from default(...) of the target type rather than casting
            // null.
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
    /// When no existing value is supplied, this reads starting from default(answer_type). Otherwise
    /// it reads starting from the supplied value. The result is boxed as object.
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
    /// Same rule as _64, for sc_set_basic_info_response.error_no.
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
    /// Same rule as _64, for sc_login.error_no.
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
    /// Same rule as _64, for Receipt.type.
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
    /// Same rule as _64, for sc_buy_item_response.error_code.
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
