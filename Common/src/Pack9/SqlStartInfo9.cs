namespace Common
{
    /// <summary>
    /// How a test of a 9-series channel started, as its row in the server's table bts902_test keeps
    /// it: start and end time (PackTime values, end 0 while it runs), the channel's row and column and
    /// the sequence id of its data.
    /// </summary>
    public class SqlStartInfo9
    {
        public ulong bgn_time { get; set; }

        public ulong end_time { get; set; }

        public int chl_idrow { get; set; }

        public int chl_idcol { get; set; }

        public ulong test_datasn { get; set; }
    }
}
