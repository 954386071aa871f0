namespace Log
{
    /// <summary>
    /// The levels of Common.Log.Leaver as code outside namespace Common writes them (Log.Leaver.X):
    /// the same values, so they pass wherever a Common.Log.Leaver is taken.
    /// </summary>
    public static class Leaver
    {
        public const Common.Log.Leaver Packet = Common.Log.Leaver.Packet;

        public const Common.Log.Leaver Warning = Common.Log.Leaver.Warning;
    }
}
