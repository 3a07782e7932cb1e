/*
 * Describes a protobuf-net message with sixteen numbered fields: fifteen optional ints and one
 * repeated list of nested FavouriteSubclass pairs. Each int property reads and writes a private
 * backing field that starts at 0. The attributes on the properties, not on the fields, decide how
 * each value is encoded. On the wire, fields are identified only by their tag numbers 1 to 16. The
 * nested messageID enum keeps the message's numeric id separate from the body.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace NetMessage
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_summary_response")]
    public class sc_summary_response
    {
        /// <summary>
        /// The id is a compile-time constant on a nested type rather than a ProtoMember, so it is
        /// not part of the serialized bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"messageID")]
        public enum messageID
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"value", Value=33540)]
            value = 33540
        }

        /// <summary>
        /// Has its own tag space. Its tags 1 and 2 do not clash with the outer tags 1 and 2,
        /// because each entry is encoded as a separate length-delimited sub-message inside field
        /// 13.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FavouriteSubclass")]
        public class FavouriteSubclass
        {
            private int _main_class = default(int);
            /// <summary>
            /// As with every optional int here, 0 matches DefaultValue and is skipped when writing.
            /// A reader therefore cannot tell an explicit 0 from an absent field, and both come
            /// back as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"main_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int main_class
            {
                get { return _main_class; }
                set { _main_class = value; }
            }
            private int _subclass = default(int);
            /// <summary>
            /// TwosComplement stores the int as a plain varint. A small non-negative value such as
            /// 5 takes one byte, while any negative value takes ten bytes because it is
            /// sign-extended to 64 bits.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int subclass
            {
                get { return _subclass; }
                set { _subclass = value; }
            }

        }
        private int _main_class = default(int);
        private int _subcalss = default(int);
        private int _level = default(int);
        private int _exp = default(int);
        private int _score = default(int);
        private int _cur_medal = default(int);
        private int _total_level = default(int);
        private int _weekly_score = default(int);
        private int _total_exp = default(int);
        private int _result = default(int);
        private int _used_time = default(int);
        private int _correct_num = default(int);
        /// <summary>
        /// Created once and never reassigned, so favourate_subclasses never returns null, and
        /// deserialization fills this same instance.
        /// </summary>
        private readonly List<sc_summary_response.FavouriteSubclass> _favourate_subclasses = new List<sc_summary_response.FavouriteSubclass>();
        private int _unlock_exam_id = default(int);
        private int _get_base_exp = default(int);
        private int _multiple = default(int);
       

        /// <summary>
        /// The tag number, not the property name, identifies the field on the wire. Renumbering a
        /// tag breaks compatibility with peers that use the old number, while renaming the property
        /// does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"main_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int main_class
        {
            get { return _main_class; }
            set { _main_class = value; }
        }
    
        /// <summary>
        /// The Name string is the schema name and is kept exactly as spelled. Changing it affects
        /// generated schemas but not the binary encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subcalss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int subcalss
        {
            get { return _subcalss; }
            set { _subcalss = value; }
        }
    
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
    
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
    
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
    
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cur_medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cur_medal
        {
            get { return _cur_medal; }
            set { _cur_medal = value; }
        }
    
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"total_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_level
        {
            get { return _total_level; }
            set { _total_level = value; }
        }
    
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"weekly_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weekly_score
        {
            get { return _weekly_score; }
            set { _weekly_score = value; }
        }
    
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"total_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_exp
        {
            get { return _total_exp; }
            set { _total_exp = value; }
        }
    
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"used_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int used_time
        {
            get { return _used_time; }
            set { _used_time = value; }
        }
    
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"correct_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int correct_num
        {
            get { return _correct_num; }
            set { _correct_num = value; }
        }
    
        /// <summary>
        /// A repeated field with no DefaultValue. Each FavouriteSubclass is written as its own
        /// field-13 entry, and an empty list writes nothing. Reading appends through the getter, so
        /// deserializing into an instance that already holds entries keeps the old ones ahead of
        /// the new.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"favourate_subclasses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<sc_summary_response.FavouriteSubclass> favourate_subclasses
        {
            get { return _favourate_subclasses; }
        }
  
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"unlock_exam_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int unlock_exam_id
        {
            get { return _unlock_exam_id; }
            set { _unlock_exam_id = value; }
        }
    
      
        /// <summary>
        /// Tags resume at 14 after the list. Position in the class has no effect on the encoding,
        /// only the numbers do.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"get_base_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int get_base_exp
        {
            get { return _get_base_exp; }
            set { _get_base_exp = value; }
        }
    
        /// <summary>
        /// This is the highest tag. A new field needs an unused number such as 17, so that older
        /// readers skip it as unknown instead of misreading it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int multiple
        {
            get { return _multiple; }
            set { _multiple = value; }
        }
  
    }
    
}
