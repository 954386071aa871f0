using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// Simulation files as text: one row a line, its time and its value, separated by blanks, tabs,
    /// commas or semicolons.
    /// </summary>
    public static class SimFile
    {
        /// <summary>
        /// The rows nStartRow to nEndRow (lines from 1, both included; an end past the file stops
        /// at its end) of the text file at strPath. A row that is not two numbers throws a
        /// FormatException naming the line; with bCheckTime a row whose time is below the time of
        /// the row before throws too.
        /// </summary>
        public static List<Tuple<double, double>> LoadAndCheckTxtSimFile(string strPath, int nStartRow, int nEndRow, bool bCheckTime)
        {
            List<Tuple<double, double>> listData = new List<Tuple<double, double>>();
            char[] separators = { ' ', '\t', ',', ';' };
            int nLine = 0;
            double dLastTime = double.MinValue;
            using (StreamReader sr = new StreamReader(strPath, Encoding.UTF8))
            {
                string strLine;
                while ((strLine = sr.ReadLine()) != null)
                {
                    nLine++;
                    if (nLine < nStartRow)
                    {
                        continue;
                    }
                    if (nLine > nEndRow)
                    {
                        break;
                    }
                    string[] parts = strLine.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    double dTime, dValue;
                    if (parts.Length < 2
                        || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out dTime)
                        || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                    {
                        throw new FormatException(string.Format("{0} line {1}: {2}", strPath, nLine, strLine));
                    }
                    if (bCheckTime && dTime < dLastTime)
                    {
                        throw new FormatException(string.Format("{0} line {1}: time goes back", strPath, nLine));
                    }
                    dLastTime = dTime;
                    listData.Add(Tuple.Create(dTime, dValue));
                }
            }
            return listData;
        }
    }
}
