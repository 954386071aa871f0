using System;
using System.Collections.Generic;
using Common;

namespace BTS9.Business
{
    /// <summary>
    /// A temperature chamber controller of a 9-series server, kept up to date from the controller
    /// list (PackTempBoxCtrlInfo), with its chambers. The 9-series client's own model of the
    /// chambers (BTS9.Business), beside the packets' Pack* parts.
    /// </summary>
    public class TempBoxController
    {
        public int NUID { get; set; }

        public ushort DevID { get; set; }

        public string Name { get; set; } = string.Empty;

        public string SN { get; set; } = string.Empty;

        public string IP { get; set; } = string.Empty;

        public string FirewareVer { get; set; } = string.Empty;

        public string HardwareVer { get; set; } = string.Empty;

        public bool IsOnline { get; set; }

        public DateTime BulidTime { get; set; }

        public List<TempBox> ListTempBox { get; } = new List<TempBox>();
    }

    /// <summary>
    /// A temperature chamber of a controller, with its areas.
    /// </summary>
    public class TempBox
    {
        public uint Index { get; set; }

        public int CtrlNUID { get; set; }

        public string TempBoxProtocalName { get; set; } = string.Empty;

        public string Ip { get; set; } = string.Empty;

        public List<TempBoxArea> ListTempBoxArea { get; } = new List<TempBoxArea>();
    }

    /// <summary>
    /// An area of a temperature chamber: the channels bound to it and its last run data.
    /// </summary>
    public class TempBoxArea
    {
        public byte AreaID { get; set; }

        public int TempBoxIndex { get; set; }

        public int CtrlNUID { get; set; }

        public List<Channel> BindChannels { get; } = new List<Channel>();

        public TempBoxEnum.TempBoxAreaRunStatus RunState { get; set; }

        public uint StatusValue { get; set; }

        public bool IsEnableCtrlParam { get; set; }

        public float CtrlTemperature { get; set; }

        public float CtrlHumidity { get; set; }

        public uint ParamEnValue { get; set; }

        public List<float> SampTemperature { get; set; } = new List<float>();

        public List<float> SampHumidity { get; set; } = new List<float>();
    }
}
