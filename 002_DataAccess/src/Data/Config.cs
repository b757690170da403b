/*
 * Holds the application settings as static fields, which the static constructor fills once, on
 * first use of Config, from appSettings, from Windows Forms data folders and from built-in values.
 * Paths are resolved against either the application base directory or the per-user data folder.
 * Any parse failure in the constructor makes the type unusable.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;

namespace Data
{
    public class Config
    {
        public static string ApplicationPath;
        public static string ConnectionString;
        public static string DBFilePath;
        public static string StoredProceduresPath;
        public static string SyncTargetPath;
        public static string BackupTargetPath;
        public static string BackupTargetPath_DateTimeFormat;
        public static string SoundPath;
        public static string CommonDataFolder;
        public static string UserDataFolder;
        public static string BuyNowUrl;
        public static string HelpUrl;
        public static string CompanyUrl;
        public static string CompanyName;
        public static string ApplicationName;
        public static string ApplicationFullName;
        public static bool IsDebug;
        public static string DateTimeFormat;
        public static string TimeSpanFormat;
        public static int CheckForUpdatesAppVersion;
        public static string CheckForUpdatesUrl;
        public static string ActivateUrl;
        public static string BlackListFileUrl;
        public static int TrialPeriod;

        /// <summary>
        /// Field order matters: UserDataFolder must be assigned before ConnectionString and
        /// DBFilePath, which both depend on it.
        /// </summary>
        static Config()
        {
            ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            SyncTargetPath = ConfigurationSettings.AppSettings["SyncTargetPath"];
            BackupTargetPath = ConfigurationSettings.AppSettings["BackupTargetPath"];
            BackupTargetPath_DateTimeFormat = ConfigurationSettings.AppSettings["BackupTargetPath_DateTimeFormat"];
            CommonDataFolder = Application.CommonAppDataPath;
            UserDataFolder = Application.LocalUserAppDataPath;
            BuyNowUrl = "http://norlerix.com/Backup-Software-Application";
            HelpUrl = "http://norlerix.com/Flash-Drive-FAQs";
            CompanyUrl = "http://www.NorleRix.com";
            CompanyName = "NorleRix.com, LLC";
            ApplicationName = "ZENBERA Flash Drive Sync";
            ApplicationFullName = "ZENBERA Flash Drive Sync 1.0";
            // bool.Parse throws when the IsDebug key is missing or not "true"/"false", so the
            // static constructor fails and every later access to Config throws
            // TypeInitializationException.
            IsDebug = bool.Parse(ConfigurationSettings.AppSettings["IsDebug"]);
            DateTimeFormat = ConfigurationSettings.AppSettings["DateTimeFormat"];
            TimeSpanFormat = ConfigurationSettings.AppSettings["TimeSpanFormat"];
            // int.Parse likewise throws for a missing or non-numeric value.
            CheckForUpdatesAppVersion = int.Parse(ConfigurationSettings.AppSettings["CheckForUpdatesAppVersion"]);
            CheckForUpdatesUrl = ConfigurationSettings.AppSettings["CheckForUpdatesUrl"];
            ActivateUrl = "http://appmgr.norlerix.com/serialusage_register.aspx?applicationname={0}&serial={1}&cpuid={2}";
            BlackListFileUrl = "http://appmgr.norlerix.com/a.txt";
            TrialPeriod = 14;

            // The configured connection string is a format string; its {0} placeholder receives
            // the per-user data folder.
            ConnectionString = string.Format(ConfigurationSettings.AppSettings["ConnectionString"],
                UserDataFolder);
            // The configured value is treated as relative to the application's base directory.
            StoredProceduresPath = Path.Combine(ApplicationPath, ConfigurationSettings.AppSettings["StoredProceduresPath"]);
            SoundPath = Path.Combine(ApplicationPath, "Sound");
            // The database file is kept under the per-user data folder, not beside the executable.
            DBFilePath = Path.Combine(UserDataFolder, "DB\\UsbDriveBackup.mdb");
        }
    }
}
