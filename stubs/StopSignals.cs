// Shared by the stand-ins in stubs/ (each project links this file): how a stand-in is told to stop.
using System;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// Sets a stand-in's stop event on Ctrl+C, on SIGTERM or SIGINT, and, when asked, at the end of
    /// its standard input.
    /// </summary>
    public static class StopSignals
    {
        public static void Watch(ManualResetEvent stop, bool bWatchStdin)
        {
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            WatchSignals(stop);
            if (bWatchStdin)
            {
                new Thread(() =>
                {
                    try
                    {
                        while (Console.In.ReadLine() != null)
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                    stop.Set();
                }) { IsBackground = true, Name = "stdin" }.Start();
            }
        }

        /// <summary>
        /// Under Mono, SIGTERM and SIGINT (which Console.CancelKeyPress misses without a terminal) set
        /// Mono.Posix UnixSignals that a thread polls (through reflection, so that the program builds
        /// without Mono); elsewhere the default SIGTERM action stays.
        /// </summary>
        private static void WatchSignals(ManualResetEvent stop)
        {
            const string strPosix = ", Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";
            Type tSignal = Type.GetType("Mono.Unix.UnixSignal" + strPosix, false);
            Type tSignum = Type.GetType("Mono.Unix.Native.Signum" + strPosix, false);
            if (tSignal == null || tSignum == null)
            {
                return;
            }
            object[] signals;
            try
            {
                signals = new[]
                {
                    Activator.CreateInstance(tSignal, Enum.Parse(tSignum, "SIGTERM")),
                    Activator.CreateInstance(tSignal, Enum.Parse(tSignum, "SIGINT")),
                };
            }
            catch (Exception)
            {
                return;
            }
            System.Reflection.PropertyInfo isSet = tSignal.GetProperty("IsSet");
            new Thread(() =>
            {
                while (!stop.WaitOne(200))
                {
                    foreach (object signal in signals)
                    {
                        if ((bool)isSet.GetValue(signal))
                        {
                            stop.Set();
                        }
                    }
                }
            }) { IsBackground = true, Name = "sigterm" }.Start();
        }
    }
}
