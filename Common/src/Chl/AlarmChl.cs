namespace Common
{
    /// <summary>
    /// The alarm of a channel as the device keeps it (GetAlarm / SetAlarm): the channel and its
    /// alarm bits.
    /// </summary>
    public class AlarmChl
    {
        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public uint Alarm { get; set; }

        /// <summary>
        /// Clears the channel's alarms (sent back with SetAlarm).
        /// </summary>
        public void FreeAlarm()
        {
            Alarm = 0;
        }
    }
}
