namespace Common
{
    /// <summary>
    /// The work state of a channel (工作状态) and what it allows. The device reports the state as a
    /// number (Channel.WorkType); ToType and ToPlusType turn it into type, and the Allow* rules say
    /// which commands a channel in that state takes.
    /// </summary>
    public static class WorkType
    {
        /// <summary>
        /// The states, numbered as the devices report them. The last six are the kinds of work the
        /// export and the start commands tell apart; a device reports them as states as well.
        /// </summary>
        public enum type : uint
        {
            /// <summary>
            /// Stopped (idle); also the state of a channel nothing was heard from yet.
            /// </summary>
            WT_STOP = 0,
            /// <summary>
            /// Running a step program.
            /// </summary>
            WT_CHG = 1,
            WT_PAUSE = 2,
            /// <summary>
            /// Stopped by a protection (the channel's PrtCode says which).
            /// </summary>
            WT_PROTECT = 3,
            WT_FINISH = 4,
            /// <summary>
            /// Running under synchronous control (waits for the other channels of its group).
            /// </summary>
            WT_SYNC = 5,
            /// <summary>
            /// The channel's light is on (located by the user).
            /// </summary>
            WT_LIGHT_EMIT = 6,
            WT_WAIT_TIME_OUT = 7,
            WT_WAIT_START = 8,
            /// <summary>
            /// Stopped by the BMS (battery management) protection.
            /// </summary>
            WT_BMSK = 9,
            /// <summary>
            /// Stopped by the main (MCV) or the sub (SMCV) control-voltage protection.
            /// </summary>
            WT_MCV = 10,
            WT_SMCV = 11,
            BoardcastASimulationProcess = 12,
            BoardcastBSimulationProcess = 13,
            Nyquist = 14,
            SIMULATION = 15,
            Normal = 16,
            /// <summary>
            /// A capacity test (容量测试): the only kind the export decides to be finished.
            /// </summary>
            Dc = 17,
            S = 18,
            BTS = 19,
            数据量 = 20,
        }

        /// <summary>
        /// The state of a number reported in the 83 (and older) protocols.
        /// </summary>
        public static type ToType(uint nWorkType)
        {
            return (type)nWorkType;
        }

        /// <summary>
        /// The state of a number reported by a Plus device (TChStatus); the Plus protocol numbers
        /// the states as the older one does.
        /// </summary>
        public static type ToPlusType(uint nWorkType)
        {
            return ToType(nWorkType);
        }

        /// <summary>
        /// Working: a step program runs (also under synchronous control, in a simulation or
        /// Nyquist process, or while it waits to start or for a time-out).
        /// </summary>
        private static bool IsWorking(type t)
        {
            switch (t)
            {
                case type.WT_CHG:
                case type.WT_SYNC:
                case type.WT_WAIT_TIME_OUT:
                case type.WT_WAIT_START:
                case type.BoardcastASimulationProcess:
                case type.BoardcastBSimulationProcess:
                case type.Nyquist:
                case type.SIMULATION:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Halted by a protection (device, BMS or control voltage) with its test still there.
        /// </summary>
        private static bool IsProtected(type t)
        {
            return t == type.WT_PROTECT || t == type.WT_BMSK || t == type.WT_MCV || t == type.WT_SMCV;
        }

        /// <summary>
        /// A new test starts on a channel that has none running: stopped, finished, protected or
        /// lit; not while working or paused.
        /// </summary>
        public static bool AllowStart(type t)
        {
            return !IsWorking(t) && t != type.WT_PAUSE;
        }

        /// <summary>
        /// Stop ends a working channel's test, and a paused one's when bAllowStopWhenPause.
        /// </summary>
        public static bool AllowStop(type t, bool bAllowStopWhenPause)
        {
            return IsWorking(t) || (bAllowStopWhenPause && t == type.WT_PAUSE);
        }

        /// <summary>
        /// AllowStop for a channel of a device type: a Plus device also ends the test of a
        /// protected channel (its test stays on the device until stopped).
        /// </summary>
        public static bool AllowStop(type t, DevType.type devType, bool bAllowStopWhenPause)
        {
            return AllowStop(t, bAllowStopWhenPause) || (DevType.IsPlus(devType) && IsProtected(t));
        }

        /// <summary>
        /// A jump to another step needs a test in progress: working or paused.
        /// </summary>
        public static bool AllowJump(type t)
        {
            return IsWorking(t) || t == type.WT_PAUSE;
        }

        /// <summary>
        /// Continue resumes a paused or protected test.
        /// </summary>
        public static bool AllowContinue(type t)
        {
            return t == type.WT_PAUSE || IsProtected(t);
        }

        /// <summary>
        /// Resetting the channel state and step (the test is dropped) is for channels without a
        /// running test: stopped, finished or protected, and paused ones when bAllowPause.
        /// </summary>
        public static bool AllowResetStatusChlStep(type t, bool bAllowPause)
        {
            return t == type.WT_STOP || t == type.WT_FINISH || IsProtected(t) || (bAllowPause && t == type.WT_PAUSE);
        }

        /// <summary>
        /// Loading the step program again needs a test that is not working.
        /// </summary>
        public static bool AllowResetStep(type t)
        {
            return !IsWorking(t);
        }

        /// <summary>
        /// The light locates an idle channel: stopped, finished, protected or lit already.
        /// </summary>
        public static bool AllowLight(type t)
        {
            return AllowStart(t);
        }

        /// <summary>
        /// The state as the user reads it.
        /// </summary>
        public static string Text(type t)
        {
            switch (t)
            {
                case type.WT_STOP: return "停止";
                case type.WT_CHG: return "运行";
                case type.WT_PAUSE: return "暂停";
                case type.WT_PROTECT: return "保护";
                case type.WT_FINISH: return "完成";
                case type.WT_SYNC: return "同步控制";
                case type.WT_LIGHT_EMIT: return "点亮";
                case type.WT_WAIT_TIME_OUT: return "等待超时";
                case type.WT_WAIT_START: return "等待启动";
                case type.WT_BMSK: return "BMS保护";
                case type.WT_MCV: return "MCV保护";
                case type.WT_SMCV: return "SMCV保护";
                default: return t.ToString();
            }
        }
    }
}
