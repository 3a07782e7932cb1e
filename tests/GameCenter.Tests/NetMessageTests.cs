/*
 * Checks that the precompiled ProtobufMessageDefine and a protobuf-net model built at runtime from
 * the contracts' attributes encode several NetMessage contracts to identical bytes. It also checks
 * that decoding those bytes and encoding again gives them back. Precompiled and Attributed each
 * write one message into a fresh MemoryStream, Decode reads bytes into a new T, and
 * MatchesAndReadsBack chains all three. The single test fills messages with nested and repeated
 * messages, byte fields, enums, large unsigned, negative, zero and non-ASCII values, so that many
 * wire cases meet both models.
 */
using System.IO;
using System.Text;
using NetMessage;
using ProtoBuf.Meta;
using Xunit;

namespace GameCenter.Tests
{
    // The precompiled ProtobufMessageDefine must put the same bytes on the wire as protobuf-net's
    // own reading of the contracts' attributes, and read its bytes back into the same values.
    public class NetMessageTests
    {
        static byte[] Precompiled(object message)
        {
            // ToArray copies the whole written buffer whatever the stream's position, so no rewind
            // is needed before returning.
            MemoryStream stream = new MemoryStream();
            new ProtobufMessageDefine().Serialize(stream, message);
            return stream.ToArray();
        }

        static byte[] Attributed(object message)
        {
            MemoryStream stream = new MemoryStream();
            // RuntimeTypeModel.Create builds a new model on each call, so every encoding comes
            // from the attributes alone, with nothing configured on a shared model.
            RuntimeTypeModel.Create().Serialize(stream, message);
            return stream.ToArray();
        }

        static T Decode<T>(byte[] bytes)
        {
            // The null value argument asks the serializer to build a new instance of typeof(T),
            // and the cast then types the result.
            return (T)new ProtobufMessageDefine().Deserialize(new MemoryStream(bytes), null, typeof(T));
        }

        // The same bytes as the attribute model, and read back into a message that writes them again.
        static void MatchesAndReadsBack<T>(T message)
        {
            byte[] bytes = Precompiled(message);
            // The attribute model's bytes go in the expected position, so a mismatch reports them
            // as the reference.
            Assert.Equal(Attributed(message), bytes);
            // Comparing a re-encoding checks every field of the round trip at once: a field lost
            // or altered on reading changes the bytes.
            Assert.Equal(bytes, Precompiled(Decode<T>(bytes)));
        }

        /// <summary>
        /// Two selections and one answer make the repeated string fields non-empty, and the id
        /// varies the text fields so the two questions of a notice encode differently.
        /// </summary>
        static question_info Question(int id, string answer)
        {
            question_info q = new question_info();
            q.question_id = id;
            q.main_class = 3;
            q.question_type = 2;
            q.question = "q" + id;
            q.selections.Add("a");
            q.selections.Add("b");
            q.answers.Add(answer);
            q.pic_file = "p" + id;
            q.result = true;
            q.accuracy = 8000;
            return q;
        }

        [Fact]
        public void MessagesMatchAttributeModelAndReadBack()
        {
            sc_character_info info = new sc_character_info();
            info.res = true;
            // 3000000000 is above int.MaxValue, so this exercises the top bit of an unsigned
            // 32-bit field.
            info.account_id = 3000000000u;
            info.charac_id = 77;
            info.character_name = "玩家一";
            info.total_lv = 12;
            info.title_level = 2;
            info.icon_id = 5;
            info.coins = 1500;
            info.RMB = 30;
            info.vigour = 8;
            // A negative int32 is written as a ten-byte varint but a zigzag sint32 is not, so the
            // two models must agree on the field's data format.
            info.credit = -1;
            info.next_req_vigour_time = 600;
            info.random_seed = 99;
            info.verifyed_receipt.Add(4);
            info.verifyed_receipt.Add(9);
            info.victory_num = 10;
            info.lose_num = 4;
            info.sex = 1;
            info.area = 110;
            info.weekly_score = 2400;
            // Each repeated nested list gets one element, which is enough to put a
            // length-delimited sub-message on the wire.
            sc_character_info.FavouriteSubclass favourite = new sc_character_info.FavouriteSubclass();
            favourite.main_class = 3;
            favourite.subclass = 31;
            info.favourate_subclasses.Add(favourite);
            sc_character_info.MainClassInfo main_class = new sc_character_info.MainClassInfo();
            main_class.main_class = 3;
            main_class.level = 4;
            main_class.exp = 250;
            info.main_classes.Add(main_class);
            sc_character_info.exam_info exam = new sc_character_info.exam_info();
            exam.exam_id = 2;
            exam.exam_count = 1;
            info.exams.Add(exam);
            buf_info buf = new buf_info();
            buf.buf_id = 6;
            buf.duration = 30;
            info.bufs.Add(buf);
            info.vigour_limit = 10;
            info.medal_exchanged_ids.Add(1);
            Receipt receipt = new Receipt();
            receipt.unique_id = 41;
            // Only this one sub-message of Receipt is set, so both models must leave the others
            // out in the same way.
            receipt.MMarket_receipt = new Receipt.MMarket();
            receipt.MMarket_receipt.pay_code = "30000801";
            receipt.MMarket_receipt.order_id = "order-1";
            info.receipts.Add(receipt);

            cs_login login = new cs_login();
            login.client_version = "1.0.3";
            login.account = Encoding.UTF8.GetBytes("player");
            login.password = Encoding.UTF8.GetBytes("secret");
            login.IMEI = Encoding.UTF8.GetBytes("device-1");
            login.device_model = "phone";
            // With a zero value, the two models must also agree on whether a default is written.
            login.account_id = 0;
            sc_login reply = new sc_login();
            reply.gate_ip = Encoding.UTF8.GetBytes("127.0.0.1");
            reply.error_info = sc_login.error_no.has_not_nickname;
            sc_buy_item_response bought = new sc_buy_item_response();
            bought.id = 3;
            bought.error = sc_buy_item_response.error_code.gold_not_engouth_error;
            sc_challenge_notice notice = new sc_challenge_notice();
            notice.notice = new notice_info();
            notice.notice.title = "challenge";
            // The value needs more than 32 bits, which exercises a 64-bit varint.
            notice.notice.time = 1400000000000UL;
            notice.own_questions.Add(Question(1, "a"));
            notice.another_questions.Add(Question(2, "b"));
            notice.another_nickname = "rival";

            MatchesAndReadsBack(info);
            MatchesAndReadsBack(login);
            MatchesAndReadsBack(reply);
            MatchesAndReadsBack(bought);
            MatchesAndReadsBack(notice);
            // Equal bytes alone would not show decoded values; these asserts read the UTF-8 name
            // and an enum back directly.
            Assert.Equal("玩家一", Decode<sc_character_info>(Precompiled(info)).character_name);
            Assert.Equal(sc_login.error_no.has_not_nickname, Decode<sc_login>(Precompiled(reply)).error_info);
        }
    }
}
