using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufMessageDefine : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes the challenge response: the result in field 1, then each question as a
    /// length-delimited sub-message in field 2.
    /// </summary>
    private static void Write(NetMessage.sc_challenge_response a, ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is accepted. A derived instance would carry members this writer
        // never emits, so it fails here rather than losing data silently.
        if (a.GetType() != typeof(NetMessage.sc_challenge_response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.sc_challenge_response), a.GetType());
        var f = a.result;
        // The result is always written, even when it is zero. A reader therefore sees field 1 on
        // every message, whereas the other Int32 fields in this file are left out when zero.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(f, b);
        var g = a.questions;
        // A null question list ends the message after field 1. An empty list also writes nothing
        // further, so a reader cannot tell the two apart.
        if (g == null) return;
        var c = g;
        using (var d = c.GetEnumerator())
        {
            while (d.MoveNext())
            {
                var h = d.Current;
                // Each question gets its own header and sub-item rather than one packed block,
                // because a packed encoding only applies to scalars.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                // The token from StartSubItem must be handed back to EndSubItem. That pairing is
                // what lets the writer fill in the length prefix for the nested message.
                var e = ProtoBuf.ProtoWriter.StartSubItem(h, b);
                Write(h, b);
                ProtoBuf.ProtoWriter.EndSubItem(e, b);
            }
        }
    }

    /// <summary>
    /// Reads field headers until the end of the current message or sub-item. A ReadFieldHeader
    /// result of zero or less marks that end.
    /// </summary>
    private static NetMessage.sc_challenge_response Read(NetMessage.sc_challenge_response a,
        ProtoBuf.ProtoReader b)
    {
        int c;
        while ((c = b.ReadFieldHeader()) > 0)
            if (c == 1)
            {
                // The instance is created lazily. Even an input with no fields still yields a
                // non-null object through the fallback after the loop.
                if (a == null) a = new NetMessage.sc_challenge_response();
                a.result = b.ReadInt32();
            }
            else if (c == 2)
            {
                if (a == null) a = new NetMessage.sc_challenge_response();
                var d = a.questions;
                if (d == null) d = new List<NetMessage.question_info>();
                // The field number is captured so the inner loop can take consecutive entries of
                // the same repeated field without returning to the outer switch.
                var e = b.FieldNumber;
                do
                {
                    var g = d;
                    var f = ProtoBuf.ProtoReader.StartSubItem(b);
                    // A null target makes the nested Read allocate a new question for every entry.
                    var h = Read((NetMessage.question_info) null, b);
                    // EndSubItem checks that the nested reader stopped exactly at the sub-item's
                    // length boundary before the element is added.
                    ProtoBuf.ProtoReader.EndSubItem(f, b);
                    g.Add(h);
                } while (b.TryReadFieldHeader(e));
            }
            else
            {
                if (a == null) a = new NetMessage.sc_challenge_response();
                // Unknown field numbers are skipped rather than rejected, so messages from a newer
                // schema still parse.
                b.SkipField();
            }

        // This guarantees a non-null result for an empty input, such as a zero-length message.
        if (a == null) a = new NetMessage.sc_challenge_response();
        return a;
    }

    /// <summary>
    /// The exam id is only written when it is nonzero. On read, an absent field leaves the default,
    /// so a zero id is not transmitted.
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
    /// Each of the three ids is omitted when zero. The read side then falls back to the field's
    /// default value.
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
    /// Field numbers 1 to 3 must stay in step with the writer above. Any other field is skipped.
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
    /// Writes the full character snapshot. Scalars are left out when zero or empty, except field 1,
    /// which is always present. Repeated members are emitted one tagged entry per element, in list
    /// order.
    /// </summary>
    private static void Write(NetMessage.sc_character_info a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.sc_character_info))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.sc_character_info), a.GetType());
        var p = a.res;
        // The res flag is written even when false, so every encoded snapshot starts with field 1.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(p, b);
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
        // A null name and an empty name are both omitted. Either way the reader sees no field 4.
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

        var ae = a.verifyed_receipt;
        if (ae != null)
        {
            var c = ae;
            using (var d = c.GetEnumerator())
            {
                while (d.MoveNext())
                {
                    var af = d.Current;
                    // Receipt ids are written unpacked: one header plus one varint per element.
                    // For example, [5, 7] produces two field-16 entries.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, b);
                    // WriteInt32 encodes negative values as ten-byte varints. Any negative id
                    // therefore costs more space than a positive one.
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

        var ao = a.favourate_subclasses;
        if (ao != null)
        {
            var e = ao;
            using (var f = e.GetEnumerator())
            {
                while (f.MoveNext())
                {
                    var ap = f.Current;
                    // Each favourite subclass is nested as a length-delimited sub-message under
                    // field 25.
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

        // The name uses the @ prefix because "as" is a C# keyword.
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

        var ax = a.medal_exchanged_ids;
        if (ax != null)
        {
            var c = ax;
            using (var d = c.GetEnumerator())
            {
                while (d.MoveNext())
                {
                    var ay = d.Current;
                    // Medal ids follow the same unpacked layout as the receipt ids in field 16.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteInt32(ay, b);
                }
            }
        }

        var az = a.receipts;
        // A null receipt list ends the method. Since this is the last field, the return skips
        // nothing else.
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
    /// Reads the snapshot in any field order. For scalar fields, a later occurrence overwrites an
    /// earlier one. For repeated fields, each run of entries is appended.
    /// </summary>
    private static NetMessage.sc_character_info Read(NetMessage.sc_character_info a, ProtoBuf.ProtoReader b)
    {
        int c;
        while ((c = b.ReadFieldHeader()) > 0)
            if (c == 1)
            {
                if (a == null) a = new NetMessage.sc_character_info();
                // ReadBoolean takes a varint, so this must match the Variant wire type that the
                // writer uses for field 1.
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
                var d = a.verifyed_receipt;
                if (d == null) d = new List<int>();
                // The field number is held so the inner loop can consume a run of consecutive
                // field-16 varints.
                var e = b.FieldNumber;
                do
                {
                    // Entries are only accepted as individual varints here. A packed
                    // length-delimited block under field 16 is not treated as a list of ints by
                    // this loop.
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
                // This variable is scoped to this branch. Each repeated-field branch captures its
                // own field number.
                var e = b.FieldNumber;
                do
                {
                    var l = f;
                    var g = ProtoBuf.ProtoReader.StartSubItem(b);
                    // A null target makes the nested Read create a fresh FavouriteSubclass for
                    // each entry.
                    var m = Read(
                        (NetMessage.sc_character_info.FavouriteSubclass) null
                        , b);
                    // EndSubItem fails if the nested Read did not consume exactly the sub-item's
                    // declared length.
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
                    var u = Read((NetMessage.Receipt) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(g, b);
                    t.Add(u);
                } while (b.TryReadFieldHeader(e));
            }
            else
            {
                if (a == null) a = new NetMessage.sc_character_info();
                // Unrecognised fields are skipped by their wire type, so newer server fields do
                // not break this reader.
                b.SkipField();
            }

        // A non-null instance is returned even when the input held no fields.
        if (a == null) a = new NetMessage.sc_character_info();
        return a;
    }
    
    /// <summary>
    /// Writes the gate login. The account id is always sent, while the other fields are omitted at
    /// their defaults.
    /// </summary>
    private static void Write(NetMessage.cs_login_gate a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(NetMessage.cs_login_gate))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMessage.cs_login_gate), a.GetType());
        var f = a.account_id;
        // Field 1 is written even when the account id is zero, so the reader always receives it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(f, b);
        var g = a.character_id;
        if (g != 0U)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(g, b);
        }

        var h = a.login_code;
        // Only a null login code is omitted. A zero-length array is still written, as field 3 with
        // a length of 0.
        if (h != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            // The bytes go out length-prefixed under the String wire type, the same wire type used
            // for text and sub-messages.
            ProtoBuf.ProtoWriter.WriteBytes(h, b);
        }

        var i = a.is_robot;
        if (i != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(i, b);
        }

        var j = a.receipts;
        // A null receipt list ends the message after field 4. Otherwise each receipt becomes its
        // own field-5 sub-message.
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
