using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace BtsServer
{
    /// <summary>
    /// The stand-in's settings file (BtsServer.json beside the program): the port, the version it
    /// pushes, the bts63 account, where the data files go, the devices and the tests to run.
    /// </summary>
    public class Settings
    {
        public int Port { get; set; } = 6000;

        /// <summary>
        /// The port of the 9.x mode (--bts9): the 9-series protocol, Client9's default 9003.
        /// </summary>
        public int Port9 { get; set; } = 9003;

        /// <summary>
        /// The 9-series server's database (bts902, Common/sql/bts9.sql) the 9.x mode records in.
        /// </summary>
        public DbSettings Database9 { get; set; } = new DbSettings { Name = "bts902" };

        /// <summary>
        /// The 9-series server's version text the 9.x mode answers the connect with.
        /// </summary>
        public string ServerVersion9 { get; set; } = "9.1.5.20240601.R5";

        /// <summary>
        /// The temperature chamber controllers the 9.x mode serves.
        /// </summary>
        public List<TempBoxSettings> TempBoxes9 { get; set; } = new List<TempBoxSettings>();

        /// <summary>
        /// Folder of the files served by GUID (GET_SIM_FILE / GET_ZWJ_FILE): &lt;guid&gt;.cnd,
        /// &lt;guid&gt;.step, &lt;guid&gt;.sim (the GUID as 32 hex digits, Guid "N"); a relative path is
        /// taken beside the settings file.
        /// </summary>
        public string GuidDir { get; set; } = "GuidFiles";

        /// <summary>
        /// The server version pushed after login: a name of the client's ServerVersion enum.
        /// </summary>
        public string ServerVersion { get; set; } = "ver1888";

        /// <summary>
        /// The server's version text; the client reads a build date in brackets at its end
        /// ("name(yyyy.M.d)") and turns on what the server has from that date on (FLUSH_DF from
        /// 2018.9.18, among others).
        /// </summary>
        public string ServerVersionText { get; set; } = "BtsServer stand-in(2024.6.1)";

        public DbSettings Database { get; set; } = new DbSettings();

        /// <summary>
        /// Folder of the tests' data files; a relative path is taken beside the settings file.
        /// </summary>
        public string DataDir { get; set; } = "NdcData";

        public List<DevSettings> Devices { get; set; } = new List<DevSettings>();

        public List<TestSettings> Tests { get; set; } = new List<TestSettings>();

        /// <summary>
        /// The user groups and users the server starts with (SET_POPEDOM replaces them); when
        /// the settings have none, an admin group with the user admin (no password).
        /// </summary>
        public List<GroupSettings> Groups { get; set; }
        public List<UserSettings> Users { get; set; }

        public static Settings Load(string strPath)
        {
            Settings settings = JsonConvert.DeserializeObject<Settings>(File.ReadAllText(strPath));
            if (!Path.IsPathRooted(settings.DataDir))
            {
                settings.DataDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(strPath)), settings.DataDir);
            }
            if (!Path.IsPathRooted(settings.GuidDir))
            {
                settings.GuidDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(strPath)), settings.GuidDir);
            }
            return settings;
        }
    }

    public class DbSettings
    {
        public string Host { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 3306;
        public string User { get; set; } = "BtsClient";
        public string Password { get; set; } = "<mysql-password>";
        public string Name { get; set; } = "bts63";

        public string ConnectionString
        {
            get
            {
                return string.Format("Server={0};Port={1};Database={2};User Id={3};Password={4};CharSet=utf8;SslMode=None",
                    Host, Port, Name, User, Password);
            }
        }
    }

    public class DevSettings
    {
        /// <summary>
        /// A Common.DevType.type name.
        /// </summary>
        public string Type { get; set; }
        public ushort Id { get; set; }
        public ushort Version { get; set; } = 1;

        /// <summary>
        /// The real-time data generation (70, 70Ex, 76, 76Ex, 79, 80); empty for the family's.
        /// </summary>
        public string RtData { get; set; }
        public List<UnitSettings> Units { get; set; } = new List<UnitSettings>();
        public List<AuxSettings> Aux { get; set; } = new List<AuxSettings>();

        /// <summary>
        /// The program block (from 0) at which an upgrade of the device fails; -1 never.
        /// </summary>
        public int FailUpgradeAt { get; set; } = -1;

        /// <summary>
        /// The jigs of the device's formation PLC and the floors of its press beds; 0 none.
        /// </summary>
        public int Plc { get; set; }

        /// <summary>
        /// The device is listed offline (status 0): it serves nothing, but may be deleted.
        /// </summary>
        public bool Offline { get; set; }
    }

    /// <summary>
    /// A user group of the server's user rights (权限); Admin groups may do everything.
    /// </summary>
    public class GroupSettings
    {
        public string Name { get; set; }
        public bool Admin { get; set; }
    }

    public class UserSettings
    {
        public string Name { get; set; }
        public string Pwd { get; set; } = string.Empty;
        public string Group { get; set; }
    }

    /// <summary>
    /// A temperature chamber controller: its NUID and name, its chambers (numbered from 1) and the
    /// areas of each.
    /// </summary>
    public class TempBoxSettings
    {
        public uint Nuid { get; set; }
        public string Name { get; set; } = string.Empty;
        public int Boxes { get; set; } = 1;
        public int Areas { get; set; } = 1;
    }

    public class UnitSettings
    {
        public byte Id { get; set; }
        public List<int> Channels { get; set; } = new List<int>();
    }

    public class AuxSettings
    {
        public byte Unit { get; set; }
        public int Chl { get; set; }
        public int AuxId { get; set; }

        /// <summary>
        /// A Common.DataFlag.type name (Temp, Volt ...).
        /// </summary>
        public string Kind { get; set; } = "Temp";
    }

    public class TestSettings
    {
        public string Type { get; set; }
        public ushort DevId { get; set; }
        public byte Unit { get; set; }
        public int Chl { get; set; }
        public string StepName { get; set; } = string.Empty;
        public string TestName { get; set; } = string.Empty;
        public string Creator { get; set; } = string.Empty;
        public string Barcode { get; set; } = string.Empty;
        public int Cycles { get; set; } = 1;

        /// <summary>
        /// The simulated cell's capacity: 0 % state of charge is 3.0 V open circuit, 100 % is 4.2 V.
        /// </summary>
        public double CapacityAh { get; set; } = 1;

        /// <summary>
        /// Seconds after the stand-in starts.
        /// </summary>
        public int StartAfter { get; set; }

        public List<StepSettings> Steps { get; set; } = new List<StepSettings>();
    }

    public class StepSettings
    {
        /// <summary>
        /// Rest, CC_Chg, CC_DChg or CCCV_Chg (Common.StepType.type names).
        /// </summary>
        public string Type { get; set; }
        public double Curr { get; set; }
        public double Volt { get; set; }
        public double CutoffCurr { get; set; }
        public int Time { get; set; }
        public int RecordTime { get; set; } = 10;
    }
}
