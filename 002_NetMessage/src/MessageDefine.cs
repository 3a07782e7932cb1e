/*
 * Declares protobuf-net contracts for messages about exams, login, medal exchange, rankings, basic
 * profile info, sharing and answer sessions. Each class maps its properties to numbered protobuf
 * fields. The field number, not the property name, is what goes on the wire, so renumbering a
 * member breaks agreement with the peer. Each class nests a messageID enum whose single member
 * holds a numeric value, which differs from class to class here. Repeated fields are get-only
 * lists filled in place when reading. Optional scalars carry a DefaultValue, so a value equal to
 * its default is left off the wire.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace NetMessage
{
  /// <summary>
  /// Holds an exam's questions along with time and vigour values. result and time are required, so
  /// they are written even when false or zero. exam_id and vigour are optional and omitted when
  /// zero.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_exam_response")]
  public class sc_exam_response
  {
    public sc_exam_response() {}
    
    /// <summary>
    /// Required field 1 is written every time, so a false result still appears on the wire as the
    /// two bytes 0x08 0x00.
    /// </summary>
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Created once and given no setter. When reading, protobuf-net adds each repeated field 2
    /// entry to this same instance. An empty list writes nothing, so an empty list and an absent
    /// one look the same to a reader.
    /// </summary>
    private readonly List<question_info> _questions = new List<question_info>();
    [ProtoMember(2, Name=@"questions", DataFormat = DataFormat.Default)]
    public List<question_info> questions
    {
      get { return _questions; }
    }
  
    /// <summary>
    /// TwosComplement is a plain varint. For example, 300 encodes as 0xAC 0x02, while any negative
    /// value such as -1 is sign-extended to ten bytes.
    /// </summary>
    private int _time;
    [ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Optional with DefaultValue 0: a zero exam_id is skipped when writing. A missing field leaves
    /// the initializer's zero, so zero and absent read back the same.
    /// </summary>
    private int _exam_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"exam_id", DataFormat = DataFormat.TwosComplement)]
    public int exam_id
    {
      get { return _exam_id; }
      set { _exam_id = value; }
    }
    private int _vigour = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"vigour", DataFormat = DataFormat.TwosComplement)]
    public int vigour
    {
      get { return _vigour; }
      set { _vigour = value; }
    }
    /// <summary>
    /// The member's number is not a serialized field of the message, so changing it leaves the
    /// encoded body unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32798)]
      value = 32798
    }
  
  }
  
  /// <summary>
  /// Only result is required, and every other field is an int that defaults to zero. A summary with
  /// zero for all of them therefore encodes as just the result field: two bytes.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_exam_summary")]
  public class sc_exam_summary
  {
    public sc_exam_summary() {} 
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _exam_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"exam_id", DataFormat = DataFormat.TwosComplement)]
    public int exam_id
    {
      get { return _exam_id; }
      set { _exam_id = value; }
    }
    private int _exam_count = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"exam_count", DataFormat = DataFormat.TwosComplement)]
    public int exam_count
    {
      get { return _exam_count; }
      set { _exam_count = value; }
    }
    private int _cur_medal = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"cur_medal", DataFormat = DataFormat.TwosComplement)]
    public int cur_medal
    {
      get { return _cur_medal; }
      set { _cur_medal = value; }
    }
    private int _score = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _used_time = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"used_time", DataFormat = DataFormat.TwosComplement)]
    public int used_time
    {
      get { return _used_time; }
      set { _used_time = value; }
    }
    private int _correct_num = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"correct_num", DataFormat = DataFormat.TwosComplement)]
    public int correct_num
    {
      get { return _correct_num; }
      set { _correct_num = value; }
    }
    private int _unlock_exam_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name=@"unlock_exam_id", DataFormat = DataFormat.TwosComplement)]
    public int unlock_exam_id
    {
      get { return _unlock_exam_id; }
      set { _unlock_exam_id = value; }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32799)]
      value = 32799
    }
  
  }
  
  /// <summary>
  /// Has no serializable members, so an instance's encoded body is always empty. The class carries
  /// only its nested messageID value.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_game_error")]
  public class sc_game_error
  {
    public sc_game_error() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=33541)]
      value = 33541
    }
  
  }
  
  /// <summary>
  /// Like sc_game_error, this is an empty contract whose encoded form is zero bytes.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_heartbeat")]
  public class sc_heartbeat
  {
    public sc_heartbeat() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=8196)]
      value = 8196
    }
  
  }
  
  /// <summary>
  /// Every field here is optional, including result. A false result is therefore not written at
  /// all, and an instance left at its defaults encodes to an empty body.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_login")]
  public class sc_login
  {
    public sc_login() {} 
    
    private bool _result = default(bool);
    [DefaultValue(default(bool))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Sent as length-prefixed raw bytes rather than text or a number. A null array is left off the
    /// wire, and a reader that finds no field 2 leaves it null.
    /// </summary>
    private byte[] _gate_ip = null;
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"gate_ip", DataFormat = DataFormat.Default)]
    public byte[] gate_ip
    {
      get { return _gate_ip; }
      set { _gate_ip = value; }
    }
    /// <summary>
    /// The port travels as a byte array, the same as gate_ip, not as an integer.
    /// </summary>
    private byte[] _gate_port = null;
    [DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name=@"gate_port", DataFormat = DataFormat.Default)]
    public byte[] gate_port
    {
      get { return _gate_port; }
      set { _gate_port = value; }
    }
    private byte[] _login_code = null;
    [DefaultValue(null)]
    [ProtoMember(4, IsRequired = false, Name=@"login_code", DataFormat = DataFormat.Default)]
    public byte[] login_code
    {
      get { return _login_code; }
      set { _login_code = value; }
    }
    /// <summary>
    /// An unsigned int with TwosComplement is an unsigned varint. Values from 268435456 upward take
    /// five bytes, the most a uint can need.
    /// </summary>
    private uint _account_id = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(5, IsRequired = false, Name=@"account_id", DataFormat = DataFormat.TwosComplement)]
    public uint account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }
    private uint _character_id = default(uint);
    [DefaultValue(default(uint))]
    [ProtoMember(6, IsRequired = false, Name=@"character_id", DataFormat = DataFormat.TwosComplement)]
    public uint character_id
    {
      get { return _character_id; }
      set { _character_id = value; }
    }
    /// <summary>
    /// The initial value and the DefaultValue are both account_is_in_login (1) rather than zero.
    /// Setting error_info to account_is_in_login writes nothing, and a reader that finds no field 7
    /// reports account_is_in_login.
    /// </summary>
    private sc_login.error_no _error_info = sc_login.error_no.account_is_in_login;
    [DefaultValue(sc_login.error_no.account_is_in_login)]
    [ProtoMember(7, IsRequired = false, Name=@"error_info", DataFormat = DataFormat.TwosComplement)]
    public sc_login.error_no error_info
    {
      get { return _error_info; }
      set { _error_info = value; }
    }
    /// <summary>
    /// Members run from 1 to 7 with no zero member. Each is encoded as its integer, so renumbering
    /// a member changes what the peer receives.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"error_no")]
    public enum error_no
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"account_is_in_login", Value=1)]
      account_is_in_login = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"account_waiting_kick_down", Value=2)]
      account_waiting_kick_down = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IEMI_invalid", Value=3)]
      IEMI_invalid = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"can_not_alloc_gate_server", Value=4)]
      can_not_alloc_gate_server = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"account_is_unable", Value=5)]
      account_is_unable = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"password_error", Value=6)]
      password_error = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"has_not_nickname", Value=7)]
      has_not_nickname = 7
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=4098)]
      value = 4098
    }
  
  }
  
  /// <summary>
  /// result is required, while vigour_limit, id and cur_medal are optional ints omitted at zero. A
  /// false result with all zeros therefore encodes as two bytes.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_medal_exchange_response")]
  public class sc_medal_exchange_response
  {
    public sc_medal_exchange_response() {} 
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _vigour_limit = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"vigour_limit", DataFormat = DataFormat.TwosComplement)]
    public int vigour_limit
    {
      get { return _vigour_limit; }
      set { _vigour_limit = value; }
    }
    private int _id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _cur_medal = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"cur_medal", DataFormat = DataFormat.TwosComplement)]
    public int cur_medal
    {
      get { return _cur_medal; }
      set { _cur_medal = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32802)]
      value = 32802
    }
  
  }
  
  /// <summary>
  /// Carries one rank's players in repeated field 3. cur_rank is optional, so a zero cur_rank
  /// cannot be told apart from an absent one.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_rank_refresh")]
  public class sc_rank_refresh
  {
    public sc_rank_refresh() {}
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _rank_id = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"rank_id", DataFormat = DataFormat.TwosComplement)]
    public int rank_id
    {
      get { return _rank_id; }
      set { _rank_id = value; }
    }
    /// <summary>
    /// Get-only like the other repeated fields, so callers add players to this list rather than
    /// replacing it.
    /// </summary>
    private readonly List<rank_player_info> _players = new List<rank_player_info>();
    [ProtoMember(3, Name=@"players", DataFormat = DataFormat.Default)]
    public List<rank_player_info> players
    {
      get { return _players; }
    }
  
    private int _cur_rank = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"cur_rank", DataFormat = DataFormat.TwosComplement)]
    public int cur_rank
    {
      get { return _cur_rank; }
      set { _cur_rank = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=36869)]
      value = 36869
    }
  
  }
  
  /// <summary>
  /// Pairs an optional rank_player_info with a repeated list of main_class_info entries.
  /// main_class_info is declared inside this class, so outside code refers to it through this
  /// class's name.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_refresh_rank_player_detail_response")]
  public class sc_refresh_rank_player_detail_response
  {
    public sc_refresh_rank_player_detail_response() {}
    
    private bool _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
    public bool result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// A null info is not written. When present, it is encoded as a length-prefixed embedded
    /// message under field 2.
    /// </summary>
    private rank_player_info _info = null;
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    public rank_player_info info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Each entry is written as its own field 3 record. Reading appends to this list, so merging
    /// into an instance that already holds entries adds to them instead of replacing them.
    /// </summary>
    private readonly List<main_class_info> _main_calss_data = new List<main_class_info>();
    [ProtoMember(3, Name=@"main_calss_data", DataFormat = DataFormat.Default)]
    public List<main_class_info> main_calss_data
    {
      get { return _main_calss_data; }
    }

    /// <summary>
    /// Three optional ints numbered 1 to 3. An entry whose values are all zero encodes as an empty
    /// embedded message but still counts as one list item when read.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"main_class_info")]
    public class main_class_info
    {
      public main_class_info() {}
      
      private int _main_class_id = default(int);
      [DefaultValue(default(int))]
      [ProtoMember(1, IsRequired = false, Name=@"main_class_id", DataFormat = DataFormat.TwosComplement)]
      public int main_class_id
      {
        get { return _main_class_id; }
        set { _main_class_id = value; }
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

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=36877)]
      value = 36877
    }
  
  }
  
  /// <summary>
  /// Holds only a required bool, so the body is always the two bytes for field 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_reset_basic_info_response")]
  public class sc_reset_basic_info_response
  {
    public sc_reset_basic_info_response() {} 
    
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
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32804)]
      value = 32804
    }
  
  }
  
  /// <summary>
  /// Unlike the other responses, which report a bool result, this one reports its outcome as the
  /// error_no enum in required field 1. success (0) is therefore still written.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_set_basic_info_response")]
  public class sc_set_basic_info_response
  {
    public sc_set_basic_info_response() {} 
    
    private sc_set_basic_info_response.error_no _error_id;
    [ProtoMember(1, IsRequired = true, Name=@"error_id", DataFormat = DataFormat.TwosComplement)]
    public sc_set_basic_info_response.error_no error_id
    {
      get { return _error_id; }
      set { _error_id = value; }
    }
    /// <summary>
    /// Values 0 to 3 are sent as integers. success is the zero member and so the enum's default,
    /// which means a freshly built instance reports success until error_id is set.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"error_no")]
    public enum error_no
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"success", Value=0)]
      success = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"nickname_repeated", Value=1)]
      nickname_repeated = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"table_data_error", Value=2)]
      table_data_error = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"unknown", Value=3)]
      unknown = 3
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=12317)]
      value = 12317
    }
  
  }
  
  /// <summary>
  /// Carries only cur_medal, which is optional. A zero value is omitted, leaving an empty body.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_share")]
  public class sc_share
  {
    public sc_share() {}
    
    private int _cur_medal = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"cur_medal", DataFormat = DataFormat.TwosComplement)]
    public int cur_medal
    {
      get { return _cur_medal; }
      set { _cur_medal = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32805)]
      value = 32805
    }
  
  }
  
  /// <summary>
  /// Here result is an int rather than a bool. It is required along with vigour and time, so all
  /// three are written even at zero. questions and bufs are repeated lists that may be empty.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"sc_start_answer_response")]
  public class sc_start_answer_response
  {
    public sc_start_answer_response() {} 
    
    /// <summary>
    /// TwosComplement applies here too, so a negative result code takes ten bytes on the wire.
    /// </summary>
    private int _result;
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
  
    private int _vigour;
    [ProtoMember(3, IsRequired = true, Name=@"vigour", DataFormat = DataFormat.TwosComplement)]
    public int vigour
    {
      get { return _vigour; }
      set { _vigour = value; }
    }
    private int _time;
    [ProtoMember(4, IsRequired = true, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Repeated field 5 is filled in place when reading, like the questions list. With no setter,
    /// callers add buffs to this list rather than assigning a new one.
    /// </summary>
    private readonly List<buf_info> _bufs = new List<buf_info>();
    [ProtoMember(5, Name=@"bufs", DataFormat = DataFormat.Default)]
    public List<buf_info> bufs
    {
      get { return _bufs; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"messageID")]
    public enum messageID
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"value", Value=33538)]
      value = 33538
    }
  }
}
