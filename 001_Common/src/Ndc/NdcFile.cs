using System;
using System.IO;

namespace Common.Ndc
{
    /// <summary>
    /// A test's data file (NDC). Stand-in holding only what MySql calls (CheckFinish,
    /// IsNdcUploadFinsh), until the reader of issue [D] replaces this file: the paths are real, the
    /// record reading is not there yet, so no file opens and no record reads.
    /// </summary>
    public class NdcFile : IDisposable
    {
        /// <summary>
        /// Path of the main data file, as the database stores it (ndc_path).
        /// </summary>
        public string FilePathMain { get; set; } = string.Empty;

        public string FullFilePathMain
        {
            get { return string.IsNullOrWhiteSpace(FilePathMain) ? string.Empty : Path.GetFullPath(FilePathMain); }
        }

        public bool IsCompressed { get; }

        /// <summary>
        /// Opens the main file (bExtract: unpack a compressed one). Always fails in this stand-in.
        /// </summary>
        public bool OpenFile(bool bExtract, bool bTmpBuf)
        {
            return false;
        }

        /// <summary>
        /// Number of records under a key (0 = data records, AuxKey.GetLogKey() = log records).
        /// </summary>
        public uint DataCount(long nKey, int nAuxID)
        {
            return 0;
        }

        /// <summary>
        /// Moves to the record of a key with the given sequence number (from 1); IsOK tells whether it
        /// was read.
        /// </summary>
        public void Seek(long nKey, uint nSeqID)
        {
        }

        public bool IsOK()
        {
            return false;
        }

        /// <summary>
        /// Log code of the current log record.
        /// </summary>
        public uint LogCode()
        {
            return 0;
        }

        /// <summary>
        /// Sequence number of the current record (bData: the data record it belongs to).
        /// </summary>
        public uint SeqID(bool bData)
        {
            return 0;
        }

        /// <summary>
        /// Whether the file was written by a Plus device.
        /// </summary>
        public bool IsPlus()
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}
