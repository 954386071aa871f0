using System;

namespace Common
{
    /// <summary>
    /// A date and time as the devices keep it (the SYSTEMTIME layout: year, month, day of week,
    /// day, hour, minute, second, milliseconds). All zero is "not set".
    /// </summary>
    public struct SystemTime
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;

        internal static SystemTime FromDateTime(DateTime dt)
        {
            return new SystemTime
            {
                wYear = (ushort)dt.Year,
                wMonth = (ushort)dt.Month,
                wDayOfWeek = (ushort)dt.DayOfWeek,
                wDay = (ushort)dt.Day,
                wHour = (ushort)dt.Hour,
                wMinute = (ushort)dt.Minute,
                wSecond = (ushort)dt.Second,
                wMilliseconds = (ushort)dt.Millisecond,
            };
        }

        /// <summary>
        /// The time as "yyyy-MM-dd HH:mm:ss"; empty for a time that is not set or not valid.
        /// </summary>
        public static string ToString(SystemTime st)
        {
            try
            {
                if (st.wYear == 0)
                {
                    return string.Empty;
                }
                return new DateTime(st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (ArgumentOutOfRangeException)
            {
                return string.Empty;
            }
        }

        public override string ToString()
        {
            return ToString(this);
        }
    }
}
