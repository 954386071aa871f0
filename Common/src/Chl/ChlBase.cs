namespace Common
{
    /// <summary>
    /// What devices, channels and auxiliary channels share: the device (type and id, together the
    /// dev_uid of the BTS database), the unit and channel within it, and the channel's kind.
    /// </summary>
    public class ChlBase
    {
        public DevType.type DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public ChlType.type ChlType { get; set; }

        /// <summary>
        /// dev_uid of the device; setting it sets DevType and DevID.
        /// </summary>
        public uint DevUid
        {
            get { return ValueValidate.MakeDevUid(DevType, DevID); }
            set
            {
                DevType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                DevID = ValueValidate.GetDevIDFromDevUid(value);
            }
        }

        /// <summary>
        /// Whether the board (下位机) the channel sits on answers; set from the device reports.
        /// </summary>
        public bool IsXwjOnline { get; set; }

        /// <summary>
        /// "device-unit-channel", the form the readers of MySql name a channel in.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}", DevID, UnitID, ChlID);
        }

        /// <summary>
        /// The channel's name in log texts: "device-unit-channel", headed by the device type
        /// ("BTS8600-1-0-5") when bWithDevType.
        /// </summary>
        public string ToString(bool bWithDevType)
        {
            return bWithDevType ? string.Format("{0}-{1}", DevType, ToString()) : ToString();
        }

        /// <summary>
        /// "dev_uid-unit-channel" ("400001-0-5"): the key a channel has across devices of all
        /// types, the form the export keys its per-channel tables by.
        /// </summary>
        public string devUidUnitChl_ID_ToString()
        {
            return string.Format("{0}-{1}-{2}", DevUid, UnitID, ChlID);
        }
    }
}
