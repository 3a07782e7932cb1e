/*
 * Defines a protobuf-net message carrying a single int under field 1, plus a nested enum holding a
 * fixed message id that is not encoded.
 */
using ProtoBuf;

namespace NetMessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_unlock_exam")]
    public class sc_unlock_exam
    {
        [global::ProtoBuf.ProtoContract(Name=@"messageID")]
        public enum messageID
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"value", Value=32800)]
            value = 32800
        }

        private int _exam_id;
        /// <summary>
        /// IsRequired = true makes the field be written even when exam_id is 0, unlike optional
        /// fields that skip default values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exam_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exam_id
        {
            get { return _exam_id; }
            set { _exam_id = value; }
        }

    }
    
}
