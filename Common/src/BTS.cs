using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Common
{
    public static class BTS
    {
        /// <summary>
        /// Whether a value is 0 within the precision the program shows values in.
        /// </summary>
        public static bool IsZero(double value)
        {
            return Math.Abs(value) < 1e-7;
        }

        /// <summary>
        /// The install folder of the Windows service of that name (the folder of its ImagePath in
        /// the registry). When no such service is installed (always without a Windows registry) it
        /// is the folder the service would be installed in, under Program Files, which then does
        /// not exist.
        /// </summary>
        public static string GetWindowsServiceInstallPath(string strServiceName)
        {
            string strProgramFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (string.IsNullOrEmpty(strProgramFiles))
            {
                strProgramFiles = Path.Combine(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory) ?? "/", "Program Files");
            }
            string strDefault = Path.Combine(strProgramFiles, strServiceName);
            try
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    return strDefault;
                }
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + strServiceName))
                {
                    string strImagePath = key?.GetValue("ImagePath") as string;
                    if (string.IsNullOrWhiteSpace(strImagePath))
                    {
                        return strDefault;
                    }
                    strImagePath = Environment.ExpandEnvironmentVariables(strImagePath.Trim());
                    // The path may be quoted and followed by arguments.
                    if (strImagePath.StartsWith("\""))
                    {
                        int nEnd = strImagePath.IndexOf('"', 1);
                        strImagePath = nEnd > 0 ? strImagePath.Substring(1, nEnd - 1) : strImagePath.Trim('"');
                    }
                    else
                    {
                        int nExe = strImagePath.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                        if (nExe > 0)
                        {
                            strImagePath = strImagePath.Substring(0, nExe + 4);
                        }
                    }
                    return Path.GetDirectoryName(strImagePath) ?? strDefault;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strDefault;
            }
        }

        /// <summary>
        /// What a party on a 9-series server connection is (1 byte in the connect packet).
        /// </summary>
        public enum eMIDDLETYPE : byte
        {
            Client = 1,
        }

        /// <summary>
        /// Whether a channel in a 9-series device tree is a main or an aux channel (1 byte).
        /// </summary>
        public enum EnumChlType : byte
        {
            Chl = 0,
            Aux = 1,
        }

        /// <summary>
        /// The folder of the program's settings files: Config beside the program, created when missing.
        /// </summary>
        public static string ConfigDir()
        {
            string strDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        /// <summary>
        /// The folder of the program, without a separator at the end.
        /// </summary>
        public static string ExePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// A 9-series device's step type code as a step type: the codes 0 to 5 are the record step
        /// types BTS_REC_REST to BTS_REC_STEP_CCCV_CHARGE in their order; any other code is a rest.
        /// </summary>
        public static StepType.type ChangeStepType(long nStepType)
        {
            if (nStepType < 0 || nStepType > StepType.type.BTS_REC_STEP_CCCV_CHARGE - StepType.type.BTS_REC_REST)
            {
                return StepType.type.BTS_REC_REST;
            }
            return StepType.type.BTS_REC_REST + (int)nStepType;
        }

        /// <summary>
        /// The language last set by RefreshLanguage.
        /// </summary>
        public static SysConfigParam.Language_Tpye Language { get; private set; }

        public static void RefreshLanguage(SysConfigParam.Language_Tpye language)
        {
            RefreshLanguage(language, null, true);
        }

        /// <summary>
        /// Switches the text resources to the language (or to culture, when given) and, with
        /// bCurrentThread, the calling thread's UI culture too.
        /// </summary>
        public static void RefreshLanguage(SysConfigParam.Language_Tpye language, CultureInfo culture, bool bCurrentThread)
        {
            Language = language;
            culture = culture ?? CultureInfo.GetCultureInfo(language == SysConfigParam.Language_Tpye.English ? "en" : "zh-CN");
            Resource.Resource.Culture = culture;
            Resource.Resource1.Culture = culture;
            Resource.Resource2.Culture = culture;
            Resource.ResourceN.Culture = culture;
            if (bCurrentThread)
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// Number conversions of step values (Convert's rounding: to the nearest, halves to even).
        /// </summary>
        public static uint ToUInt32(double value)
        {
            return Convert.ToUInt32(value);
        }

        public static int ToInt32(double value)
        {
            return Convert.ToInt32(value);
        }

        public static float ToFloat(double value)
        {
            return Convert.ToSingle(value);
        }

        public static double ToDouble(float value)
        {
            return Convert.ToDouble(value);
        }
    }
}
