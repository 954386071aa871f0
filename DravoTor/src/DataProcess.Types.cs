using Common;
using System;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// What one queued upload holds rows of: the channel and test, the data type, whether it is
        /// a history task, and the range of indexes (sequence ids, step numbers) of its rows, which
        /// the upload thread writes to pelvito_info / pelvito_h_info as the resume point once the
        /// rows are in the target.
        /// </summary>
        public class ExportDataInfo : ExportDataBase
        {
            public DevType.type DevType { get; set; }

            public ushort DevID { get; set; }

            public byte UnitID { get; set; }

            public int ChlID { get; set; }

            public uint DevUid
            {
                get { return ValueValidate.MakeDevUid(DevType, DevID); }
                set
                {
                    DevType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                    DevID = ValueValidate.GetDevIDFromDevUid(value);
                }
            }

            public ExportEnum.ExportDataType DataType { get; set; }

            public bool IsHistoryTask { get; set; }

            /// <summary>
            /// First index of the rows, 0 = none yet.
            /// </summary>
            public uint StartIndex { get; set; }

            /// <summary>
            /// Last index of the rows: the resume point once they are uploaded.
            /// </summary>
            public uint EndIndex { get; set; }

            public ExportDataInfo()
            {
            }

            public ExportDataInfo(uint nDevUid, byte nUnitID, int nChlID, uint nTestID)
            {
                DevUid = nDevUid;
                UnitID = nUnitID;
                ChlID = nChlID;
                TestID = nTestID;
            }

            public ExportDataInfo(DevType.type devType, ushort nDevID, byte nUnitID, int nChlID)
            {
                DevType = devType;
                DevID = nDevID;
                UnitID = nUnitID;
                ChlID = nChlID;
            }

            public ExportDataInfo(DevType.type devType, ushort nDevID, byte nUnitID, int nChlID, uint nTestID, ExportEnum.ExportDataType dataType, bool bHistoryTask)
                : this(devType, nDevID, nUnitID, nChlID)
            {
                TestID = nTestID;
                DataType = dataType;
                IsHistoryTask = bHistoryTask;
            }

            public ExportDataInfo Clone()
            {
                return (ExportDataInfo)MemberwiseClone();
            }

            /// <summary>
            /// "dev_uid-unit-channel", the key of the channel in report_export.
            /// </summary>
            public string devUidUnitChl_ID_ToString()
            {
                return string.Format("{0}-{1}-{2}", DevUid, UnitID, ChlID);
            }
        }
    }

    /// <summary>
    /// One test of a channel as the export reads it from the BTS database: the test, its data file
    /// and the battery.
    /// </summary>
    public class ChlTestData : ChlBase
    {
        public uint TestID { get; set; }

        /// <summary>
        /// The test's data file (ndc_path).
        /// </summary>
        public string NdcPath { get; set; } = string.Empty;

        public string BarCode { get; set; } = string.Empty;

        public DateTime StartTime { get; set; }

        /// <summary>
        /// The table of the device's log codes (MySql.IsNdcUploadFinsh).
        /// </summary>
        public string LogCode { get; set; } = "log_code";

        /// <summary>
        /// The voltage range of the test (rng_vol).
        /// </summary>
        public uint VoltRange { get; set; }

        public byte UnitIDDisplay
        {
            get { return UnitID; }
        }

        public int ChlIDDisplay
        {
            get { return ChlID; }
        }

        /// <summary>
        /// "dev_uid-unit-channel".
        /// </summary>
        public string DevUidUnitChl_ID_ToString()
        {
            return devUidUnitChl_ID_ToString();
        }

        /// <summary>
        /// "device-unit-channel".
        /// </summary>
        public string devUnitChl_ID_ToString()
        {
            return ToString();
        }

        /// <summary>
        /// "device-unit-channel-test".
        /// </summary>
        public string devUnitChl_ID_Test_ToString()
        {
            return string.Format("{0}-{1}", ToString(), TestID);
        }
    }

    /// <summary>
    /// The answer of a web interface that took an upload, as the default success rule reads it
    /// (Success true or Status 1); the debug mode uses it in place of a real answer.
    /// </summary>
    public class WebReturn
    {
        public bool Success { get; set; } = true;

        public int Status { get; set; } = 1;

        public string Message { get; set; } = string.Empty;
    }
}
