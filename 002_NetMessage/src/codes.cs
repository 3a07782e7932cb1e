/*
 * Protocol Buffers message contracts for protobuf-net, mostly classes whose names begin with cs_,
 * plus buf_info with no nested enum. Each class is a plain data holder: private fields with
 * initial values, exposed through properties that carry a field tag, a wire encoding and, for most
 * of them, a default. protobuf-net reads these attributes to turn an instance into bytes and back,
 * so tags and encodings, not member names or declaration order, decide the wire layout. Each class
 * that nests an enum called messageID gives it one constant, and every such constant in this file
 * is different.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace NetMessage
{
    /// <summary>
    /// A message of two optional signed integers. Both start at 0 and are declared with a default
    /// of 0, so a zero value is left off the wire and a reader that finds no field gets 0 again; an
    /// empty payload therefore decodes to buf_id 0 and duration 0.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"buf_info")]
    public class buf_info
    {
        public buf_info() {}
        
        private int _buf_id = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint, so small positive ids take one or two bytes, while
        /// any negative value costs ten bytes because it is sign-extended to 64 bits first.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"buf_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buf_id
        {
            get { return _buf_id; }
            set { _buf_id = value; }
        }
        /// <summary>
        /// Field tag 2 identifies this value on the wire; renaming the property is harmless, but
        /// changing the number breaks any peer that still reads the old tag.
        /// </summary>
        private int _duration = default(int);
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
    }
    
    /// <summary>
    /// Carries the login data: three byte-array credentials, a numeric account id, and four version
    /// or device strings, only one of which is required.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_login")]
    public class cs_login
    {
        public cs_login() {}
        
        /// <summary>
        /// The single constant is not a serialized member of the message: no property refers to it,
        /// so it never appears in the payload and lives only at the type level.
        /// </summary>
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=4097)]
            value = 4097
        }
        
        /// <summary>
        /// Left without an initializer, so a new instance holds null here. It is the one field in
        /// this class with no default, matching its required contract below.
        /// </summary>
        private string _client_version;
        /// <summary>
        /// The byte-array fields start as null, and their declared default is also null, so any
        /// credential that is never assigned is simply not written.
        /// </summary>
        private byte[] _login_key = default(byte[]);
        private uint _account_id = default(uint);
        private byte[] _IMEI = default(byte[]);
        private byte[] _account = default(byte[]);
        private byte[] _password = default(byte[]);
        /// <summary>
        /// These strings start as the empty string and are declared with an empty-string default,
        /// so an empty value is skipped when writing and comes back as empty, not null, when the
        /// field is absent.
        /// </summary>
        private string _server_version = "";
        private string _device_model = "";
        private string _device_name = "";
        /// <summary>
        /// Byte arrays use the length-delimited form: a three-byte key is written as the tag byte
        /// 0x0A, then the length 0x03, then the three raw bytes.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"login_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] login_key
        {
            get { return _login_key; }
            set { _login_key = value; }
        }
        /// <summary>
        /// Unsigned varint. For example, 300 is written as tag byte 0x10 followed by 0xAC 0x02, so
        /// three bytes in all, and 0 is written not at all because it equals the default.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint account_id
        {
            get { return _account_id; }
            set { _account_id = value; }
        }
        /// <summary>
        /// Same length-delimited encoding as login_key, under tag 3; the bytes are copied to the
        /// wire as they are, with no text encoding applied.
        /// </summary>
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"IMEI", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] IMEI
        {
            get { return _IMEI; }
            set { _IMEI = value; }
        }
        [ProtoMemberAttribute(4, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] account
        {
            get { return _account; }
            set { _account = value; }
        }
        [ProtoMemberAttribute(5, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Marked required and given no default, so protobuf-net writes this member even when it
        /// holds the empty string, unlike the other strings in this class.
        /// </summary>
        [ProtoMemberAttribute(6, IsRequired = true, Name=@"client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_version
        {
            get { return _client_version; }
            set { _client_version = value; }
        }
        /// <summary>
        /// Optional, with an empty-string default, so a sender that never sets it adds no bytes for
        /// it.
        /// </summary>
        [ProtoMemberAttribute(7, IsRequired = false, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string server_version
        {
            get { return _server_version; }
            set { _server_version = value; }
        }
        [ProtoMemberAttribute(8, IsRequired = false, Name=@"device_model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string device_model
        {
            get { return _device_model; }
            set { _device_model = value; }
        }
        [ProtoMemberAttribute(9, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string device_name
        {
            get { return _device_name; }
            set { _device_name = value; }
        }
    }
    
    /// <summary>
    /// Sends an account id, which is required, plus an optional character id, a byte-array code, a
    /// signed flag-like integer and a repeated list of Receipt entries.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_login_gate")]
    public class cs_login_gate
    {
        public cs_login_gate() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=8193)]
            value = 8193
        }
        
        private uint _account_id;
        private uint _character_id = default(uint);
        private byte[] _login_code = default(byte[]);
        private int _is_robot = default(int);
        /// <summary>
        /// Created once with the object and never replaced: readonly, and exposed only through a
        /// getter. Callers add entries to this list, and deserialization appends to it in the same
        /// way.
        /// </summary>
        private readonly List<Receipt> _receipts = new List<Receipt>();
        /// <summary>
        /// Required, so it is written even when it is 0; the receiver always finds tag 1 here,
        /// unlike the optional fields after it.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired = true, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint account_id
        {
            get { return _account_id; }
            set { _account_id = value; }
        }
        /// <summary>
        /// Optional unsigned varint, omitted when 0, so a receiver cannot tell an explicit 0 from a
        /// value that was never set.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint character_id
        {
            get { return _character_id; }
            set { _character_id = value; }
        }
        /// <summary>
        /// Byte-array form of the login code under tag 3. cs_connect_server_in_gaming carries a
        /// string login_code instead; both are length-delimited on the wire, so the tag layouts
        /// line up, but the two C# types differ.
        /// </summary>
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"login_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] login_code
        {
            get { return _login_code; }
            set { _login_code = value; }
        }
        /// <summary>
        /// Held as a signed integer rather than a bool; 0 is the default and is not sent, and any
        /// non-zero value is written as a varint.
        /// </summary>
        [ProtoMemberAttribute(4, IsRequired = false, Name=@"is_robot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_robot
        {
            get { return _is_robot; }
            set { _is_robot = value; }
        }
        /// <summary>
        /// A repeated field: each Receipt is written as its own length-delimited entry under tag 5,
        /// in list order. An empty list produces no bytes. The member has no IsRequired or
        /// DefaultValue because neither applies to a collection.
        /// </summary>
        [ProtoMemberAttribute(5, Name=@"receipts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Receipt> receipts
        {
            get { return _receipts; }
        }
    }
    
    /// <summary>
    /// Carries only a required unsigned id, so the encoded message is never empty: even an id of 0
    /// is written as the two bytes 0x08 0x00.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_heartbeat")]
    public class cs_heartbeat
    {
        public cs_heartbeat() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=8195)]
            value = 8195
        }
        
        private uint _unique_id;
        [ProtoMemberAttribute(1, IsRequired = true, Name=@"unique_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unique_id
        {
            get { return _unique_id; }
            set { _unique_id = value; }
        }
    }
    
    /// <summary>
    /// Three optional signed integers, each omitted when 0, so a request with every field at 0
    /// encodes to an empty payload.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_challenge_request")]
    public class cs_challenge_request
    {
        public cs_challenge_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12293)]
            value = 12293
        }
        
        private int _main_class = default(int);
        /// <summary>
        /// The field and its wire name are spelled subcalss here, while the other classes in this
        /// file use subclass. The wire match depends only on tag 2, but code that looks members up
        /// by name must use this spelling for this class.
        /// </summary>
        private int _subcalss = default(int);
        private int _battle_chac_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"main_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int main_class
        {
            get { return _main_class; }
            set { _main_class = value; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"subcalss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subcalss
        {
            get { return _subcalss; }
            set { _subcalss = value; }
        }
        /// <summary>
        /// Tag 3 holds battle_chac_id, a signed varint; like the other two it is dropped when 0.
        /// </summary>
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"battle_chac_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battle_chac_id
        {
            get { return _battle_chac_id; }
            set { _battle_chac_id = value; }
        }
    }
    
    /// <summary>
    /// Sends a list of question_info entries plus three optional integers; the answers list is tag
    /// 1 and is repeated, so the integers follow after it under tags 2 to 4.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_challenge_summary")]
    public class cs_challenge_summary
    {
        public cs_challenge_summary() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12295)]
            value = 12295
        }
        
        /// <summary>
        /// Fixed list instance owned by the message: fill it with Add rather than assigning a new
        /// list, since the property has no setter.
        /// </summary>
        private readonly List<question_info> _answers = new List<question_info>();
        private int _main_class = default(int);
        private int _subclass = default(int);
        private int _time = default(int);
        /// <summary>
        /// Each question_info is written as a separate length-delimited entry under tag 1; their
        /// order in the list is the order on the wire and the order after decoding.
        /// </summary>
        [ProtoMemberAttribute(1, Name=@"answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<question_info> answers
        {
            get { return _answers; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"main_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int main_class
        {
            get { return _main_class; }
            set { _main_class = value; }
        }
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"subclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subclass
        {
            get { return _subclass; }
            set { _subclass = value; }
        }
        /// <summary>
        /// Optional signed integer under tag 4, dropped when 0, so a time of 0 and an unset time
        /// look the same to the receiver.
        /// </summary>
        [ProtoMemberAttribute(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
    }
    
    /// <summary>
    /// Same answers, main_class and subclass layout, under the same tags, as cs_challenge_summary,
    /// without the time field; since protobuf matches by tag, bytes from either class decode into
    /// the other apart from time.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_challenge_challenger_summary")]
    public class cs_challenge_challenger_summary
    {
        public cs_challenge_challenger_summary() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12294)]
            value = 12294
        }
        
        private readonly List<question_info> _answers = new List<question_info>();
        private int _main_class = default(int);
        private int _subclass = default(int);
        [ProtoMemberAttribute(1, Name=@"answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<question_info> answers
        {
            get { return _answers; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"main_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int main_class
        {
            get { return _main_class; }
            set { _main_class = value; }
        }
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"subclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subclass
        {
            get { return _subclass; }
            set { _subclass = value; }
        }
    }
    
    /// <summary>
    /// Declares no serialized members, so an instance always encodes to a zero-length payload; the
    /// content of this message is only its type.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_character_info_request")]
    public class cs_character_info_request
    {
        public cs_character_info_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12292)]
            value = 12292
        }
        
    }
    
    /// <summary>
    /// A single optional signed exam id; an exam_id of 0 yields an empty payload.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_exam_request")]
    public class cs_exam_request
    {
        public cs_exam_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12304)]
            value = 12304
        }
        
        private int _exam_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"exam_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int exam_id
        {
            get { return _exam_id; }
            set { _exam_id = value; }
        }
    }
    
    /// <summary>
    /// Answers come first under tag 1, followed by an optional exam id under tag 2, which is
    /// omitted when 0.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_exam_summary")]
    public class cs_exam_summary
    {
        public cs_exam_summary() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12305)]
            value = 12305
        }
        
        private readonly List<question_info> _answers = new List<question_info>();
        private int _exam_id = default(int);
        [ProtoMemberAttribute(1, Name=@"answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<question_info> answers
        {
            get { return _answers; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"exam_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int exam_id
        {
            get { return _exam_id; }
            set { _exam_id = value; }
        }
    }
    
    /// <summary>
    /// Sends an item id, an optional nested Receipt and a bool, each optional with a default.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_buy_item_request")]
    public class cs_buy_item_request
    {
        public cs_buy_item_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12306)]
            value = 12306
        }
        
        private int _item_id = default(int);
        /// <summary>
        /// A nested message reference that starts as null; with a null default, no tag 2 is written
        /// unless a Receipt is assigned.
        /// </summary>
        private Receipt _receipt = default(Receipt);
        private bool _is_verify = default(bool);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(Receipt))]
        public Receipt receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }
        /// <summary>
        /// A bool is written as a one-byte varint under tag 3 only when true, since false is the
        /// default and is skipped.
        /// </summary>
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"is_verify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool is_verify
        {
            get { return _is_verify; }
            set { _is_verify = value; }
        }
    }
    
    /// <summary>
    /// A single optional signed id under tag 1, dropped when 0.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_medal_exchange_request")]
    public class cs_medal_exchange_request
    {
        public cs_medal_exchange_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12307)]
            value = 12307
        }
        
        private int _id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
    
    /// <summary>
    /// Area, sex and icon id are all optional signed integers, each skipped at 0; unlike
    /// cs_set_basic_info_request, this message has no nickname.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_reset_basic_info_request")]
    public class cs_reset_basic_info_request
    {
        public cs_reset_basic_info_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12308)]
            value = 12308
        }
        
        private int _area = default(int);
        private int _sex = default(int);
        private int _icon_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"area", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int area
        {
            get { return _area; }
            set { _area = value; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon_id
        {
            get { return _icon_id; }
            set { _icon_id = value; }
        }
    }
    
    /// <summary>
    /// Same area, sex and icon_id members as cs_reset_basic_info_request plus a nickname, but
    /// icon_id moves to tag 4 because nickname takes tag 3, so bytes from one class do not decode
    /// into the other.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_set_basic_info_request")]
    public class cs_set_basic_info_request
    {
        public cs_set_basic_info_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12303)]
            value = 12303
        }
        
        private int _area = default(int);
        private int _sex = default(int);
        /// <summary>
        /// Starts as the empty string rather than null, and empty is also the declared default, so
        /// an unset nickname sends nothing and reads back as empty.
        /// </summary>
        private string _nickname = "";
        private int _icon_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"area", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int area
        {
            get { return _area; }
            set { _area = value; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        [ProtoMemberAttribute(4, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon_id
        {
            get { return _icon_id; }
            set { _icon_id = value; }
        }
    }
    
    /// <summary>
    /// Two optional strings, both empty by default; if both are left empty the payload is zero
    /// bytes.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_alter_password_request")]
    public class cs_alter_password_request
    {
        public cs_alter_password_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12544)]
            value = 12544
        }
        
        /// <summary>
        /// Strings are written as UTF-8 bytes with a length prefix, so a non-ASCII value is longer
        /// on the wire than its character count.
        /// </summary>
        private string _old_password = "";
        private string _new_password = "";
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"old_password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string old_password
        {
            get { return _old_password; }
            set { _old_password = value; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"new_password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string new_password
        {
            get { return _new_password; }
            set { _new_password = value; }
        }
    }
    
    /// <summary>
    /// A single optional signed share type, omitted when 0.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_share")]
    public class cs_share
    {
        public cs_share() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12309)]
            value = 12309
        }
        
        private int _share_type = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"share_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int share_type
        {
            get { return _share_type; }
            set { _share_type = value; }
        }
    }
    
    /// <summary>
    /// A single optional signed notice id under tag 1.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_challenge_replay_request")]
    public class cs_challenge_replay_request
    {
        public cs_challenge_replay_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12301)]
            value = 12301
        }
        
        private int _notice_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"notice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }
    }
    
    /// <summary>
    /// Unlike the other summary messages, notice_id takes tag 1 here, answers moves to tag 2, and
    /// main_class and subclass take tags 3 and 4.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_challenge_respondent_summary")]
    public class cs_challenge_respondent_summary
    {
        public cs_challenge_respondent_summary() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12300)]
            value = 12300
        }
        
        private int _notice_id = default(int);
        private readonly List<question_info> _answers = new List<question_info>();
        private int _main_class = default(int);
        private int _subclass = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"notice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }
        /// <summary>
        /// Repeated question_info entries under tag 2; as in the other summaries, the list is owned
        /// by the instance and filled by adding to it.
        /// </summary>
        [ProtoMemberAttribute(2, Name=@"answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<question_info> answers
        {
            get { return _answers; }
        }
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"main_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int main_class
        {
            get { return _main_class; }
            set { _main_class = value; }
        }
        [ProtoMemberAttribute(4, IsRequired = false, Name=@"subclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subclass
        {
            get { return _subclass; }
            set { _subclass = value; }
        }
    }
    
    /// <summary>
    /// Same single-field layout as cs_accept_challenge_request and cs_challenge_reward_request: one
    /// optional signed notice id under tag 1, so the three payloads differ only by which class
    /// decodes them.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_abandon_challenge_request")]
    public class cs_abandon_challenge_request
    {
        public cs_abandon_challenge_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12299)]
            value = 12299
        }
        
        private int _notice_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"notice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }
    }
    
    /// <summary>
    /// Optional notice id under tag 1; a value of 0 is not written.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_accept_challenge_request")]
    public class cs_accept_challenge_request
    {
        public cs_accept_challenge_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12298)]
            value = 12298
        }
        
        private int _notice_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"notice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }
    }
    
    /// <summary>
    /// Optional notice id under tag 1, dropped when 0.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_challenge_reward_request")]
    public class cs_challenge_reward_request
    {
        public cs_challenge_reward_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12302)]
            value = 12302
        }
        
        private int _notice_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"notice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }
    }
    
    /// <summary>
    /// Carries a signed character id and a string login code, both optional with defaults.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_connect_server_in_gaming")]
    public class cs_connect_server_in_gaming
    {
        public cs_connect_server_in_gaming() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=8199)]
            value = 8199
        }
        
        /// <summary>
        /// Signed here, while cs_login_gate stores character_id as uint. Both use varints, so
        /// values from 0 up to the signed maximum encode the same way on either side.
        /// </summary>
        private int _character_id = default(int);
        private string _login_code = "";
        /// <summary>
        /// Omitted when 0, like the other optional integers in this file.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int character_id
        {
            get { return _character_id; }
            set { _character_id = value; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"login_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string login_code
        {
            get { return _login_code; }
            set { _login_code = value; }
        }
    }
    
    /// <summary>
    /// A single optional signed player id under tag 1.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_refresh_rank_player_detail_request")]
    public class cs_refresh_rank_player_detail_request
    {
        public cs_refresh_rank_player_detail_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=14851)]
            value = 14851
        }
        
        private int _player_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
    }
    
    /// <summary>
    /// Two optional signed integers, char_id under tag 1 and rank_id under tag 2, each omitted at
    /// 0.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_rank_refresh")]
    public class cs_rank_refresh
    {
        public cs_rank_refresh() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=14850)]
            value = 14850
        }
        
        private int _char_id = default(int);
        private int _rank_id = default(int);
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"rank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank_id
        {
            get { return _rank_id; }
            set { _rank_id = value; }
        }
    }
    
    /// <summary>
    /// Sends an answer mode plus two optional class numbers.
    /// </summary>
    [SerializableAttribute()]
    [ProtoContractAttribute(Name=@"cs_start_answer_request")]
    public class cs_start_answer_request
    {
        public cs_start_answer_request() {}
        
        [ProtoContractAttribute(Name=@"messageID")]
        public enum messageID
        {
            
            [ProtoEnum(Name=@"value", Value=12289)]
            value = 12289
        }
        
        /// <summary>
        /// Wire values 1 and 2; protobuf-net writes the numeric value, so the member names and
        /// spellings here can change freely, but the numbers cannot without breaking peers.
        /// </summary>
        [ProtoContractAttribute(Name=@"answer_type")]
        public enum answer_type
        {
            
            [ProtoEnum(Name=@"test", Value=1)]
            test = 1,
            
            [ProtoEnum(Name=@"examimation", Value=2)]
            examimation = 2
        }
        
        /// <summary>
        /// Starts at test instead of the enum's zero value, which this enum does not define; a new
        /// request is therefore already in test mode.
        /// </summary>
        private cs_start_answer_request.answer_type _type = cs_start_answer_request.answer_type.test;
        private int _main_class = default(int);
        private int _subclass = default(int);
        /// <summary>
        /// The default is test, so test is never written and an absent field decodes as test;
        /// choosing examimation writes tag byte 0x08 followed by 0x02.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(cs_start_answer_request.answer_type.test)]
        public cs_start_answer_request.answer_type type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Optional signed integer under tag 2, left off the wire when 0, as is subclass under tag
        /// 3.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired = false, Name=@"main_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int main_class
        {
            get { return _main_class; }
            set { _main_class = value; }
        }
        [ProtoMemberAttribute(3, IsRequired = false, Name=@"subclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subclass
        {
            get { return _subclass; }
            set { _subclass = value; }
        }
    }
    
}
