using Network;

namespace BtsServer.Bts9
{
    /// <summary>
    /// The 9-series frame of the 9.x mode (BTS9.Packet, its length from
    /// BTS9.Packet.GetPacketLenFromData): the shortest packet is start flag, length, command, NUID,
    /// result, channel count and tail; the longest taken holds a 60,000-byte step piece and the
    /// channels besides.
    /// </summary>
    public static class Framing9
    {
        public static readonly Framing Bts9 = new Framing
        {
            HeadLen = 5,
            Length = data => BTS9.Packet.GetPacketLenFromData(data),
            MinLen = 19 + PacketDefine.LEN_TAIL,
            MaxLen = 1024 * 1024,
            Kind = "9.x ",
        };
    }
}
