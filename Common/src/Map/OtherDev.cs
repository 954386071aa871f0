namespace Common
{
    /// <summary>
    /// External devices of a device (外接设备): temperature chambers, thermometers, water, pressure
    /// and level gauges, the converter; mapped to channels by TempBoxMapItem.
    /// </summary>
    public static class OtherDev
    {
        /// <summary>
        /// Kind of an external device, as the maps and device information carry it. The older
        /// protocol names some kinds "...Box", the Plus protocol without; each such pair is one
        /// kind.
        /// </summary>
        public enum type
        {
            /// <summary>
            /// A temperature chamber (温箱), the kind a map without a kind is taken as.
            /// </summary>
            none = 0,
            TempBox = none,
            TestCabinet = none,
            Temperature = none,
            /// <summary>
            /// A multi-channel thermocouple (多路热电偶).
            /// </summary>
            MutiThermometer = 1,
            Water = 2,
            WaterBox = Water,
            Pressure = 3,
            PressureBox = Pressure,
            HeightGauge = 4,
            HeightGuage = HeightGauge,
            /// <summary>
            /// Temperature control mode (温控模式).
            /// </summary>
            TempMode = 7,
            /// <summary>
            /// A level gauge (液位计).
            /// </summary>
            Liquid = 6,
            /// <summary>
            /// The external device converter: 5, the kind the Plus adapter map is sent with.
            /// </summary>
            Adapter = 5,
        }

        /// <summary>
        /// A control command for external devices (SendOtherDevCtrl), sent as its number.
        /// </summary>
        public enum ctrlType
        {
        }
    }
}
