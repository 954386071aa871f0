namespace Common
{
    /// <summary>
    /// What a TFTP upgrade of a device does (the type the TFTP command and its reply carry).
    /// </summary>
    public class FtpUpgradeType
    {
        public enum UpgradeType
        {
            /// <summary>
            /// Start the upgrade with the file sent.
            /// </summary>
            start = 0,

            /// <summary>
            /// Go back to the program before the upgrade.
            /// </summary>
            rollback = 1,

            /// <summary>
            /// Send the file only.
            /// </summary>
            post = 2,

            /// <summary>
            /// The program of the central board's inner loop, for the main channels.
            /// </summary>
            CentralBoardNeiLuHePrg = 3,

            /// <summary>
            /// The program of the central board's inner loop, for the auxiliary channels.
            /// </summary>
            CentralBoardNeiLuHePrgForAux = 4,
        }
    }
}
