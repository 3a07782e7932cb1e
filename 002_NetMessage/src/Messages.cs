/*
 * Declares the protobuf-net contracts exchanged with the server. Some are plain data types, such
 * as question_info, notice_info, rank_player_info and Receipt. Others are messages that each nest
 * a messageID enum whose single member, value, holds the wire id, which ePROTOCAL reads for
 * sc_challenge_notice. protobuf-net writes and reads every property by its ProtoMember number, so
 * those numbers are the wire format; the property names and declaration order are not. An optional
 * field keeps its initial value when absent. A repeated field is a get-only list that reading
 * appends into.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace NetMessage
{
  /// <summary>
  /// One question record, reused by cs_summary and the challenge messages, so changing a field
  /// number here changes every message that lists questions. Its fields take numbers 1 to 15, each
  /// of which fits a one-byte tag.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"question_info")]
  public class question_info
  {
    /// <summary>
    /// protobuf-net builds the object through this parameterless constructor before reading. The
    /// field initializers below therefore run first, and any field missing from the input keeps its
    /// initial value.
    /// </summary>
    public question_info() {}
    
    private int _main_class = default(int);
    /// <summary>
    /// Because the DefaultValue is 0, protobuf-net leaves main_class off the wire when it is 0.
    /// Otherwise it writes tag 0x08 (field 1, varint) and the value, so 5 becomes the two bytes
    /// 0x08 0x05.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"main_class", DataFormat = DataFormat.TwosComplement)]
    public int main_class
    {
      get { return _main_class; }
      set { _main_class = value; }
    }
    private int _subclass = default(int);
    /// <summary>
    /// subclass follows the same rule under tag 0x10. A value of 300 needs two varint bytes, 0xAC
    /// 0x02, because each byte carries only seven bits.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"subclass", DataFormat = DataFormat.TwosComplement)]
    public int subclass
    {
      get { return _subclass; }
      set { _subclass = value; }
    }
    private int _question_type = default(int);
    /// <summary>
    /// TwosComplement writes an int as a plain varint. A negative question_type is sign-extended to
    /// 64 bits and takes ten bytes, while 0 to 127 fit in one.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"question_type", DataFormat = DataFormat.TwosComplement)]
    public int question_type
    {
      get { return _question_type; }
      set { _question_type = value; }
    }
    private int _question_id = default(int);
    /// <summary>
    /// After reading, a question_id of 0 cannot be told from an absent one: 0 is both the skipped
    /// default and what a missing field leaves.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"question_id", DataFormat = DataFormat.TwosComplement)]
    public int question_id
    {
      get { return _question_id; }
      set { _question_id = value; }
    }
    private int _difficulty = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    public int difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    private string _question = "";
    /// <summary>
    /// A string is written as length-prefixed UTF-8. For example, "abc" in this field goes out as
    /// 0x32 (6 &lt;&lt; 3 | 2), 0x03, then the three letters.
    /// </summary>
    [DefaultValue("")]
    [ProtoMember(6, IsRequired = false, Name=@"question", DataFormat = DataFormat.Default)]
    public string question
    {
      get { return _question; }
      set { _question = value; }
    }
    /// <summary>
    /// Has no setter, so protobuf-net adds each incoming element to this existing list; reading
    /// into an already-filled instance appends rather than replaces. The list is not packed, so
    /// three selections are written as three separate field-7 entries in list order.
    /// </summary>
    private readonly List<string> _selections = new List<string>();
    [ProtoMember(7, Name=@"selections", DataFormat = DataFormat.Default)]
    public List<string> selections
    {
      get { return _selections; }
    }
    /// <summary>
    /// Told apart from selections only by field number 8; both are plain string lists, and nothing
    /// here ties an answer to a selection index.
    /// </summary>
    private readonly List<string> _answers = new List<string>();
    [ProtoMember(8, Name=@"answers", DataFormat = DataFormat.Default)]
    public List<string> answers
    {
      get { return _answers; }
    }
    private string _pic_file = "";
    [DefaultValue("")]
    [ProtoMember(9, IsRequired = false, Name=@"pic_file", DataFormat = DataFormat.Default)]
    public string pic_file
    {
      get { return _pic_file; }
      set { _pic_file = value; }
    }
    private int _pic_file_ver = default(int);
    /// <summary>
    /// protobuf-net writes fields in number order, so a question's picture name and version (9, 10)
    /// go out before the sound name and version (11, 12).
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(10, IsRequired = false, Name=@"pic_file_ver", DataFormat = DataFormat.TwosComplement)]
    public int pic_file_ver
    {
      get { return _pic_file_ver; }
      set { _pic_file_ver = value; }
    }
    private string _sound_file = "";
    [DefaultValue("")]
    [ProtoMember(11, IsRequired = false, Name=@"sound_file", DataFormat = DataFormat.Default)]
    public string sound_file
    {
      get { return _sound_file; }
      set { _sound_file = value; }
    }
    private int _sound_file_ver = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(12, IsRequired = false, Name=@"sound_file_ver", DataFormat = DataFormat.TwosComplement)]
    public int sound_file_ver
    {
      get { return _sound_file_ver; }
      set { _sound_file_ver = value; }
    }
    private bool _result = default(bool);
    /// <summary>
    /// A bool is a varint of 0 or 1. False equals the DefaultValue and is skipped, so only a true
    /// result adds bytes: tag 0x68 (13 &lt;&lt; 3) then 0x01.
    /// </summary>
    [DefaultValue(default(bool))]
    [ProtoMember(13, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _time = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(14, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _accuracy = default(int);
    /// <summary>
    /// Field 15 is the highest number whose tag still fits in one byte, since 15 &lt;&lt; 3 = 120 =
    /// 0x78.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(15, IsRequired = false, Name=@"accuracy", DataFormat = DataFormat.TwosComplement)]
    public int accuracy
    {
      get { return _accuracy; }
      set { _accuracy = value; }
    }
  }
  
  /// <summary>
  /// Heading data for a notice, carried as field 1 of both sc_challenge_notice and
  /// sc_challenge_result_notice.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"notice_info")]
  public class notice_info
  {
    public notice_info() {}
    
    private string _title = "";
    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _context = "";
    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"context", DataFormat = DataFormat.Default)]
    public string context
    {
      get { return _context; }
      set { _context = value; }
    }
    private ulong _time = default(ulong);
    /// <summary>
    /// An unsigned 64-bit value written as a varint, so any time up to ulong.MaxValue fits in at
    /// most ten bytes; 0 is the default and is not written.
    /// </summary>
    [DefaultValue(default(ulong))]
    [ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    public ulong time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _sender_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"sender_id", DataFormat = DataFormat.TwosComplement)]
    public int sender_id
    {
      get { return _sender_id; }
      set { _sender_id = value; }
    }
    private int _notice_state = default(int);
    /// <summary>
    /// notice_state is a bare int with no enum, so whatever value arrives is kept as is.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"notice_state", DataFormat = DataFormat.TwosComplement)]
    public int notice_state
    {
      get { return _notice_state; }
      set { _notice_state = value; }
    }
    private int _notice_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"notice_id", DataFormat = DataFormat.TwosComplement)]
    public int notice_id
    {
      get { return _notice_id; }
      set { _notice_id = value; }
    }
  }
  
  /// <summary>
  /// One entry of a ranking list. All fields are optional ints apart from nickname, so a row read
  /// with missing fields shows zeros and an empty nickname.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"rank_player_info")]
  public class rank_player_info
  {
    public rank_player_info() {}
    
    private int _char_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = DataFormat.TwosComplement)]
    public int char_id
    {
      get { return _char_id; }
      set { _char_id = value; }
    }
    private int _rank = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private string _nickname = "";
    /// <summary>
    /// UTF-8 encoding means a nickname of four CJK characters costs twelve bytes, plus a one-byte
    /// length and the 0x1A tag.
    /// </summary>
    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private int _icon_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"icon_id", DataFormat = DataFormat.TwosComplement)]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    private int _level = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _total_lv = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"total_lv", DataFormat = DataFormat.TwosComplement)]
    public int total_lv
    {
      get { return _total_lv; }
      set { _total_lv = value; }
    }
    private int _total_exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name=@"total_exp", DataFormat = DataFormat.TwosComplement)]
    public int total_exp
    {
      get { return _total_exp; }
      set { _total_exp = value; }
    }
    private int _score = default(int);
    /// <summary>
    /// score, rank and the victory, lose and draw counts are independent ints; nothing here keeps
    /// them consistent with each other or with the order of a list.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(9, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _victory_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(10, IsRequired = false, Name=@"victory_num", DataFormat = DataFormat.TwosComplement)]
    public int victory_num
    {
      get { return _victory_num; }
      set { _victory_num = value; }
    }
    private int _lose_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(11, IsRequired = false, Name=@"lose_num", DataFormat = DataFormat.TwosComplement)]
    public int lose_num
    {
      get { return _lose_num; }
      set { _lose_num = value; }
    }
    private int _draw_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(12, IsRequired = false, Name=@"draw_num", DataFormat = DataFormat.TwosComplement)]
    public int draw_num
    {
      get { return _draw_num; }
      set { _draw_num = value; }
    }
    private int _area = default(int);
    /// <summary>
    /// area and sex are fields 13 and 14 here but 22 and 21 in sc_character_info, so code copying
    /// between the two types must match by name, not by number.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(13, IsRequired = false, Name=@"area", DataFormat = DataFormat.TwosComplement)]
    public int area
    {
      get { return _area; }
      set { _area = value; }
    }
    private int _sex = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(14, IsRequired = false, Name=@"sex", DataFormat = DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
  }
  
  /// <summary>
  /// A purchase receipt tagged by receipt_type, with its payload in a separate field. The type enum
  /// declares one member, MMarket, and MMarket_receipt is the one payload field.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"Receipt")]
  public class Receipt
  {
    public Receipt() {}
    
    private Receipt.type _receipt_type = Receipt.type.MMarket;
    /// <summary>
    /// The default is MMarket, whose value is 1, not 0. A Receipt read without field 1 is therefore
    /// still MMarket, and one set to MMarket does not write the field.
    /// </summary>
    [DefaultValue(Receipt.type.MMarket)]
    [ProtoMember(1, IsRequired = false, Name=@"receipt_type", DataFormat = DataFormat.TwosComplement)]
    public Receipt.type receipt_type
    {
      get { return _receipt_type; }
      set { _receipt_type = value; }
    }
    private int _unique_id = default(int);
    /// <summary>
    /// receipt_data also has a unique_id field, but there it is field 4 rather than 2, so the two
    /// cannot be exchanged by raw bytes.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"unique_id", DataFormat = DataFormat.TwosComplement)]
    public int unique_id
    {
      get { return _unique_id; }
      set { _unique_id = value; }
    }
    private Receipt.MMarket _MMarket_receipt = null;
    /// <summary>
    /// A nested message is written length-prefixed under tag 0x1A. Its default is null, so a
    /// Receipt read without a payload has MMarket_receipt null, and callers must check that before
    /// reading its strings.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name=@"MMarket_receipt", DataFormat = DataFormat.Default)]
    public Receipt.MMarket MMarket_receipt
    {
      get { return _MMarket_receipt; }
      set { _MMarket_receipt = value; }
    }

    /// <summary>
    /// Enum values travel as their numbers. Renaming MMarket leaves the wire unchanged, but
    /// changing Value=1 would stop matching receipts written with 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"type")]
    public enum type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MMarket", Value=1)]
      MMarket = 1
    }

    /// <summary>
    /// The four strings of the MMarket payload. Each starts as "", and a value equal to that
    /// default is left off the wire.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MMarket")]
    public class MMarket
    {
      public MMarket() {}
      
      private string _pay_code = "";
      /// <summary>
      /// None of the four strings is parsed or checked here; each is written under its own tag,
      /// 0x0A for pay_code through 0x22 for order_type.
      /// </summary>
      [DefaultValue("")]
      [ProtoMember(1, IsRequired = false, Name=@"pay_code", DataFormat = DataFormat.Default)]
      public string pay_code
      {
        get { return _pay_code; }
        set { _pay_code = value; }
      }
      private string _order_id = "";
      [DefaultValue("")]
      [ProtoMember(2, IsRequired = false, Name=@"order_id", DataFormat = DataFormat.Default)]
      public string order_id
      {
        get { return _order_id; }
        set { _order_id = value; }
      }
      private string _trade_id = "";
      [DefaultValue("")]
      [ProtoMember(3, IsRequired = false, Name=@"trade_id", DataFormat = DataFormat.Default)]
      public string trade_id
      {
        get { return _trade_id; }
        set { _trade_id = value; }
      }
      private string _order_type = "";
      [DefaultValue("")]
      [ProtoMember(4, IsRequired = false, Name=@"order_type", DataFormat = DataFormat.Default)]
      public string order_type
      {
        get { return _order_type; }
        set { _order_type = value; }
      }
    }
  }
  
  /// <summary>
  /// A receipt string with product_identifier, quantity and unique_id. Unlike Receipt, it has no
  /// type field and no messageID.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"receipt_data")]
  public class receipt_data
  {
    public receipt_data() {}
    
    private string _receipt = "";
    /// <summary>
    /// Carried as a string, not bytes, so protobuf-net writes it as UTF-8 and reads it back as a
    /// .NET string.
    /// </summary>
    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"receipt", DataFormat = DataFormat.Default)]
    public string receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    private string _product_identifier = "";
    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"product_identifier", DataFormat = DataFormat.Default)]
    public string product_identifier
    {
      get { return _product_identifier; }
      set { _product_identifier = value; }
    }
    private int _quantity = default(int);
    /// <summary>
    /// A receipt_data sent with quantity 0 reads the same as one sent without the field, because 0
    /// is the skipped default.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"quantity", DataFormat = DataFormat.TwosComplement)]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    private int _unique_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"unique_id", DataFormat = DataFormat.TwosComplement)]
    public int unique_id
    {
      get { return _unique_id; }
      set { _unique_id = value; }
    }
  }
  
  /// <summary>
  /// The server address as raw bytes, plus a port and an id; its messageID 32766 sits directly
  /// below NetDisconnect's 32767.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"NetConnect")]
  public class NetConnect
  {
    public NetConnect() {}
    
    private byte[] _ServerIPAddress = null;
    /// <summary>
    /// Raw bytes written length-prefixed under tag 0x0A. With null as the default, a NetConnect
    /// read without an address has null here, not an empty array.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name=@"ServerIPAddress", DataFormat = DataFormat.Default)]
    public byte[] ServerIPAddress
    {
      get { return _ServerIPAddress; }
      set { _ServerIPAddress = value; }
    }
    private int _ServerPort;
    /// <summary>
    /// Required and with no DefaultValue, so it is written even when 0. A port of 300 goes out as
    /// 0x10 0xAC 0x02.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"ServerPort", DataFormat = DataFormat.TwosComplement)]
    public int ServerPort
    {
      get { return _ServerPort; }
      set { _ServerPort = value; }
    }
    private int _id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Every message type in this namespace nests an enum like this, with one member named value.
    /// Casting it to int gives the message id, as ePROTOCAL does, and it adds no data to the
    /// message's fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32766)]
      value = 32766
    }
  }
  
  /// <summary>
  /// A disconnect carrying a required errorCode and an optional errorMessage.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"NetDisconnect")]
  public class NetDisconnect
  {
    public NetDisconnect() {}
    
    private int _errorCode;
    /// <summary>
    /// Required, so it is written even when 0, and any body produced by protobuf-net from this type
    /// contains it.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"errorCode", DataFormat = DataFormat.TwosComplement)]
    public int errorCode
    {
      get { return _errorCode; }
      set { _errorCode = value; }
    }
    private byte[] _errorMessage = null;
    /// <summary>
    /// Bytes rather than a string, so turning the message into text needs an explicit decode by the
    /// caller; it is null when absent.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"errorMessage", DataFormat = DataFormat.Default)]
    public byte[] errorMessage
    {
      get { return _errorMessage; }
      set { _errorMessage = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32767)]
      value = 32767
    }
  }
  
  /// <summary>
  /// A list of answered questions with main_class, subclass and time; it is the one cs_ type here.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"cs_summary")]
  public class cs_summary
  {
    public cs_summary() {}
    
    private readonly List<question_info> _answers = new List<question_info>();
    /// <summary>
    /// Each answer is a whole question_info, written as a nested length-prefixed message under tag
    /// 0x0A. A summary of ten answers puts ten such entries before main_class.
    /// </summary>
    [ProtoMember(1, Name=@"answers", DataFormat = DataFormat.Default)]
    public List<question_info> answers
    {
      get { return _answers; }
    }
    private int _main_class = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"main_class", DataFormat = DataFormat.TwosComplement)]
    public int main_class
    {
      get { return _main_class; }
      set { _main_class = value; }
    }
    private int _subclass = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"subclass", DataFormat = DataFormat.TwosComplement)]
    public int subclass
    {
      get { return _subclass; }
      set { _subclass = value; }
    }
    private int _time = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=12291)]
      value = 12291
    }
  }
  
  /// <summary>
  /// The largest message: ids, name, levels, currencies, counters and profile ints, followed by
  /// nested lists of favourite subclasses, main classes, exams, bufs, medal ids and receipts.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_character_info")]
  public class sc_character_info
  {
    public sc_character_info() {}
    
    private bool _res;
    /// <summary>
    /// res is the one required field of this message and is written even when false. Every other
    /// field may be absent and then keeps its initial value.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"res", DataFormat = DataFormat.Default)]
    public bool res
    {
      get { return _res; }
      set { _res = value; }
    }
    private uint _account_id = default(uint);
    /// <summary>
    /// A uint written with TwosComplement is a plain varint of the unsigned value, so ids up to
    /// uint.MaxValue take at most five bytes.
    /// </summary>
    [DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name=@"account_id", DataFormat = DataFormat.TwosComplement)]
    public uint account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }
    private uint _charac_id = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"charac_id", DataFormat = DataFormat.TwosComplement)]
    public uint charac_id
    {
      get { return _charac_id; }
      set { _charac_id = value; }
    }
    private string _character_name = "";
    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name=@"character_name", DataFormat = DataFormat.Default)]
    public string character_name
    {
      get { return _character_name; }
      set { _character_name = value; }
    }
    private int _total_lv = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"total_lv", DataFormat = DataFormat.TwosComplement)]
    public int total_lv
    {
      get { return _total_lv; }
      set { _total_lv = value; }
    }
    private uint _title_level = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(6, IsRequired = false, Name=@"title_level", DataFormat = DataFormat.TwosComplement)]
    public uint title_level
    {
      get { return _title_level; }
      set { _title_level = value; }
    }
    private int _icon_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"icon_id", DataFormat = DataFormat.TwosComplement)]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    private uint _coins = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(8, IsRequired = false, Name=@"coins", DataFormat = DataFormat.TwosComplement)]
    public uint coins
    {
      get { return _coins; }
      set { _coins = value; }
    }
    private uint _RMB = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(9, IsRequired = false, Name=@"RMB", DataFormat = DataFormat.TwosComplement)]
    public uint RMB
    {
      get { return _RMB; }
      set { _RMB = value; }
    }
    private int _vigour = default(int);
    /// <summary>
    /// vigour, next_req_vigour_time and vigour_limit are separate fields 10, 13 and 29; nothing
    /// here clamps vigour to the limit.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(10, IsRequired = false, Name=@"vigour", DataFormat = DataFormat.TwosComplement)]
    public int vigour
    {
      get { return _vigour; }
      set { _vigour = value; }
    }
    private int _credit = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(11, IsRequired = false, Name=@"credit", DataFormat = DataFormat.TwosComplement)]
    public int credit
    {
      get { return _credit; }
      set { _credit = value; }
    }
    private int _teaching_progress = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(12, IsRequired = false, Name=@"teaching_progress", DataFormat = DataFormat.TwosComplement)]
    public int teaching_progress
    {
      get { return _teaching_progress; }
      set { _teaching_progress = value; }
    }
    private int _next_req_vigour_time = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(13, IsRequired = false, Name=@"next_req_vigour_time", DataFormat = DataFormat.TwosComplement)]
    public int next_req_vigour_time
    {
      get { return _next_req_vigour_time; }
      set { _next_req_vigour_time = value; }
    }
    private uint _random_seed = default(uint);
    /// <summary>
    /// The full 32-bit range round-trips; a large seed costs up to five varint bytes.
    /// </summary>
    [DefaultValue(default(uint))]
    [ProtoMember(14, IsRequired = false, Name=@"random_seed", DataFormat = DataFormat.TwosComplement)]
    public uint random_seed
    {
      get { return _random_seed; }
      set { _random_seed = value; }
    }
    private int _salary = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(15, IsRequired = false, Name=@"salary", DataFormat = DataFormat.TwosComplement)]
    public int salary
    {
      get { return _salary; }
      set { _salary = value; }
    }
    private readonly List<int> _verifyed_receipt = new List<int>();
    /// <summary>
    /// From field 16 on, a tag needs two bytes: 16 &lt;&lt; 3 = 128 encodes as 0x80 0x01. The ints
    /// are not packed, so three verified ids cost three such tags plus their values.
    /// </summary>
    [ProtoMember(16, Name=@"verifyed_receipt", DataFormat = DataFormat.TwosComplement)]
    public List<int> verifyed_receipt
    {
      get { return _verifyed_receipt; }
    }
    private int _recharge_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(17, IsRequired = false, Name=@"recharge_num", DataFormat = DataFormat.TwosComplement)]
    public int recharge_num
    {
      get { return _recharge_num; }
      set { _recharge_num = value; }
    }
    private int _victory_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(18, IsRequired = false, Name=@"victory_num", DataFormat = DataFormat.TwosComplement)]
    public int victory_num
    {
      get { return _victory_num; }
      set { _victory_num = value; }
    }
    private int _draw_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(19, IsRequired = false, Name=@"draw_num", DataFormat = DataFormat.TwosComplement)]
    public int draw_num
    {
      get { return _draw_num; }
      set { _draw_num = value; }
    }
    private int _lose_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(20, IsRequired = false, Name=@"lose_num", DataFormat = DataFormat.TwosComplement)]
    public int lose_num
    {
      get { return _lose_num; }
      set { _lose_num = value; }
    }
    private int _sex = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(21, IsRequired = false, Name=@"sex", DataFormat = DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private int _area = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(22, IsRequired = false, Name=@"area", DataFormat = DataFormat.TwosComplement)]
    public int area
    {
      get { return _area; }
      set { _area = value; }
    }
    private int _total_exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(23, IsRequired = false, Name=@"total_exp", DataFormat = DataFormat.TwosComplement)]
    public int total_exp
    {
      get { return _total_exp; }
      set { _total_exp = value; }
    }
    private int _weekly_score = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(24, IsRequired = false, Name=@"weekly_score", DataFormat = DataFormat.TwosComplement)]
    public int weekly_score
    {
      get { return _weekly_score; }
      set { _weekly_score = value; }
    }
    private readonly List<sc_character_info.FavouriteSubclass> _favourate_subclasses = new List<sc_character_info.FavouriteSubclass>();
    /// <summary>
    /// Field 25 items are length-prefixed messages under the two-byte tag 0xCA 0x01 (25 &lt;&lt; 3
    /// | 2 = 202). They are appended in the order they arrive.
    /// </summary>
    [ProtoMember(25, Name=@"favourate_subclasses", DataFormat = DataFormat.Default)]
    public List<sc_character_info.FavouriteSubclass> favourate_subclasses
    {
      get { return _favourate_subclasses; }
    }
    private readonly List<sc_character_info.MainClassInfo> _main_classes = new List<sc_character_info.MainClassInfo>();
    /// <summary>
    /// main_classes can hold several entries, and nothing here prevents two with the same
    /// main_class, so a lookup by class must decide which one wins.
    /// </summary>
    [ProtoMember(26, Name=@"main_classes", DataFormat = DataFormat.Default)]
    public List<sc_character_info.MainClassInfo> main_classes
    {
      get { return _main_classes; }
    }
    private readonly List<sc_character_info.exam_info> _exams = new List<sc_character_info.exam_info>();
    /// <summary>
    /// exams are appended like the other lists, one exam_info message per element.
    /// </summary>
    [ProtoMember(27, Name=@"exams", DataFormat = DataFormat.Default)]
    public List<sc_character_info.exam_info> exams
    {
      get { return _exams; }
    }
    private readonly List<buf_info> _bufs = new List<buf_info>();
    /// <summary>
    /// Uses buf_info, the same type sc_buy_item_response carries singly in its buf field.
    /// </summary>
    [ProtoMember(28, Name=@"bufs", DataFormat = DataFormat.Default)]
    public List<buf_info> bufs
    {
      get { return _bufs; }
    }
    private int _vigour_limit = default(int);
    /// <summary>
    /// Field 29 is written under tag 0xE8 0x01 (29 &lt;&lt; 3 = 232) when it is not 0.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(29, IsRequired = false, Name=@"vigour_limit", DataFormat = DataFormat.TwosComplement)]
    public int vigour_limit
    {
      get { return _vigour_limit; }
      set { _vigour_limit = value; }
    }
    private readonly List<int> _medal_exchanged_ids = new List<int>();
    /// <summary>
    /// Like verifyed_receipt, this is an unpacked int list, with one tag per id.
    /// </summary>
    [ProtoMember(30, Name=@"medal_exchanged_ids", DataFormat = DataFormat.TwosComplement)]
    public List<int> medal_exchanged_ids
    {
      get { return _medal_exchanged_ids; }
    }
    private readonly List<Receipt> _receipts = new List<Receipt>();
    /// <summary>
    /// Holds full Receipt messages, each with its own type and an optional MMarket payload; it is
    /// the last field, under tag 0xFA 0x01 (31 &lt;&lt; 3 | 2 = 250).
    /// </summary>
    [ProtoMember(31, Name=@"receipts", DataFormat = DataFormat.Default)]
    public List<Receipt> receipts
    {
      get { return _receipts; }
    }

    /// <summary>
    /// A main_class and subclass pair; each is dropped from the wire when it is 0.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"FavouriteSubclass")]
    public class FavouriteSubclass
    {
      public FavouriteSubclass() {}
      
      private int _main_class = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(1, IsRequired = false, Name=@"main_class", DataFormat = DataFormat.TwosComplement)]
      public int main_class
      {
        get { return _main_class; }
        set { _main_class = value; }
      }
      private int _subclass = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(2, IsRequired = false, Name=@"subclass", DataFormat = DataFormat.TwosComplement)]
      public int subclass
      {
        get { return _subclass; }
        set { _subclass = value; }
      }
    }

    /// <summary>
    /// Level and exp for one main_class.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MainClassInfo")]
    public class MainClassInfo
    {
      public MainClassInfo() {}
      
      private int _main_class = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(1, IsRequired = false, Name=@"main_class", DataFormat = DataFormat.TwosComplement)]
      public int main_class
      {
        get { return _main_class; }
        set { _main_class = value; }
      }
      private int _level = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
      public int level
      {
        get { return _level; }
        set { _level = value; }
      }
      private int _exp = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
      public int exp
      {
        get { return _exp; }
        set { _exp = value; }
      }
    }

    /// <summary>
    /// Count and state for one exam_id. exam_state is a bare int with no enum bounding its values.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"exam_info")]
    public class exam_info
    {
      public exam_info() {}
      
      private int _exam_id = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(1, IsRequired = false, Name=@"exam_id", DataFormat = DataFormat.TwosComplement)]
      public int exam_id
      {
        get { return _exam_id; }
        set { _exam_id = value; }
      }
      private int _exam_count = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(2, IsRequired = false, Name=@"exam_count", DataFormat = DataFormat.TwosComplement)]
      public int exam_count
      {
        get { return _exam_count; }
        set { _exam_count = value; }
      }
      private int _exam_state = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(3, IsRequired = false, Name=@"exam_state", DataFormat = DataFormat.TwosComplement)]
      public int exam_state
      {
        get { return _exam_state; }
        set { _exam_state = value; }
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      /// <summary>
      /// 32786 identifies the whole message; it is separate from the field numbers 1 to 31 used
      /// inside it.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32786)]
      value = 32786
    }
  }
  
  /// <summary>
  /// Declares no fields, so it serializes to zero bytes and only its messageID tells it apart.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_character_info_ready")]
  public class sc_character_info_ready
  {
    public sc_character_info_ready() {}
    

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=8194)]
      value = 8194
    }
  }
  
  /// <summary>
  /// The purchase result: current vigour, an optional buf, id, an optional receipt, an error code
  /// and is_verify.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_buy_item_response")]
  public class sc_buy_item_response
  {
    public sc_buy_item_response() {}
    
    private int _cur_vigour = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"cur_vigour", DataFormat = DataFormat.TwosComplement)]
    public int cur_vigour
    {
      get { return _cur_vigour; }
      set { _cur_vigour = value; }
    }
    private buf_info _buf = null;
    /// <summary>
    /// Optional nested message. It stays null when the response has no buf, so readers check it
    /// before use.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"buf", DataFormat = DataFormat.Default)]
    public buf_info buf
    {
      get { return _buf; }
      set { _buf = value; }
    }
    private int _id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private Receipt _receipt = null;
    /// <summary>
    /// Same rule as buf: a Receipt is written only when set, and is null on reading otherwise.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(4, IsRequired = false, Name=@"receipt", DataFormat = DataFormat.Default)]
    public Receipt receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    private sc_buy_item_response.error_code _error = sc_buy_item_response.error_code.no_error;
    /// <summary>
    /// The default is no_error, value 1. A response that leaves out field 5 reads as no_error, and
    /// no_error itself is not written, so only a failure code adds bytes.
    /// </summary>
    [DefaultValue(sc_buy_item_response.error_code.no_error)]
    [ProtoMember(5, IsRequired = false, Name=@"error", DataFormat = DataFormat.TwosComplement)]
    public sc_buy_item_response.error_code error
    {
      get { return _error; }
      set { _error = value; }
    }
    private bool _is_verify = default(bool);
    /// <summary>
    /// is_verify is optional, so false and absent read the same.
    /// </summary>
    [DefaultValue(default(bool))]
    [ProtoMember(6, IsRequired = false, Name=@"is_verify", DataFormat = DataFormat.Default)]
    public bool is_verify
    {
      get { return _is_verify; }
      set { _is_verify = value; }
    }

    /// <summary>
    /// The codes start at 1, so 0 matches no member. Reordering the members leaves the wire
    /// unchanged, but changing a Value breaks agreement with the peer.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"error_code")]
    public enum error_code
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"no_error", Value=1)]
      no_error = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"input_error", Value=2)]
      input_error = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"cur_write_status_error", Value=3)]
      cur_write_status_error = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"cur_product_write_status_error", Value=4)]
      cur_product_write_status_error = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"buy_times_error", Value=5)]
      buy_times_error = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"gold_not_engouth_error", Value=6)]
      gold_not_engouth_error = 6
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32801)]
      value = 32801
    }
  }
  
  /// <summary>
  /// A notice with two question lists, details of the other player, a notice type, a main class id
  /// and can_get_bonous. ePROTOCAL takes its id.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_challenge_notice")]
  public class sc_challenge_notice
  {
    public sc_challenge_notice() {}
    
    private notice_info _notice = null;
    /// <summary>
    /// The same notice_info type as sc_challenge_result_notice uses; it is null when the notice is
    /// absent.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = DataFormat.Default)]
    public notice_info notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    private readonly List<question_info> _own_questions = new List<question_info>();
    /// <summary>
    /// Both lists hold question_info and are told apart only by field number, 2 versus 3, so
    /// swapping those numbers would swap the lists on reading.
    /// </summary>
    [ProtoMember(2, Name=@"own_questions", DataFormat = DataFormat.Default)]
    public List<question_info> own_questions
    {
      get { return _own_questions; }
    }
    private readonly List<question_info> _another_questions = new List<question_info>();
    [ProtoMember(3, Name=@"another_questions", DataFormat = DataFormat.Default)]
    public List<question_info> another_questions
    {
      get { return _another_questions; }
    }
    private int _another_id = default(int);
    /// <summary>
    /// The another_ fields are independent optional values; any of them left at 0, "" or false is
    /// not written.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"another_id", DataFormat = DataFormat.TwosComplement)]
    public int another_id
    {
      get { return _another_id; }
      set { _another_id = value; }
    }
    private int _another_icon_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"another_icon_id", DataFormat = DataFormat.TwosComplement)]
    public int another_icon_id
    {
      get { return _another_icon_id; }
      set { _another_icon_id = value; }
    }
    private string _another_nickname = "";
    [DefaultValue("")]
    [ProtoMember(6, IsRequired = false, Name=@"another_nickname", DataFormat = DataFormat.Default)]
    public string another_nickname
    {
      get { return _another_nickname; }
      set { _another_nickname = value; }
    }
    private bool _another_result = default(bool);
    [DefaultValue(default(bool))]
    [ProtoMember(7, IsRequired = false, Name=@"another_result", DataFormat = DataFormat.Default)]
    public bool another_result
    {
      get { return _another_result; }
      set { _another_result = value; }
    }
    private int _another_score = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name=@"another_score", DataFormat = DataFormat.TwosComplement)]
    public int another_score
    {
      get { return _another_score; }
      set { _another_score = value; }
    }
    private int _another_exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(9, IsRequired = false, Name=@"another_exp", DataFormat = DataFormat.TwosComplement)]
    public int another_exp
    {
      get { return _another_exp; }
      set { _another_exp = value; }
    }
    private int _another_main_class_lv = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(10, IsRequired = false, Name=@"another_main_class_lv", DataFormat = DataFormat.TwosComplement)]
    public int another_main_class_lv
    {
      get { return _another_main_class_lv; }
      set { _another_main_class_lv = value; }
    }
    private int _challenge_notice_type = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(11, IsRequired = false, Name=@"challenge_notice_type", DataFormat = DataFormat.TwosComplement)]
    public int challenge_notice_type
    {
      get { return _challenge_notice_type; }
      set { _challenge_notice_type = value; }
    }
    private int _main_class_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(12, IsRequired = false, Name=@"main_class_id", DataFormat = DataFormat.TwosComplement)]
    public int main_class_id
    {
      get { return _main_class_id; }
      set { _main_class_id = value; }
    }
    private int _can_get_bonous = default(int);
    /// <summary>
    /// An int rather than a bool, so values other than 0 and 1 pass through unchanged.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(13, IsRequired = false, Name=@"can_get_bonous", DataFormat = DataFormat.TwosComplement)]
    public int can_get_bonous
    {
      get { return _can_get_bonous; }
      set { _can_get_bonous = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      /// <summary>
      /// ePROTOCAL.PROTOBUF_SC_CHALLENGE_NOTICE copies this value as a constant, so code using that
      /// name must be rebuilt after a change here.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32789)]
      value = 32789
    }
  }
  
  /// <summary>
  /// A required int result, followed by the questions list.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_challenge_response")]
  public class sc_challenge_response
  {
    public sc_challenge_response() {}
    
    private int _result;
    /// <summary>
    /// Required: written even when 0, so a response with result 0 still carries tag 0x08 0x00.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly List<question_info> _questions = new List<question_info>();
    [ProtoMember(2, Name=@"questions", DataFormat = DataFormat.Default)]
    public List<question_info> questions
    {
      get { return _questions; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32787)]
      value = 32787
    }
  }
  
  /// <summary>
  /// Same shape as sc_challenge_response, but with a bool result. The two types are told apart by
  /// messageID, 32792 versus 32787.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_accept_challenge_response")]
  public class sc_accept_challenge_response
  {
    public sc_accept_challenge_response() {}
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly List<question_info> _questions = new List<question_info>();
    [ProtoMember(2, Name=@"questions", DataFormat = DataFormat.Default)]
    public List<question_info> questions
    {
      get { return _questions; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32792)]
      value = 32792
    }
  }
  
  /// <summary>
  /// A required bool result plus an optional notice_id.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_abandon_challenge_response")]
  public class sc_abandon_challenge_response
  {
    public sc_abandon_challenge_response() {}
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _notice_id = default(int);
    /// <summary>
    /// Optional, so a notice_id of 0 is not sent and reads back as 0.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"notice_id", DataFormat = DataFormat.TwosComplement)]
    public int notice_id
    {
      get { return _notice_id; }
      set { _notice_id = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32793)]
      value = 32793
    }
  }
  
  /// <summary>
  /// Carries only a required result flag, written even when false.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_challenge_challenger_summary")]
  public class sc_challenge_challenger_summary
  {
    public sc_challenge_challenger_summary() {}
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32788)]
      value = 32788
    }
  }
  
  /// <summary>
  /// Every field is required and written even when 0, except subcalss. A summary with subcalss 0
  /// therefore omits field 3, yet still sends main_class 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_challenge_respondent_summary")]
  public class sc_challenge_respondent_summary
  {
    public sc_challenge_respondent_summary() {}
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _main_class;
    [ProtoMember(2, IsRequired = true, Name=@"main_class", DataFormat = DataFormat.TwosComplement)]
    public int main_class
    {
      get { return _main_class; }
      set { _main_class = value; }
    }
    private int _subcalss = default(int);
    /// <summary>
    /// The one optional field here, spelled subcalss on the wire as in the code; the spelling must
    /// match the peer's field name only in text formats, since binary uses number 3.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"subcalss", DataFormat = DataFormat.TwosComplement)]
    public int subcalss
    {
      get { return _subcalss; }
      set { _subcalss = value; }
    }
    private int _level;
    [ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp;
    [ProtoMember(5, IsRequired = true, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _score;
    [ProtoMember(6, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _coin;
    [ProtoMember(7, IsRequired = true, Name=@"coin", DataFormat = DataFormat.TwosComplement)]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    private int _total_level;
    [ProtoMember(8, IsRequired = true, Name=@"total_level", DataFormat = DataFormat.TwosComplement)]
    public int total_level
    {
      get { return _total_level; }
      set { _total_level = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32794)]
      value = 32794
    }
  }
  
  /// <summary>
  /// Four optional ints; with all of them at 0, the body is empty.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_challenge_reward_response")]
  public class sc_challenge_reward_response
  {
    public sc_challenge_reward_response() {}
    
    private int _main_class = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"main_class", DataFormat = DataFormat.TwosComplement)]
    public int main_class
    {
      get { return _main_class; }
      set { _main_class = value; }
    }
    private int _score = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _coin = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"coin", DataFormat = DataFormat.TwosComplement)]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32796)]
      value = 32796
    }
  }
  
  /// <summary>
  /// Both sides of a challenge: own questions, score and exp in fields 1 to 3, the other side's in
  /// 4 to 6, and is_win last.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_challenge_replay_response")]
  public class sc_challenge_replay_response
  {
    public sc_challenge_replay_response() {}
    
    private readonly List<question_info> _own_questions = new List<question_info>();
    [ProtoMember(1, Name=@"own_questions", DataFormat = DataFormat.Default)]
    public List<question_info> own_questions
    {
      get { return _own_questions; }
    }
    private int _own_score = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"own_score", DataFormat = DataFormat.TwosComplement)]
    public int own_score
    {
      get { return _own_score; }
      set { _own_score = value; }
    }
    private int _own_exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"own_exp", DataFormat = DataFormat.TwosComplement)]
    public int own_exp
    {
      get { return _own_exp; }
      set { _own_exp = value; }
    }
    private readonly List<question_info> _another_questions = new List<question_info>();
    [ProtoMember(4, Name=@"another_questions", DataFormat = DataFormat.Default)]
    public List<question_info> another_questions
    {
      get { return _another_questions; }
    }
    private int _another_score = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"another_score", DataFormat = DataFormat.TwosComplement)]
    public int another_score
    {
      get { return _another_score; }
      set { _another_score = value; }
    }
    private int _another_exp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"another_exp", DataFormat = DataFormat.TwosComplement)]
    public int another_exp
    {
      get { return _another_exp; }
      set { _another_exp = value; }
    }
    private bool _is_win = default(bool);
    /// <summary>
    /// Optional bool, so a replay with is_win false reads the same as one without the field.
    /// </summary>
    [DefaultValue(default(bool))]
    [ProtoMember(7, IsRequired = false, Name=@"is_win", DataFormat = DataFormat.Default)]
    public bool is_win
    {
      get { return _is_win; }
      set { _is_win = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32795)]
      value = 32795
    }
  }
  
  /// <summary>
  /// Shares notice_info with sc_challenge_notice, followed by the challenger's questions, id and
  /// icon.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_challenge_result_notice")]
  public class sc_challenge_result_notice
  {
    public sc_challenge_result_notice() {}
    
    private notice_info _notice = null;
    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = DataFormat.Default)]
    public notice_info notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    private readonly List<question_info> _challenger_questions = new List<question_info>();
    [ProtoMember(2, Name=@"challenger_questions", DataFormat = DataFormat.Default)]
    public List<question_info> challenger_questions
    {
      get { return _challenger_questions; }
    }
    private int _challenger_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"challenger_id", DataFormat = DataFormat.TwosComplement)]
    public int challenger_id
    {
      get { return _challenger_id; }
      set { _challenger_id = value; }
    }
    private int _challenger_icon_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"challenger_icon_id", DataFormat = DataFormat.TwosComplement)]
    public int challenger_icon_id
    {
      get { return _challenger_icon_id; }
      set { _challenger_icon_id = value; }
    }
    private int _challenger_nickname = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"challenger_nickname", DataFormat = DataFormat.TwosComplement)]
    public int challenger_nickname
    {
      get { return _challenger_nickname; }
      set { _challenger_nickname = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32790)]
      value = 32790
    }
  }
  
  /// <summary>
  /// A single required int result, always written.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_connect_server_result")]
  public class sc_connect_server_result
  {
    public sc_connect_server_result() {}
    
    private int _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=8200)]
      value = 8200
    }
  }
  
  /// <summary>
  /// Declares no fields, so the id 4099 alone makes up the message.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_client_version_error")]
  public class sc_client_version_error
  {
    public sc_client_version_error() {}
    

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=4099)]
      value = 4099
    }
  }
  
  /// <summary>
  /// Unlike the required result fields of the challenge responses, this one is optional, so false
  /// is not written and a false response has an empty body.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_alter_password_response")]
  public class sc_alter_password_response
  {
    public sc_alter_password_response() {}
    
    private bool _result = default(bool);
    [DefaultValue(default(bool))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=12545)]
      value = 12545
    }
  }
  
  /// <summary>
  /// One optional content string; an announcement read without it keeps "".
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_announcement")]
  public class sc_announcement
  {
    public sc_announcement() {}
    
    private string _content = "";
    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      /// <summary>
      /// Every messageID value declared in this namespace is distinct. A new message needs an
      /// unused value, because two types sharing an id could not be told apart by it.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32803)]
      value = 32803
    }
  }
}
