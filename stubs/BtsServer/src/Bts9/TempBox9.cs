using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace BtsServer.Bts9
{
    /// <summary>
    /// A temperature chamber controller of the 9.x mode: its NUID, name and chambers.
    /// </summary>
    public class TempBoxCtrl9
    {
        public uint Nuid { get; }

        public string Name { get; set; }

        public DateTime BuildTime { get; } = DateTime.Now;

        public List<TempBox9> ListBox { get; } = new List<TempBox9>();

        public TempBoxCtrl9(TempBoxSettings set)
        {
            Nuid = set.Nuid;
            Name = set.Name;
            for (int i = 1; i <= set.Boxes; i++)
            {
                TempBox9 box = new TempBox9 { Index = (byte)i };
                for (int j = 1; j <= set.Areas; j++)
                {
                    box.ListArea.Add(new TempArea9 { AreaID = (byte)j });
                }
                ListBox.Add(box);
            }
        }

        public TempArea9 LookForArea(byte btBox, byte btArea)
        {
            return ListBox.FirstOrDefault(p => p.Index == btBox)?.ListArea.FirstOrDefault(p => p.AreaID == btArea);
        }

        public void Tick()
        {
            foreach (TempArea9 area in ListBox.SelectMany(p => p.ListArea))
            {
                area.Tick();
            }
        }

        /// <summary>
        /// The controller as the list answer carries it: the controller, its chambers and each
        /// area's bound channels.
        /// </summary>
        public PackTempBoxCtrlInfo MakeInfo()
        {
            PackTempBoxCtrlInfo info = new PackTempBoxCtrlInfo
            {
                IsOnline = 1,
                ZwjInfo = new PackZwj { ZwjNuid = (int)Nuid, DevName = Name, ZwjIP = "127.0.0.1", ZwjSn = string.Format("TB{0:X8}", Nuid), FirewareVer = "1.0", HardwareVer = "1.0" },
                BulidTime = new PackTime { Value = PackTime.ToUInt64(BuildTime) },
            };
            foreach (TempBox9 box in ListBox)
            {
                PackTempBoxInfo boxInfo = new PackTempBoxInfo
                {
                    TempBoxIndex = box.Index,
                    TempBoxProtocalName = box.Protocol,
                    IP = "127.0.0.1",
                    TempBoxAreaCount = (byte)box.ListArea.Count,
                };
                foreach (TempArea9 area in box.ListArea)
                {
                    boxInfo.ListBindChl.Add(new PackTempBoxBindChl { Nuid = Nuid, TempBoxIndex = box.Index, AreaID = area.AreaID, ListBindChl = area.ListBindChl.ToList() });
                }
                info.ListTempBoxInfo.Add(boxInfo);
            }
            return info;
        }

        /// <summary>
        /// The controller's run data: each area's state, set and measured values.
        /// </summary>
        public PackTempBoxCtrlRunData MakeRunData()
        {
            PackTempBoxCtrlRunData data = new PackTempBoxCtrlRunData { Nuid = Nuid };
            foreach (TempBox9 box in ListBox)
            {
                PackTempBoxRunData boxData = new PackTempBoxRunData { TempBoxID = box.Index };
                foreach (TempArea9 area in box.ListArea)
                {
                    boxData.ListState.Add(new PackTempAreaState
                    {
                        AreaID = area.AreaID,
                        RunState = area.RunState,
                        State = area.RunState,
                        CtrlParamEnable = 1,
                        CtrlTemperature = area.SetTemp,
                        CtrlHumidity = area.SetHumidity,
                        ParamEn = 3,
                        TemperatureSamp = new List<float> { area.Temp },
                        HumiditySamp = new List<float> { area.Humidity },
                    });
                }
                data.ListTempBoxData.Add(boxData);
            }
            return data;
        }
    }

    /// <summary>
    /// A chamber: its number, the protocol it is driven by (the text of the protocol set) and its areas.
    /// </summary>
    public class TempBox9
    {
        public byte Index { get; set; }

        public string Protocol { get; set; } = string.Empty;

        public List<TempArea9> ListArea { get; } = new List<TempArea9>();
    }

    /// <summary>
    /// An area of a chamber: the channels bound to it, its set temperature and humidity, its run
    /// state (the last operation's number; 0 stopped) and the values measured, which move 0.5 ℃ and
    /// 1 % a second towards the set ones while it runs and towards 25 ℃ and 50 % while it does not.
    /// </summary>
    public class TempArea9
    {
        public byte AreaID { get; set; }

        public List<PackBindChl> ListBindChl { get; } = new List<PackBindChl>();

        public float SetTemp { get; set; } = 25;

        public float SetHumidity { get; set; } = 50;

        public byte RunState { get; set; }

        public float Temp { get; set; } = 25;

        public float Humidity { get; set; } = 50;

        public void Tick()
        {
            Temp = Toward(Temp, RunState != 0 ? SetTemp : 25, 0.5f);
            Humidity = Toward(Humidity, RunState != 0 ? SetHumidity : 50, 1f);
        }

        private static float Toward(float value, float target, float step)
        {
            return Math.Abs(target - value) <= step ? target : value + Math.Sign(target - value) * step;
        }
    }
}
