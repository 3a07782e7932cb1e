/*
 * Defines a protobuf-net message whose only encoded content is field 1, a list of
 * sc_challenge_notice entries, plus a nested enum holding a fixed message id.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace NetMessage
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_notice_init")]
    public class sc_notice_init
    {
        /// <summary>
        /// Created once and never reassigned, so the notices getter never returns null.
        /// </summary>
        private readonly List<sc_challenge_notice> _notices = new List<sc_challenge_notice>();

        [global::ProtoBuf.ProtoContract(Name=@"messageID")]
        public enum messageID
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"value", Value=12297)]
            value = 12297
        }

    
        /// <summary>
        /// Without a setter, deserialization appends entries to this existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"notices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<sc_challenge_notice> notices
        {
            get { return _notices; }
        }
  
    }
    
}
