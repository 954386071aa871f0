using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Common.Nda;

// The data file of a test (NDC), as the BTS server writes it while the test runs. Numbers are
// little-endian; a string is a 7-bit encoded byte count and its UTF-8 bytes (.NET BinaryWriter).
//
// Header
//   char[4] "NDC1"
//   uint32  version: 1 normal device, 2 Plus device, 3 9-series device (NdcDefine)
//   uint32  aux channel count; per channel: int64 aux key (AuxKey), int32 DataFlag.type
//   uint32  custom value count; per value: int64 aux key, int32 custom type, int32 DataFlag.type,
//           byte 1 for a double (CustomDItem) or 0 (CustomItem)
//   uint32  DBC signal count; per signal: string name
// Records up to the end of the file, in the order written, each a tag byte and its body:
//   1 data  uint32 sequence id (1, 2, 3 ... in file order), uint32 cycle id, uint32 step id,
//           byte StepType.type, double step time (s), double total time (s),
//           int64 absolute time (ms since 1970-01-01 00:00 of the local clock),
//           double voltage (V), current (A), capacity, charge capacity, discharge capacity (Ah),
//           energy, charge energy, discharge energy (Wh), the test's total charge capacity and
//           total discharge capacity (Ah), total charge energy and total discharge energy (Wh),
//           power (W), temperature (℃), then one double per DBC signal in header order
//   2 aux   int64 aux key, uint32 sequence id of its data record, 8-byte value slot, then one
//           8-byte slot per custom value of that key in header order
//   3 log   uint32 sequence id of the data record it was logged at, uint32 log code, int64 time
//           (as above), double value 1 to 5, double voltage (V), current (A), uint64 charge
//           energy and discharge energy (mWh), uint32 real id
// A slot holds its value in the unit DataFlag.GetUnit of its kind gives, stored as
// DataFlag.ToDataType says (an int32 or a float in its first bytes, or a double); the slots of
// CustomDItem values are doubles. Step time, capacities and energies count from the start of the
// record's step. The whole file may be gzip-compressed. A record cut short at the end of the file
// (one still being written) is not read.

namespace Common.Ndc
{
    /// <summary>
    /// Reads a test's data file: open it, Seek a record by key and sequence id, then read the
    /// record's values.
    /// </summary>
    public partial class NdcFile : IBTSFile, IDisposable
    {
        private const string Magic = "NDC1";
        private const byte TagData = 1;
        private const byte TagAux = 2;
        private const byte TagLog = 3;
        private const int DataSize = 149;
        private const int LogSize = 92;

        private class CustomSlot
        {
            public long AuxID;
            public int CustomType;
            public DataFlag.type T;
            public bool IsDouble;
        }

        private class Record
        {
            public uint SeqID;
            public uint Number;
            public uint CycleID;
            public uint StepID;
            public byte StepType;
            public double TestTime;
            public double TotalTime;
            public DateTime ATime;
            public double Volt;
            public double Curr;
            public double Cap;
            public double CCap;
            public double DCap;
            public double Eng;
            public double CEng;
            public double DEng;
            public double TotalCCap;
            public double TotalDCap;
            public double TotalCEng;
            public double TotalDEng;
            public double Pow;
            public double Temp;
            public double[] Dbc = Array.Empty<double>();
            public long AuxKey;
            public byte[] AuxSlot = new byte[8];
            public List<byte[]> CustomSlots = new List<byte[]>();
            public uint LogCode;
            public double[] LogValues = new double[5];
            public ulong LogCEng;
            public ulong LogDEng;
            public uint RealID;
        }

        private static readonly DateTime _timeBase = new DateTime(1970, 1, 1, 0, 0, 0);

        private Stream _stream;
        private BinaryReader _reader;
        private bool _enableTmpBuf;
        private readonly List<long> _listAuxKey = new List<long>();
        private readonly Dictionary<long, DataFlag.type> _dicAuxFlag = new Dictionary<long, DataFlag.type>();
        private readonly List<CustomSlot> _listCustom = new List<CustomSlot>();
        private readonly List<string> _listDbc = new List<string>();
        private readonly Dictionary<uint, long> _dicDataPos = new Dictionary<uint, long>();
        private readonly List<long> _listLogPos = new List<long>();
        private readonly Dictionary<long, Dictionary<uint, long>> _dicAuxPos = new Dictionary<long, Dictionary<uint, long>>();
        private Record _rec = new Record();
        private bool _ok;

        /// <summary>
        /// Path of the file, as the BTS database stores it (ndc_path).
        /// </summary>
        public string FilePathMain { get; set; } = string.Empty;

        public string FullFilePathMain
        {
            get { return string.IsNullOrWhiteSpace(FilePathMain) ? string.Empty : Path.GetFullPath(FilePathMain); }
        }

        /// <summary>
        /// Whether the last OpenFile found the file gzip-compressed.
        /// </summary>
        public bool IsCompressed { get; private set; }

        public bool IsOpened
        {
            get { return _stream != null; }
        }

        /// <summary>
        /// Version of the open file (NdcDefine).
        /// </summary>
        public uint NdcVersion { get; private set; }

        /// <summary>
        /// Whether the file is read from a copy in memory instead of from the disk. Setting it on an
        /// open file loads the copy.
        /// </summary>
        public bool EnableTmpBuf
        {
            get { return _enableTmpBuf; }
            set
            {
                _enableTmpBuf = value;
                if (value && _stream is FileStream)
                {
                    _stream.Position = 0;
                    MemoryStream copy = new MemoryStream();
                    _stream.CopyTo(copy);
                    _reader.Dispose();
                    SetStream(copy);
                }
            }
        }

        public bool OpenFile()
        {
            return OpenFile(true, _enableTmpBuf);
        }

        /// <summary>
        /// Opens FilePathMain and indexes its records. A compressed file is unpacked into memory
        /// with bExtract and refused without it; bTmpBuf reads the whole file into memory. False
        /// when the file is missing, refused or its header is cut short.
        /// </summary>
        public bool OpenFile(bool bExtract, bool bTmpBuf)
        {
            CloseFile();
            IsCompressed = false;
            if (string.IsNullOrWhiteSpace(FilePathMain) || !File.Exists(FilePathMain))
            {
                return false;
            }
            try
            {
                Stream file = new FileStream(FilePathMain, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                IsCompressed = file.ReadByte() == 0x1F && file.ReadByte() == 0x8B;
                file.Position = 0;
                if (IsCompressed)
                {
                    if (!bExtract)
                    {
                        file.Dispose();
                        return false;
                    }
                    MemoryStream unpacked = new MemoryStream();
                    using (GZipStream gzip = new GZipStream(file, CompressionMode.Decompress))
                    {
                        gzip.CopyTo(unpacked);
                    }
                    unpacked.Position = 0;
                    file = unpacked;
                }
                SetStream(file);
                if (!ReadHeader())
                {
                    CloseFile();
                    return false;
                }
                IndexRecords();
                EnableTmpBuf = bTmpBuf;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("NdcFile.OpenFile {0}: {1}", FilePathMain, ex.Message));
                CloseFile();
                return false;
            }
        }

        public void CloseFile()
        {
            _reader?.Dispose();
            _reader = null;
            _stream = null;
            NdcVersion = 0;
            _listAuxKey.Clear();
            _dicAuxFlag.Clear();
            _listCustom.Clear();
            _listDbc.Clear();
            _dicDataPos.Clear();
            _listLogPos.Clear();
            _dicAuxPos.Clear();
            _rec = new Record();
            _ok = false;
        }

        public void Dispose()
        {
            CloseFile();
        }

        public bool IsPlus()
        {
            return NdcDefine.IsPlus(NdcVersion);
        }

        public bool Is9s()
        {
            return NdcVersion == NdcDefine.NDC_VERSION_9S;
        }

        /// <summary>
        /// Number of data records.
        /// </summary>
        public long DataCount()
        {
            return _dicDataPos.Count;
        }

        /// <summary>
        /// Number of records of a key (0 data, AuxKey.GetLogKey() log, else an aux channel) past
        /// nFrom: with sequence id above nFrom, or for log records, past the first nFrom. 0 = all.
        /// </summary>
        public uint DataCount(long nKey, uint nFrom)
        {
            if (nKey == AuxKey.GetLogKey())
            {
                return (uint)Math.Max(0L, _listLogPos.Count - (long)nFrom);
            }
            IEnumerable<uint> seqs;
            if (nKey == 0)
            {
                seqs = _dicDataPos.Keys;
            }
            else if (_dicAuxPos.TryGetValue(nKey, out var dicPos))
            {
                seqs = dicPos.Keys;
            }
            else
            {
                return 0;
            }
            uint nCount = 0;
            foreach (uint n in seqs)
            {
                if (n > nFrom)
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// Makes a record the current one: for key 0 the data record with sequence id nSeqID, for
        /// AuxKey.GetLogKey() the log record number nSeqID (from 1), for an aux key that channel's
        /// record of data record nSeqID. IsOK tells whether it was found.
        /// </summary>
        public void Seek(long nKey, uint nSeqID)
        {
            _rec = new Record();
            _ok = false;
            if (!IsOpened)
            {
                return;
            }
            long nPos;
            if (nKey == 0)
            {
                if (_dicDataPos.TryGetValue(nSeqID, out nPos))
                {
                    ReadData(nPos);
                    _ok = true;
                }
            }
            else if (nKey == AuxKey.GetLogKey())
            {
                if (nSeqID >= 1 && nSeqID <= _listLogPos.Count)
                {
                    ReadLog(_listLogPos[(int)nSeqID - 1]);
                    _rec.Number = nSeqID;
                    _ok = true;
                }
            }
            else if (_dicAuxPos.TryGetValue(nKey, out var dicPos) && dicPos.TryGetValue(nSeqID, out nPos))
            {
                ReadAux(nPos);
                _ok = true;
            }
        }

        public bool IsOK()
        {
            return _ok;
        }

        /// <summary>
        /// Sequence id of the current record: with bData that of the data record it belongs to,
        /// else its own number (a log record's place in the file).
        /// </summary>
        public uint SeqID(bool bData)
        {
            return bData ? _rec.SeqID : _rec.Number;
        }

        public uint CycleID()
        {
            return _rec.CycleID;
        }

        public uint StepID()
        {
            return _rec.StepID;
        }

        /// <summary>
        /// The record's StepType.type, as stored.
        /// </summary>
        public byte StepType()
        {
            return _rec.StepType;
        }

        /// <summary>
        /// Time since the start of the record's step (s).
        /// </summary>
        public double TestTime()
        {
            return _rec.TestTime;
        }

        /// <summary>
        /// Time since the start of the test (s).
        /// </summary>
        public double TotalTime()
        {
            return _rec.TotalTime;
        }

        public DateTime ATime()
        {
            return _rec.ATime;
        }

        /// <summary>
        /// Voltage (V) in single precision; VoltF gives it in double.
        /// </summary>
        public float Volt()
        {
            return (float)_rec.Volt;
        }

        public double VoltF()
        {
            return _rec.Volt;
        }

        /// <summary>
        /// Current (A) in single precision; CurrF gives it in double.
        /// </summary>
        public float Curr()
        {
            return (float)_rec.Curr;
        }

        public double CurrF()
        {
            return _rec.Curr;
        }

        public double CapF()
        {
            return _rec.Cap;
        }

        public double CCapF()
        {
            return _rec.CCap;
        }

        public double DCapF()
        {
            return _rec.DCap;
        }

        public double EngF()
        {
            return _rec.Eng;
        }

        public double CEngF()
        {
            return _rec.CEng;
        }

        public double DEngF()
        {
            return _rec.DEng;
        }

        public double TotalCCapF()
        {
            return _rec.TotalCCap;
        }

        public double TotalDCapF()
        {
            return _rec.TotalDCap;
        }

        public double TotalCEngF()
        {
            return _rec.TotalCEng;
        }

        public double TotalDEngF()
        {
            return _rec.TotalDEng;
        }

        public double Pow()
        {
            return _rec.Pow;
        }

        public double Temp()
        {
            return _rec.Temp;
        }

        public uint LogCode()
        {
            return _rec.LogCode;
        }

        /// <summary>
        /// The test's total capacity at the current data record: its total charge and total
        /// discharge capacity together (Ah).
        /// </summary>
        public double TotalCap()
        {
            return _rec.TotalCCap + _rec.TotalDCap;
        }

        /// <summary>
        /// The test's total energy at the current data record: its total charge and total discharge
        /// energy together (Wh).
        /// </summary>
        public double TotalEng()
        {
            return _rec.TotalCEng + _rec.TotalDEng;
        }

        /// <summary>
        /// How often the test went on to another step (another cycle or step id) from its first data
        /// record up to the current one; 0 when no data record is current. The records are read
        /// again for it; the current record stays current.
        /// </summary>
        public uint StepChgCount()
        {
            if (!_ok || _rec.SeqID == 0)
            {
                return 0;
            }
            Record current = _rec;
            uint nCount = 0;
            try
            {
                bool bFirst = true;
                uint nCycle = 0, nStep = 0;
                List<uint> listSeq = new List<uint>(_dicDataPos.Keys);
                listSeq.Sort();
                foreach (uint nSeq in listSeq)
                {
                    if (nSeq > current.SeqID)
                    {
                        break;
                    }
                    _rec = new Record();
                    ReadData(_dicDataPos[nSeq]);
                    if (!bFirst && (_rec.CycleID != nCycle || _rec.StepID != nStep))
                    {
                        nCount++;
                    }
                    bFirst = false;
                    nCycle = _rec.CycleID;
                    nStep = _rec.StepID;
                }
            }
            finally
            {
                _rec = current;
            }
            return nCount;
        }

        /// <summary>
        /// The place of the current data record's step among the steps the test ran, from 1
        /// (StepChgCount + 1); 0 when no data record is current.
        /// </summary>
        public uint StepIndex()
        {
            if (!_ok || _rec.SeqID == 0)
            {
                return 0;
            }
            return StepChgCount() + 1;
        }

        /// <summary>
        /// The step numbers from the outer program down to the step of the current data record
        /// (SubStepID 0 up to SubStepCount - 1). A data file keeps the step id alone, so that is the
        /// one number; none when no data record is current.
        /// </summary>
        public int SubStepCount()
        {
            return (_ok && _rec.SeqID != 0) ? 1 : 0;
        }

        public uint SubStepID(int nIndex)
        {
            return (nIndex == 0 && SubStepCount() > 0) ? _rec.StepID : 0;
        }

        /// <summary>
        /// Value of DBC signal strName at data record nSeqID (the file's position moves there); 0
        /// when the file has no such signal or record.
        /// </summary>
        public double DbcValue(string strName, uint nSeqID)
        {
            Seek(0, nSeqID);
            int nIndex = _listDbc.IndexOf(strName);
            return _ok && nIndex >= 0 ? _rec.Dbc[nIndex] : 0;
        }

        public int GetAuxCount()
        {
            return _listAuxKey.Count;
        }

        public long GetAuxKey(int nIndex)
        {
            return _listAuxKey[nIndex];
        }

        public DataFlag.type AuxDataFlag(long nKey)
        {
            return _dicAuxFlag.TryGetValue(nKey, out var flag) ? flag : DataFlag.type.None;
        }

        /// <summary>
        /// Value of the current aux record, in the base unit of its quantity (V, A, ℃ ...).
        /// </summary>
        public double AuxValue()
        {
            DataFlag.type flag = AuxDataFlag(_rec.AuxKey);
            return ReadSlot(_rec.AuxSlot, DataFlag.ToDataType(flag)) * Unit.GetScale(DataFlag.GetUnit(flag));
        }

        public List<DataFlag.CustomItem> GetAllCustom()
        {
            List<DataFlag.CustomItem> list = new List<DataFlag.CustomItem>();
            foreach (CustomSlot slot in _listCustom)
            {
                if (!slot.IsDouble)
                {
                    list.Add(new DataFlag.CustomItem { AuxID = slot.AuxID, CustomType = slot.CustomType, T = slot.T });
                }
            }
            return list;
        }

        public List<DataFlag.CustomDItem> GetAllCustomD()
        {
            List<DataFlag.CustomDItem> list = new List<DataFlag.CustomDItem>();
            foreach (CustomSlot slot in _listCustom)
            {
                if (slot.IsDouble)
                {
                    list.Add(new DataFlag.CustomDItem { AuxID = slot.AuxID, CustomType = slot.CustomType, T = slot.T });
                }
            }
            return list;
        }

        /// <summary>
        /// Custom value nCustomType of the current aux record, read as dataType says, in the base
        /// unit of its quantity; 0 when the record has no such value.
        /// </summary>
        public double GetCustomValue(int nCustomType, NdcDefine.NDC_DATA_TYPE dataType)
        {
            int nIndex = CustomSlotIndex(nCustomType, false, out CustomSlot slot);
            return nIndex < 0 ? 0 : ReadSlot(_rec.CustomSlots[nIndex], dataType) * Unit.GetScale(DataFlag.GetUnit(slot.T));
        }

        /// <summary>
        /// Double custom value nCustomType of the current aux record, in the unit of its kind
        /// (DataFlag.GetUnit); 0 when the record has no such value.
        /// </summary>
        public double GetCustomD(int nCustomType)
        {
            int nIndex = CustomSlotIndex(nCustomType, true, out _);
            return nIndex < 0 ? 0 : BitConverter.ToDouble(_rec.CustomSlots[nIndex], 0);
        }

        /// <summary>
        /// The log events of a data file, each with its place in the file; with bSort ordered by
        /// the sequence id they were logged at (the server need not write them in that order).
        /// Empty unless the file is an open NdcFile. Moves the file's position.
        /// </summary>
        public static List<LogData> GetLogData(IBTSFile file, bool bSort)
        {
            List<LogData> list = new List<LogData>();
            NdcFile ndc = file as NdcFile;
            if (ndc == null || !ndc.IsOpened)
            {
                return list;
            }
            long nLogKey = AuxKey.GetLogKey();
            uint nCount = ndc.DataCount(nLogKey, 0);
            for (uint i = 1; i <= nCount; i++)
            {
                ndc.Seek(nLogKey, i);
                Record rec = ndc._rec;
                list.Add(new LogData
                {
                    SeqID = rec.SeqID,
                    LogIndex = i,
                    LogCode = rec.LogCode,
                    Time = rec.ATime,
                    Value1 = rec.LogValues[0],
                    Value2 = rec.LogValues[1],
                    Value3 = rec.LogValues[2],
                    Value4 = rec.LogValues[3],
                    Value5 = rec.LogValues[4],
                    Volt = rec.Volt,
                    Curr = rec.Curr,
                    CEng = rec.LogCEng,
                    DEng = rec.LogDEng,
                    RealID = rec.RealID,
                    NdcVersion = ndc.NdcVersion,
                });
            }
            if (bSort)
            {
                list.Sort((a, b) => a.SeqID != b.SeqID ? a.SeqID.CompareTo(b.SeqID) : a.LogIndex.CompareTo(b.LogIndex));
            }
            return list;
        }

        private void SetStream(Stream stream)
        {
            _stream = stream;
            _reader = new BinaryReader(stream, Encoding.UTF8);
        }

        private bool ReadHeader()
        {
            try
            {
                if (Encoding.ASCII.GetString(_reader.ReadBytes(4)) != Magic)
                {
                    return false;
                }
                NdcVersion = _reader.ReadUInt32();
                uint nAux = _reader.ReadUInt32();
                for (uint i = 0; i < nAux; i++)
                {
                    long nKey = _reader.ReadInt64();
                    _listAuxKey.Add(nKey);
                    _dicAuxFlag[nKey] = (DataFlag.type)_reader.ReadInt32();
                }
                uint nCustom = _reader.ReadUInt32();
                for (uint i = 0; i < nCustom; i++)
                {
                    _listCustom.Add(new CustomSlot
                    {
                        AuxID = _reader.ReadInt64(),
                        CustomType = _reader.ReadInt32(),
                        T = (DataFlag.type)_reader.ReadInt32(),
                        IsDouble = _reader.ReadByte() == 1,
                    });
                }
                uint nDbc = _reader.ReadUInt32();
                for (uint i = 0; i < nDbc; i++)
                {
                    _listDbc.Add(_reader.ReadString());
                }
                return true;
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        /// <summary>
        /// Notes where each record starts, up to the end of the file or the first record cut short.
        /// </summary>
        private void IndexRecords()
        {
            long nLength = _stream.Length;
            while (_stream.Position < nLength)
            {
                long nPos = _stream.Position + 1;
                byte nTag = _reader.ReadByte();
                long nSize;
                if (nTag == TagData)
                {
                    nSize = DataSize + 8L * _listDbc.Count;
                }
                else if (nTag == TagLog)
                {
                    nSize = LogSize;
                }
                else if (nTag == TagAux && nLength - nPos >= 8)
                {
                    nSize = 20 + 8L * CustomSlotCount(_reader.ReadInt64());
                }
                else
                {
                    break;
                }
                if (nLength - nPos < nSize)
                {
                    break;
                }
                _stream.Position = nPos;
                if (nTag == TagData)
                {
                    _dicDataPos[_reader.ReadUInt32()] = nPos;
                }
                else if (nTag == TagLog)
                {
                    _listLogPos.Add(nPos);
                }
                else
                {
                    long nKey = _reader.ReadInt64();
                    if (!_dicAuxPos.TryGetValue(nKey, out var dicPos))
                    {
                        dicPos = _dicAuxPos[nKey] = new Dictionary<uint, long>();
                    }
                    dicPos[_reader.ReadUInt32()] = nPos;
                }
                _stream.Position = nPos + nSize;
            }
        }

        private void ReadData(long nPos)
        {
            _stream.Position = nPos;
            _rec.SeqID = _reader.ReadUInt32();
            _rec.Number = _rec.SeqID;
            _rec.CycleID = _reader.ReadUInt32();
            _rec.StepID = _reader.ReadUInt32();
            _rec.StepType = _reader.ReadByte();
            _rec.TestTime = _reader.ReadDouble();
            _rec.TotalTime = _reader.ReadDouble();
            _rec.ATime = _timeBase.AddMilliseconds(_reader.ReadInt64());
            _rec.Volt = _reader.ReadDouble();
            _rec.Curr = _reader.ReadDouble();
            _rec.Cap = _reader.ReadDouble();
            _rec.CCap = _reader.ReadDouble();
            _rec.DCap = _reader.ReadDouble();
            _rec.Eng = _reader.ReadDouble();
            _rec.CEng = _reader.ReadDouble();
            _rec.DEng = _reader.ReadDouble();
            _rec.TotalCCap = _reader.ReadDouble();
            _rec.TotalDCap = _reader.ReadDouble();
            _rec.TotalCEng = _reader.ReadDouble();
            _rec.TotalDEng = _reader.ReadDouble();
            _rec.Pow = _reader.ReadDouble();
            _rec.Temp = _reader.ReadDouble();
            _rec.Dbc = new double[_listDbc.Count];
            for (int i = 0; i < _rec.Dbc.Length; i++)
            {
                _rec.Dbc[i] = _reader.ReadDouble();
            }
        }

        private void ReadAux(long nPos)
        {
            _stream.Position = nPos;
            _rec.AuxKey = _reader.ReadInt64();
            _rec.SeqID = _reader.ReadUInt32();
            _rec.Number = _rec.SeqID;
            _rec.AuxSlot = _reader.ReadBytes(8);
            int nCount = CustomSlotCount(_rec.AuxKey);
            for (int i = 0; i < nCount; i++)
            {
                _rec.CustomSlots.Add(_reader.ReadBytes(8));
            }
        }

        private void ReadLog(long nPos)
        {
            _stream.Position = nPos;
            _rec.SeqID = _reader.ReadUInt32();
            _rec.LogCode = _reader.ReadUInt32();
            _rec.ATime = _timeBase.AddMilliseconds(_reader.ReadInt64());
            for (int i = 0; i < _rec.LogValues.Length; i++)
            {
                _rec.LogValues[i] = _reader.ReadDouble();
            }
            _rec.Volt = _reader.ReadDouble();
            _rec.Curr = _reader.ReadDouble();
            _rec.LogCEng = _reader.ReadUInt64();
            _rec.LogDEng = _reader.ReadUInt64();
            _rec.RealID = _reader.ReadUInt32();
        }

        private int CustomSlotCount(long nAuxKey)
        {
            return _listCustom.FindAll(p => p.AuxID == nAuxKey).Count;
        }

        /// <summary>
        /// Place among the current aux record's custom slots of its custom value nCustomType of the
        /// given storage; -1 when it has none.
        /// </summary>
        private int CustomSlotIndex(int nCustomType, bool bDouble, out CustomSlot found)
        {
            int nIndex = 0;
            foreach (CustomSlot slot in _listCustom)
            {
                if (slot.AuxID != _rec.AuxKey)
                {
                    continue;
                }
                if (slot.CustomType == nCustomType && slot.IsDouble == bDouble)
                {
                    found = slot;
                    return nIndex;
                }
                nIndex++;
            }
            found = null;
            return -1;
        }

        private static double ReadSlot(byte[] slot, NdcDefine.NDC_DATA_TYPE dataType)
        {
            switch (dataType)
            {
                case NdcDefine.NDC_DATA_TYPE.NDC_AS_INT32:
                    return BitConverter.ToInt32(slot, 0);
                case NdcDefine.NDC_DATA_TYPE.NDC_AS_FLOAT:
                    return BitConverter.ToSingle(slot, 0);
                default:
                    return BitConverter.ToDouble(slot, 0);
            }
        }
    }
}
