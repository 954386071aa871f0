/*
 * Round-trips BTSPLUS messages through bytes and checks that their fields survive parsing and
 * writing. Bytes serializes a message and also checks its reported SerializedSize against what was
 * actually written. Encode builds raw input with Google.Protobuf's CodedOutputStream, so the
 * parsers meet bytes they did not produce themselves. Each test compares the parsed values, then
 * re-serializes and asserts the bytes match exactly.
 */
using System.IO;
using System.Linq;
using BTSPLUS;
using Xunit;
using GP = Google.Protobuf;
using pb = Google.ProtocolBuffers;

namespace DravoTor.Tests
{
    /// <summary>The BTSPLUS messages on the Google.ProtocolBuffers stand-in: write, parse, unknown fields.</summary>
    public class ProtobufTests
    {
        private static byte[] Bytes(BTSPLUS.ProtoInterface message)
        {
            MemoryStream stream = new MemoryStream();
            message.WriteTo(stream);
            // Every serialization in these tests passes through here, so a wrong size calculation
            // fails whichever test wrote the message.
            Assert.Equal(message.SerializedSize, (int)stream.Length);
            return stream.ToArray();
        }

        /// <summary>Writes fields with Google.Protobuf's own writer, to feed the parsers input they did not write.</summary>
        private static byte[] Encode(System.Action<GP.CodedOutputStream> write)
        {
            MemoryStream stream = new MemoryStream();
            GP.CodedOutputStream output = new GP.CodedOutputStream(stream);
            write(output);
            // CodedOutputStream buffers its writes; without Flush, ToArray would return fewer
            // bytes than were written.
            output.Flush();
            return stream.ToArray();
        }

        [Fact]
        public void StepCondition_WithNestedRepeatedAndEnumFields_ParsesBackEqual()
        {
            // 300 needs a two-byte varint, so GroupAction also covers multi-byte encoding.
            // Environment is set from an empty builder, so only its presence has to survive the
            // round trip.
            TProtoStepCondition sent = TProtoStepCondition.CreateBuilder()
                .SetCmpType(3).SetExpCode("V>4.2").SetExpCodeBuf(pb.ByteString.CopyFrom(new byte[] { 0, 255 }))
                .SetOperatorCondition(TCndOperator.coNone).SetCmpDataF(-1.25).SetWaterFlow(2.5f)
                .AddGroupAction(1).AddGroupAction(300).SetEnvironment(TProtoEnvironment.CreateBuilder())
                .SetRandomMax(9f).Build();

            byte[] bytes = Bytes(sent);
            TProtoStepCondition got = TProtoStepCondition.ParseFrom(bytes);

            Assert.Equal(3u, got.CmpType);
            Assert.Equal("V>4.2", got.ExpCode);
            Assert.Equal(new byte[] { 0, 255 }, got.ExpCodeBuf.ToByteArray());
            Assert.True(got.HasOperatorCondition);
            Assert.Equal(-1.25, got.CmpDataF);
            Assert.Equal(2.5f, got.WaterFlow);
            Assert.Equal(new uint[] { 1, 300 }, got.GroupActionList);
            Assert.True(got.HasEnvironment);
            Assert.Equal(9f, got.RandomMax);
            // JumpStepNo was never set and must stay absent after parsing.
            Assert.False(got.HasJumpStepNo);
            // Re-serializing the parsed message must give identical bytes, which checks field
            // order and size as well as values.
            Assert.Equal(bytes, Bytes(got));
        }

        [Fact]
        public void UnknownFieldsAndEnumNumbers_AreKeptThroughParseAndWrite()
        {
            // VoltH = 1.5, then an enum number TCndOperator lacks, then a field no BTSPLUS message has.
            byte[] input = Encode(o =>
            {
                o.WriteTag(2, GP.WireFormat.WireType.LengthDelimited);
                // 5 is one tag byte for field 1 as fixed32 plus the four bytes of the float.
                o.WriteLength(5);
                o.WriteTag(1, GP.WireFormat.WireType.Fixed32);
                o.WriteFloat(1.5f);
                o.WriteTag(1, GP.WireFormat.WireType.Varint);
                o.WriteEnum(5);
                o.WriteTag(99, GP.WireFormat.WireType.LengthDelimited);
                o.WriteString("kept");
            });

            TProtoGlobalVoltUpLow got = TProtoGlobalVoltUpLow.ParseFrom(input);

            Assert.Equal(1.5f, got.VoltH.Value);
            // The enum number 5 does not set the field, yet the byte comparison below shows that
            // it and field 99 are written back unchanged and in their original order.
            Assert.False(got.HasOperatorConditionH);
            Assert.Equal(input, Bytes(got));
            // Copying the message through a builder must carry the unknown fields along as well.
            Assert.Equal(input, Bytes(got.ToBuilder().Build()));
        }

        [Fact]
        public void MTWStatus_RoundTripsFieldsOfAllThreeParts_AndReadsPackedLists()
        {
            TProtoMTWStatus sent = TProtoMTWStatus.CreateBuilder()
                .SetFixLevel(2).AddSetPress(0.5f).AddSetPress(1f).AddHeart(7)
                .SetAccessDoor(google.protobuf.UInt32Value.CreateBuilder().SetValue(1))
                .SetCOSmokeAlarm(google.protobuf.UInt32Value.CreateBuilder().SetValue(0))
                .AddInspectionTemp(36.5f).Build();

            byte[] bytes = Bytes(sent);
            TProtoMTWStatus got = TProtoMTWStatus.ParseFrom(bytes);

            Assert.Equal(2u, got.FixLevel);
            Assert.Equal(new[] { 0.5f, 1f }, got.SetPressList);
            Assert.Equal(new uint[] { 7 }, got.HeartList);
            Assert.Equal(1u, got.AccessDoor.Value);
            // COSmokeAlarm was set to 0 and still counts as present, while SmokeAlarm was never
            // set and does not.
            Assert.True(got.HasCOSmokeAlarm);
            Assert.False(got.HasSmokeAlarm);
            Assert.Equal(new[] { 36.5f }, got.InspectionTempList);
            Assert.Equal(bytes, Bytes(got));

            // Proto3 peers send repeated scalars packed: Heart (13) and InspectionTemp (60) as one block each.
            byte[] packed = Encode(o =>
            {
                o.WriteTag(13, GP.WireFormat.WireType.LengthDelimited);
                // 3 bytes, because 7 takes one varint byte and 300 takes two.
                o.WriteLength(3);
                o.WriteUInt32(7);
                o.WriteUInt32(300);
                o.WriteTag(60, GP.WireFormat.WireType.LengthDelimited);
                // 8 bytes, for two floats of four bytes each.
                o.WriteLength(8);
                o.WriteFloat(1f);
                o.WriteFloat(2f);
            });
            TProtoMTWStatus fromPacked = TProtoMTWStatus.ParseFrom(packed);
            Assert.Equal(new uint[] { 7, 300 }, fromPacked.HeartList.ToArray());
            Assert.Equal(new[] { 1f, 2f }, fromPacked.InspectionTempList.ToArray());
        }
    }
}
