namespace Common
{
    /// <summary>
    /// The kind of a board (小车机) in the 83 device information (its ChlType): none, a 16-aux
    /// board, a calibration tool.
    /// </summary>
    public enum XwjType
    {
        NoXwj = 0,
        XwjType16Aux = 1,
        XwjCailTool = 2,
    }

    /// <summary>
    /// The sound-and-light alarm of a channel (Channel.VoiceLightState); First is the state without
    /// an alarm, the one a reset leads back to.
    /// </summary>
    public enum VoiceLightState
    {
        First = 0,
    }

    /// <summary>
    /// The reserved pause type as a Plus device reports it; None (0xFF) is no reserved pause.
    /// </summary>
    public enum REVERSE_TYPE
    {
        None = 0xFF,
    }

    /// <summary>
    /// The reserved pause type as a channel keeps it (Channel.ReservePauseType); zero is none.
    /// </summary>
    public static class ReversePauseType
    {
        public enum type
        {
            zero = 0,
        }
    }
}
