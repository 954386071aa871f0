/*
 * Builds a test data file in memory. Record bodies are written as they are added, while channel,
 * custom and column declarations are kept in lists; ToArray then puts a header with those
 * declarations in front of the body. Each record starts with a tag byte: 1 for main data, 2 for
 * aux and 3 for log. BinaryWriter writes every number little-endian. Step keeps running totals of
 * time and capacity, and Data adds those totals to the values it is given, so calling Data without
 * Step leaves the totals at zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;

namespace DravoTor.Tests
{
    /// <summary>
    /// Writes test data files in the layout Common.Ndc.NdcFile reads (see the top of NdcFile.cs), as
    /// the BTS server would. Steps get one record every 1000 s.
    /// </summary>
    internal class NdcTestFile
    {
        private readonly MemoryStream _body = new MemoryStream();
        private readonly BinaryWriter _w;
        private readonly List<Tuple<long, DataFlag.type>> _listAux = new List<Tuple<long, DataFlag.type>>();
        private readonly List<Tuple<long, int, DataFlag.type, bool>> _listCustom = new List<Tuple<long, int, DataFlag.type, bool>>();
        private readonly List<string> _listDbc = new List<string>();
        /// <summary>
        /// _nSeq numbers main records from 1; aux and log records take their sequence id from the
        /// caller.
        /// </summary>
        private uint _nSeq;
        /// <summary>
        /// These hold the sums of each finished step's last-record values; Data adds them so that
        /// time and total capacity run on across steps.
        /// </summary>
        private double _dTotalTime;
        private double _dTotalCCap;
        private double _dTotalDCap;

        public static readonly DateTime Start = new DateTime(2024, 5, 17, 8, 0, 0);

        /// <summary>
        /// Written as the header's version field; it stays 1 unless a test sets the Plus version.
        /// </summary>
        public uint Version { get; set; } = 1;

        public NdcTestFile()
        {
            _w = new BinaryWriter(_body, Encoding.UTF8);
        }

        public void AddAuxChannel(long nKey, DataFlag.type flag)
        {
            _listAux.Add(Tuple.Create(nKey, flag));
        }

        public void AddCustom(long nKey, int nCustomType, DataFlag.type flag, bool bDouble)
        {
            _listCustom.Add(Tuple.Create(nKey, nCustomType, flag, bDouble));
        }

        public void AddDbc(string strName)
        {
            _listDbc.Add(strName);
        }

        /// <summary>
        /// Records a step run at a constant current (A, negative to discharge), one record per
        /// voltage; energy is taken as capacity times voltage.
        /// </summary>
        public void Step(uint nCycle, uint nStepID, StepType.type t, double dCurr, params double[] volts)
        {
            for (int i = 0; i < volts.Length; i++)
            {
                // Worked example: 0.9 A over three voltages gives records at 0, 1000 and 2000 s,
                // ending at 0.9 × 2000 / 3600 = 0.5 Ah.
                double dTime = i * 1000;
                double dCap = Math.Abs(dCurr) * dTime / 3600;
                double dCCap = dCurr > 0 ? dCap : 0;
                double dDCap = dCurr < 0 ? dCap : 0;
                // The temperature rises 25, 26, 27 across the step's records.
                Data(nCycle, nStepID, t, dTime, volts[i], dCurr, dCCap, dDCap, 25 + i);
                // Only the last record's values are added, since each record's capacity is already
                // cumulative within the step.
                if (i == volts.Length - 1)
                {
                    _dTotalTime += dTime;
                    _dTotalCCap += dCCap;
                    _dTotalDCap += dDCap;
                }
            }
        }

        public void Data(uint nCycle, uint nStepID, StepType.type t, double dTime, double dVolt, double dCurr, double dCCap, double dDCap, double dTemp, params double[] dbc)
        {
            _w.Write((byte)1);
            // Pre-increment, so the first record gets sequence id 1.
            _w.Write(++_nSeq);
            _w.Write(nCycle);
            _w.Write(nStepID);
            _w.Write((byte)t);
            _w.Write(dTime);
            _w.Write(_dTotalTime + dTime);
            // The time is stored as milliseconds since 1970 for Start plus the running time.
            _w.Write((long)(Start.AddSeconds(_dTotalTime + dTime) - new DateTime(1970, 1, 1)).TotalMilliseconds);
            // Fourteen doubles: voltage, current, capacity, charge and discharge capacity, energy,
            // charge and discharge energy, total charge and discharge capacity, two zeros, power
            // and temperature.
            foreach (double d in new[] { dVolt, dCurr, dCCap + dDCap, dCCap, dDCap, (dCCap + dDCap) * dVolt, dCCap * dVolt, dDCap * dVolt,
                _dTotalCCap + dCCap, _dTotalDCap + dDCap, 0, 0, dVolt * dCurr, dTemp })
            {
                _w.Write(d);
            }
            // Writes one value per declared DBC column, with zero where the caller gives too few;
            // extra values are dropped, so the record length follows the header.
            for (int i = 0; i < _listDbc.Count; i++)
            {
                _w.Write(i < dbc.Length ? dbc[i] : 0);
            }
        }

        /// <summary>
        /// An aux record: the value and the custom values of that channel, as 8-byte slots.
        /// </summary>
        public void Aux(long nKey, uint nSeqID, byte[] value, params byte[][] customs)
        {
            _w.Write((byte)2);
            _w.Write(nKey);
            _w.Write(nSeqID);
            // The value and then each custom value go into 8-byte slots; no count is written, only
            // the slots.
            _w.Write(Slot(value));
            foreach (byte[] custom in customs)
            {
                _w.Write(Slot(custom));
            }
        }

        public void Log(uint nSeqID, uint nCode, double dValue1, uint nRealID)
        {
            _w.Write((byte)3);
            _w.Write(nSeqID);
            _w.Write(nCode);
            // A log's time is Start in milliseconds plus its sequence id, so logs differ in time
            // only by their sequence ids.
            _w.Write((long)(Start - new DateTime(1970, 1, 1)).TotalMilliseconds + nSeqID);
            foreach (double d in new[] { dValue1, 0, 0, 0, 0, 3.7, 1.5 })
            {
                _w.Write(d);
            }
            // The fixed 100 and 50 follow the doubles; the tests read the first back as CEng.
            _w.Write(100UL);
            _w.Write(50UL);
            _w.Write(nRealID);
        }

        public byte[] ToArray()
        {
            MemoryStream file = new MemoryStream();
            BinaryWriter w = new BinaryWriter(file, Encoding.UTF8);
            w.Write(Encoding.ASCII.GetBytes("NDC1"));
            // The header is four magic bytes and the version, then each declaration list with its
            // count first.
            w.Write(Version);
            w.Write((uint)_listAux.Count);
            foreach (var aux in _listAux)
            {
                w.Write(aux.Item1);
                w.Write((int)aux.Item2);
            }
            w.Write((uint)_listCustom.Count);
            foreach (var custom in _listCustom)
            {
                w.Write(custom.Item1);
                w.Write(custom.Item2);
                w.Write((int)custom.Item3);
                w.Write((byte)(custom.Item4 ? 1 : 0));
            }
            w.Write((uint)_listDbc.Count);
            foreach (string strName in _listDbc)
            {
                // BinaryWriter writes a string as a length prefix followed by its UTF-8 bytes.
                w.Write(strName);
            }
            // Flushes _w so every body byte is in _body before copying; the body is left intact,
            // so ToArray can be called again.
            _w.Flush();
            w.Write(_body.ToArray());
            w.Flush();
            return file.ToArray();
        }

        public string Save(string strDir)
        {
            // Each call gets a fresh name, so several files can be saved in one folder.
            string strPath = Path.Combine(strDir, Guid.NewGuid().ToString("N") + ".ndc");
            File.WriteAllBytes(strPath, ToArray());
            return strPath;
        }

        private static byte[] Slot(byte[] value)
        {
            byte[] slot = new byte[8];
            // A value shorter than 8 bytes is padded with zeros; a longer one makes Array.Copy
            // throw.
            Array.Copy(value, slot, value.Length);
            return slot;
        }
    }
}
