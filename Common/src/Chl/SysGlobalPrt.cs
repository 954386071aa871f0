using System.Collections.Generic;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// The global protection values of a device (全局保护), as text in base units (℃, V, kPa, s);
    /// a blank text is a value not set.
    /// </summary>
    public class SysGlobalPrt
    {
        /// <summary>
        /// Whether the values may also be sent to a BTS server on another machine.
        /// </summary>
        public bool RemoteServer { get; set; }

        public string FireTempH { get; set; } = string.Empty;
        public string FireTempL { get; set; } = string.Empty;
        public string FixErrVoltH { get; set; } = string.Empty;
        public string FixErrVoltL { get; set; } = string.Empty;
        public string FixErrAuxVoltH { get; set; } = string.Empty;
        public string FixErrAuxVoltL { get; set; } = string.Empty;

        /// <summary>
        /// Releasing the air pressure: pressures P1, P2 and times T1, T2.
        /// </summary>
        public string ReleaseP1 { get; set; } = string.Empty;
        public string ReleaseP2 { get; set; } = string.Empty;
        public string ReleaseT1 { get; set; } = string.Empty;
        public string ReleaseT2 { get; set; } = string.Empty;

        /// <summary>
        /// The idle pressure check: the pressure and the lower voltage.
        /// </summary>
        public string PressCheckCnd { get; set; } = string.Empty;
        public string PressCheckVoltL { get; set; } = string.Empty;

        /// <summary>
        /// Fan on and off times.
        /// </summary>
        public string FanOpenTime { get; set; } = string.Empty;
        public string FanCloseTime { get; set; } = string.Empty;

        public string FanOffTime
        {
            get { return FanCloseTime; }
        }

        /// <summary>
        /// The time-out of the communication with the boards.
        /// </summary>
        public string CommunicateErrTime { get; set; } = string.Empty;

        /// <summary>
        /// Protect when a fan fails at a step change; record at zero time.
        /// </summary>
        public byte PrtWhenPanErr { get; set; }

        public byte ZeroRecord { get; set; }

        /// <summary>
        /// Step time does not count while no board data came at a step change (BTS84 and later).
        /// </summary>
        public bool IsRevDataAddTime { get; set; }

        /// <summary>
        /// The values as the 82 protocol's global protection buffer carries them, little-endian:
        /// each of the twelve value texts (fire temperatures, board voltages, aux voltages,
        /// release pressures and times, idle check) as a set flag (1 byte) and the value (float),
        /// then ZeroRecord and PrtWhenPanErr (1 byte each), and for BTS84 and later devices
        /// IsRevDataAddTime (1 byte).
        /// </summary>
        public void Encode(List<byte> data, Device dev)
        {
            foreach (string str in new[] { FireTempH, FireTempL, FixErrVoltH, FixErrVoltL, FixErrAuxVoltH, FixErrAuxVoltL,
                ReleaseP1, ReleaseP2, ReleaseT1, ReleaseT2, PressCheckCnd, PressCheckVoltL })
            {
                float fValue;
                bool bSet = float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue);
                EncodeDecodeBase.EncodeValue(data, (byte)(bSet ? 1 : 0));
                EncodeDecodeBase.EncodeValue(data, bSet ? fValue : 0f, false);
            }
            EncodeDecodeBase.EncodeValue(data, ZeroRecord);
            EncodeDecodeBase.EncodeValue(data, PrtWhenPanErr);
            if (dev.DevType >= DevType.type.BTS84)
            {
                EncodeDecodeBase.EncodeValue(data, (byte)(IsRevDataAddTime ? 1 : 0));
            }
        }
    }
}
