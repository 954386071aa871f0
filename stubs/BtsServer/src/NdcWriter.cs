using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using Common.Ndc;

namespace BtsServer
{
    /// <summary>
    /// Writes a test's data file as it runs, in the layout Common.Ndc.NdcFile reads (the top of
    /// Common/src/Ndc/NdcFile.cs): the header with the channel's aux channels, then a data
    /// record and one aux record per aux channel for each WriteData, and the log records WriteLog
    /// adds (the test's start at its first record, its end at its last). No custom values or DBC
    /// signals. Readers may open the file while it grows.
    /// </summary>
    public class NdcWriter : IDisposable
    {
        private static readonly DateTime _timeBase = new DateTime(1970, 1, 1, 0, 0, 0);

        private readonly FileStream _file;
        private readonly BinaryWriter _w;
        private readonly List<AuxState> _listAux;

        /// <summary>
        /// The sequence id of the last data record, 0 before the first.
        /// </summary>
        public uint SeqID { get; private set; }

        public NdcWriter(string strPath, bool bPlus, List<AuxState> listAux)
        {
            _listAux = listAux;
            _file = new FileStream(strPath, FileMode.Create, FileAccess.Write, FileShare.Read | FileShare.Delete);
            _w = new BinaryWriter(_file, Encoding.UTF8);
            _w.Write(Encoding.ASCII.GetBytes("NDC1"));
            _w.Write(bPlus ? NdcDefine.NDC_VERSION_PLUS : NdcDefine.NDC_VERSION);
            _w.Write((uint)listAux.Count);
            foreach (AuxState aux in listAux)
            {
                _w.Write(aux.Key);
                _w.Write((int)aux.Kind);
            }
            _w.Write(0u);
            _w.Write(0u);
            Flush();
        }

        /// <summary>
        /// A data record of the channel's values now, and an aux record for each of its aux channels.
        /// </summary>
        public void WriteData(ChlState chl, DateTime now)
        {
            SeqID++;
            _w.Write((byte)1);
            _w.Write(SeqID);
            _w.Write(chl.Cycle);
            _w.Write(chl.StepID);
            _w.Write((byte)chl.StepType);
            _w.Write(chl.StepTime);
            _w.Write(chl.TotalTime);
            _w.Write((long)(now - _timeBase).TotalMilliseconds);
            foreach (double d in new[] { chl.Volt, chl.Curr, chl.Cap, chl.CCap, chl.DCap, chl.Eng, chl.CEng, chl.DEng,
                chl.TotalCCap, chl.TotalDCap, chl.TotalCEng, chl.TotalDEng, chl.Power, chl.Temp })
            {
                _w.Write(d);
            }
            foreach (AuxState aux in _listAux)
            {
                _w.Write((byte)2);
                _w.Write(aux.Key);
                _w.Write(SeqID);
                _w.Write(Slot(aux.Kind, aux.Value));
            }
            if (SeqID == 1)
            {
                WriteLog(LogStart, chl, now);
            }
            Flush();
        }

        /// <summary>
        /// The log codes of a test's start and end (Common.DevLog knows both).
        /// </summary>
        public const uint LogStart = 1;
        public const uint LogEnd = 2;

        /// <summary>
        /// A log record at the last data record: the code, the channel's cycle, step id and step
        /// time as values 1 to 3, its voltage, current and energies.
        /// </summary>
        public void WriteLog(uint nCode, ChlState chl, DateTime now)
        {
            _w.Write((byte)3);
            _w.Write(SeqID);
            _w.Write(nCode);
            _w.Write((long)(now - _timeBase).TotalMilliseconds);
            foreach (double d in new double[] { chl.Cycle, chl.StepID, chl.StepTime, 0, 0, chl.Volt, chl.Curr })
            {
                _w.Write(d);
            }
            _w.Write((ulong)Math.Round(chl.TotalCEng * 1000));
            _w.Write((ulong)Math.Round(chl.TotalDEng * 1000));
            _w.Write(chl.StepID);
            Flush();
        }

        /// <summary>
        /// An 8-byte slot holding the value as DataFlag.ToDataType says for its kind.
        /// </summary>
        private static byte[] Slot(DataFlag.type kind, double dValue)
        {
            byte[] slot = new byte[8];
            byte[] value;
            switch (DataFlag.ToDataType(kind))
            {
                case NdcDefine.NDC_DATA_TYPE.NDC_AS_INT32:
                    value = BitConverter.GetBytes((int)Math.Round(dValue));
                    break;
                case NdcDefine.NDC_DATA_TYPE.NDC_AS_FLOAT:
                    value = BitConverter.GetBytes((float)dValue);
                    break;
                default:
                    value = BitConverter.GetBytes(dValue);
                    break;
            }
            Array.Copy(value, slot, value.Length);
            return slot;
        }

        public void Flush()
        {
            _w.Flush();
            _file.Flush();
        }

        public void Dispose()
        {
            Flush();
            _w.Dispose();
        }
    }
}
