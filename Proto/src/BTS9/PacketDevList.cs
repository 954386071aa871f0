/*
 * Builds and reads the device-list exchange of the 9-series protocol: PacketGetDevList asks for
 * the real or virtual devices and PacketGetDevListResp carries them, then PacketSelectZwj asks for
 * one device and PacketSelectZwjResp carries its tree. Each Encode writes the head, then the body
 * in the order its class comment gives, then the tail, which fills in the whole length and the
 * check byte. Each Decode reads the same order back and lets DecodeTail check the frame.
 */
using System.Collections.Generic;
using Common;

namespace BTS9
{
    /// <summary>
    /// Asks for the server's devices. Body: which (4 bytes; 0 real, 1 virtual devices).
    /// </summary>
    public class PacketGetDevList : Packet
    {
        public uint DeviceType { get; set; }

        public PacketGetDevList()
        {
            Cmd = PacketBase.Cmds.GetDevList;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, DeviceType, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            uint nDeviceType = 0;
            // DecodeHead returns the position just after the head's channel list, so the body
            // starts there whatever the number of channels.
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDeviceType, false);
            // The body is stored before DecodeTail checks the frame, so callers must test the
            // return value: on a bad length, check byte or end flag it is -1 even though
            // DeviceType already holds the bytes read.
            DeviceType = nDeviceType;
            int nLen = DecodeTail(data, nPos);
            // A head with no channels ends at 1+4+4+4+4+2 = 19, the 4-byte body brings nPos to 23,
            // and the 2-byte tail makes the result 25.
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// The server's devices. Body: which were asked for (4 bytes, as in PacketGetDevList), then the
    /// devices' count (2 bytes) and each (PackDev).
    /// </summary>
    public class PacketGetDevListResp : Packet
    {
        public uint DeviceType { get; set; }

        public List<PackDev> ListDev { get; set; } = new List<PackDev>();

        public PacketGetDevListResp()
        {
            Cmd = PacketBase.Cmds.GetDevListResp;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, DeviceType, false);
            // The count goes as 2 bytes, the same width Decode reads before looping over that many
            // PackDev entries.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListDev.Count, false);
            foreach (PackDev dev in ListDev)
            {
                dev.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            uint nDeviceType = 0;
            ushort sCount = 0;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDeviceType, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            DeviceType = nDeviceType;
            // A new list, so decoding into a reused packet does not keep the devices of an earlier
            // one.
            ListDev = new List<PackDev>();
            for (int i = 0; i < sCount; i++)
            {
                PackDev dev = new PackDev();
                // Each PackDev returns how many bytes it took, which moves nPos to the next
                // device; a body that ends anywhere but the head's length fails the tail check.
                nPos += dev.Decode(data, nPos);
                ListDev.Add(dev);
            }
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// Asks for one device's lower machines, units and channels. Body: real or virtual device
    /// (4 bytes, 0 or 1) and the device id (4 bytes).
    /// </summary>
    public class PacketSelectZwj : Packet
    {
        public int DeviceType { get; set; }

        public uint DevID { get; set; }

        public PacketSelectZwj()
        {
            Cmd = PacketBase.Cmds.SelectZwj;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // DeviceType is an int here but a uint in PacketGetDevList; both go as 4 bytes.
            EncodeDecodeBase.EncodeValue(data, DeviceType, false);
            EncodeDecodeBase.EncodeValue(data, DevID, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nDeviceType = 0;
            uint nDevID = 0;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDeviceType, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDevID, false);
            DeviceType = nDeviceType;
            DevID = nDevID;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// One device's tree. Body: the device's version (DevVer, 2 bytes), then the device with its
    /// lower machines, units and channels (PackDevInfo).
    /// </summary>
    public class PacketSelectZwjResp : Packet
    {
        public PackDevInfo DevInfo { get; set; } = new PackDevInfo();

        public PacketSelectZwjResp()
        {
            Cmd = PacketBase.Cmds.SelectZwjResp;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, DevVer, false);
            DevInfo.Encode(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            ushort sDevVer = 0;
            int nPos = DecodeHead(data);
            // DevVer is read before the tree, the order Encode wrote them in; it lives on the base
            // Packet, not in the head.
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sDevVer, false);
            DevVer = sDevVer;
            DevInfo = new PackDevInfo();
            nPos += DevInfo.Decode(data, nPos);
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
