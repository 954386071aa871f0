using System;

namespace Common
{
    /// <summary>
    /// One point of a channel's live curve: voltage (V), current (A) and current range, at the
    /// time the report came in.
    /// </summary>
    public class RtCurveItem
    {
        public double Volt { get; set; }

        public double Curr { get; set; }

        public float Range { get; set; }

        public DateTime AbsTime { get; set; }
    }
}
