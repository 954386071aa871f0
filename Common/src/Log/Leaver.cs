namespace Common.Log
{
    /// <summary>
    /// Level of a log line. The callers name the same level in several spellings; those spellings
    /// share one value, so the log panel colours them alike.
    /// </summary>
    public enum Leaver
    {
        Default = 0,
        Normal = Default,
        debug = 1,
        info = 2,
        hit = 3,
        Prompt = 4,
        BussinessLogic = 5,
        First = 6,
        Second = 7,
        Yg = 8,
        Packet = 9,
        warn = 10,
        Warn = warn,
        warning = warn,
        Warning = warn,
        err = 11,
        error = err,
        Error = err,
        FAT = 12,
    }
}
