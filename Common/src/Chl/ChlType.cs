using System.Collections.Generic;

namespace Common
{
    public static class ChlType
    {
        /// <summary>
        /// Kind of a channel, as the BTS database stores it in chl_type (1 is the main channel's own
        /// row); the kinds of Plus devices lie 100 above the stored value.
        /// </summary>
        public enum type
        {
            /// <summary>
            /// An ordinary channel in a device's channel view (GetChlView): neither calibration box
            /// nor tool.
            /// </summary>
            ChlType_NowChl = 0,
            /// <summary>
            /// The channel board (下位机) itself: the main channel's own row.
            /// </summary>
            CHLTYPE_XWJ = 1,
            /// <summary>
            /// An EMS board; upgraded like the channel board.
            /// </summary>
            CHLTYPE_EMS = 2,
            /// <summary>
            /// A calibration box in the channel view; it is online only when the view says so.
            /// </summary>
            ChlType_CailBox = 3,
            /// <summary>
            /// A calibration tool in the channel view; the device then has one.
            /// </summary>
            ChlType_CailTool = 4,
            /// <summary>
            /// The voltage/temperature aux channel of the 83 protocol (aux ranges, GetAuxChlInfo).
            /// </summary>
            AuxChlTypeVt = 5,
            /// <summary>
            /// The channels the 9 series makes for its virtual power devices; the lists of real
            /// channels leave them out.
            /// </summary>
            virDev = 9,
            /// <summary>
            /// Aux kinds of Plus devices: AUX plus the data type the device reports (TDataType), so
            /// data type 1 (aux voltage) is AuxVolt.
            /// </summary>
            AUX = 100,
            AuxVolt = 101,
            AuxTemp = 103,
            /// <summary>
            /// The last kind of the fixed aux set; a device reporting a kind above it (a plug-in
            /// divider board, 插板分压) gets the aux channel added at run time.
            /// </summary>
            AUX_DBC = 110,
        }

        /// <summary>
        /// The kind of the 9 series' virtual-device channels (type.virDev).
        /// </summary>
        public const type virDev = type.virDev;

        /// <summary>
        /// The aux kinds that carry a voltage (Plus aux voltage, the 83 protocol's voltage/temperature aux).
        /// </summary>
        public static readonly HashSet<type> VoltAuxType = new HashSet<type> { type.AuxVolt, type.AuxChlTypeVt };

        /// <summary>
        /// The aux kinds that carry a temperature (Plus aux temperature, the 83 protocol's voltage/temperature aux).
        /// </summary>
        public static readonly HashSet<type> TempAuxType = new HashSet<type> { type.AuxTemp, type.AuxChlTypeVt };
    }
}
