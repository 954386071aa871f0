using System;
using System.Collections.Generic;
using System.Linq;
using Common.Nda.Curve;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The DBC definitions of the test's step program; they say which DBC file each recorded
        /// signal comes from.
        /// </summary>
        public List<DBC> ListDbc { get; set; } = new List<DBC>();

        /// <summary>
        /// The SMBus definition of the test's step program.
        /// </summary>
        public SMBUS Smbus { get; set; } = new SMBUS();

        public Grouping CusVarGroup { get; set; } = new Grouping();

        /// <summary>
        /// Every DBC/SMBus value the file's records carry, in the order of the file's header: the
        /// axis it is drawn on, its path (definition file, signal) and the signal.
        /// </summary>
        public List<Tuple<AxisType, string[], DBCSignal>> GetAllDbc()
        {
            List<Tuple<AxisType, string[], DBCSignal>> list = new List<Tuple<AxisType, string[], DBCSignal>>();
            foreach (string strName in _listDbc)
            {
                DBC dbc = ListDbc?.FirstOrDefault(p => p.ListReadSignal.Contains(strName));
                string strFile = dbc != null ? dbc.BusIndex.ToString() : string.Empty;
                list.Add(new Tuple<AxisType, string[], DBCSignal>(AxisType.Dbc, new[] { strFile, strName }, new DBCSignal { strName = strName }));
            }
            return list;
        }

        /// <summary>
        /// The value of one signal of GetAllDbc at the record nSeqID.
        /// </summary>
        public double DbcValue(Tuple<AxisType, string[], DBCSignal> dbc, uint nSeqID)
        {
            return DbcValue(dbc.Item3.strName, nSeqID);
        }

        /// <summary>
        /// The text of an SMBus log event: the command whose code the log code is, and its data as
        /// the battery answers it (ASCII), for the channel realId.
        /// </summary>
        public string SmbusStingValue(uint nLogCode, uint nRealID)
        {
            ActivateMsgItem cmd = Smbus?.ListCmd.FirstOrDefault(p => p.MsgID == nLogCode);
            if (cmd == null)
            {
                return string.Empty;
            }
            string strData = System.Text.Encoding.ASCII.GetString(cmd.ListActivateData.ToArray()).TrimEnd('\0');
            return string.Format("SMBus 0x{0:X2} ({1}): {2}", nLogCode, nRealID, strData);
        }
    }
}
