using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 公共方法: the program's settings, logs, time texts, key names, tab order, translation and the
    /// exchange checks the forms share.
    /// </summary>
    public class CommMethod
    {
        private static readonly object logLock = new object();
        private static readonly object configLock = new object();
        private static Configuration config;
        private static Dictionary<string, string> languageTexts;

        /// <summary>
        /// Reads an appSettings value of the running program's settings file; "" when the key is missing.
        /// </summary>
        public static string GetConfigValue(string key)
        {
            lock (configLock)
            {
                KeyValueConfigurationElement setting = Config.AppSettings.Settings[key];
                return setting == null ? string.Empty : setting.Value;
            }
        }

        /// <summary>
        /// Writes an appSettings value (added when missing) to the running program's settings file, saves
        /// it and refreshes the section so the next GetConfigValue reads the new value.
        /// </summary>
        public static void SetConfigValue(string key, string value)
        {
            lock (configLock)
            {
                if (Config.AppSettings.Settings[key] == null)
                {
                    Config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    Config.AppSettings.Settings[key].Value = value;
                }
                Config.Save(ConfigurationSaveMode.Modified);
            }
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// The running program's settings file (the test runner's one under a test runner), opened once
        /// and kept, so a value set here is read back at once (Mono does not refresh a reread section).
        /// </summary>
        private static Configuration Config
        {
            get
            {
                if (config == null)
                {
                    ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                    map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                    config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                }
                return config;
            }
        }

        /// <summary>
        /// Appends a line "time [source] msg" to Log\{logName}{yyyy-MM-dd}.log beside the program.
        /// </summary>
        public static void LogWriteFunc(string source, string msg, string logName)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, logName + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
                lock (logLock)
                {
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, source, msg, Environment.NewLine), Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Whether the exchange can switch do-not-disturb on an extension: the exchanges on which the
        /// program also sets extension rights (the blacklist brands of the desks), that is 华为, 星网锐捷,
        /// 亿联, 三汇, and Alcatel in SHAlcatel mode.
        /// </summary>
        public static bool isNoDisturb(Usingpbx usingpbx)
        {
            if (usingpbx == null)
            {
                return false;
            }
            switch (usingpbx.Brand)
            {
                case "华为":
                case "星网锐捷":
                case "亿联":
                case "三汇":
                    return true;
                case "Alcatel":
                    return usingpbx.Mode == "SHAlcatel";
                default:
                    return false;
            }
        }

        /// <summary>
        /// Whether the host answers a ping within a second. An address given as "ip:port" pings the ip.
        /// </summary>
        public static bool Ping(string ipAddress)
        {
            try
            {
                string host = ipAddress.Split(':')[0];
                using (Ping ping = new Ping())
                {
                    return ping.Send(host, 1000).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Connects this PC to the shares of the remote host with the user and password
        /// ("net use \\host /User:user password"); false when that fails or "net" is not there.
        /// </summary>
        public static bool Connect(string remoteHost, string userName, string passWord)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("net", string.Format("use \\\\{0} /User:{1} {2}", remoteHost, userName, passWord));
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                using (Process process = Process.Start(info))
                {
                    process.WaitForExit(15000);
                    return process.HasExited && process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                LogWriteFunc("CommMethod", "Connect： " + ex.Message, "CommMethod日志");
                return false;
            }
        }

        /// <summary>
        /// A count of seconds as "HH:mm:ss" (hours go past 24), e.g. 3725 -> "01:02:05".
        /// </summary>
        public static string GetTime(int seconds)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>
        /// A call's length in seconds as the "HH:mm:ss" text stored with the call record.
        /// </summary>
        public static string ConvertTime(int seconds)
        {
            return GetTime(seconds);
        }

        /// <summary>
        /// Reduces a key name to the digit it types ("D5" or "NumPad5" -> "5"); any other key gives "".
        /// </summary>
        public static string FilterSpecial(string keyName)
        {
            Match match = Regex.Match(keyName ?? string.Empty, "^(?:D|NumPad)([0-9])$");
            return match.Success ? match.Groups[1].Value : string.Empty;
        }

        /// <summary>
        /// Takes the read-only text boxes out of the tab order, through all child controls.
        /// </summary>
        public static void TabStop(Control.ControlCollection controls)
        {
            foreach (Control ctl in controls)
            {
                TextBoxBase textBox = ctl as TextBoxBase;
                if (textBox != null && textBox.ReadOnly)
                {
                    textBox.TabStop = false;
                }
                if (ctl.Controls.Count > 0)
                {
                    TabStop(ctl.Controls);
                }
            }
        }

        /// <summary>
        /// The English text of a Chinese UI text, from Language.txt beside the program (lines
        /// "Chinese TAB English"). Spaces around the text are ignored; unknown text comes back unchanged.
        /// </summary>
        public static string LanguageMethod(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            if (languageTexts == null)
            {
                Dictionary<string, string> texts = new Dictionary<string, string>();
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.txt");
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 2 && parts[0].Trim().Length > 0)
                        {
                            texts[parts[0].Trim()] = parts[1].Trim();
                        }
                    }
                }
                languageTexts = texts;
            }
            string english;
            return languageTexts.TryGetValue(text.Trim(), out english) ? english : text;
        }
    }
}
