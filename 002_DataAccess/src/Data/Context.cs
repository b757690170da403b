/*
 * Holds application-wide static state: the tray icon, application state, the USB drive collection
 * and the first-run action. The nested License class decides whether the application runs as a
 * trial. Its static constructor assigns the developer credentials and then runs Init, which
 * validates the serial stored in the registry through the licensing library and sets IsTrial.
 * Trial expiry counts days from a first-start time that is recorded in the registry on first read.
 */
using System.Windows.Forms;

namespace Data
{
    public class Context
    {
        public static System.Windows.Forms.NotifyIcon NotifyIcon { get; set; }
        /// <summary>
        /// Same literal that IsFileRequiredToCopy excludes from copying.
        /// </summary>
        public const string SYNCH_FILE_NAME_EXT = ".syncid";
        public static ApplicationStateEnum ApplicationState;
        public static UsbDriveCollection UsbDisks;
        public static FirstRunActionEnum FirstRunAction;

        /// <summary>
        /// Created here so UsbDisks is never null on first use.
        /// </summary>
        static Context()
        {
            UsbDisks = new UsbDriveCollection();
        }

        public class License
        {
            public static int UserSerialId;
            public static string DeveloperName;
            public static string DeveloperSerial;
            public static string PublicKey;
            public static bool IsTrial;

            /// <summary>
            /// Init must run last because it reads the name, serial and key assigned above. If Init
            /// throws, IsTrial keeps its initial true.
            /// </summary>
            static License()
            {
                DeveloperName = "Jordan Sample";
                DeveloperSerial = "YOUR_DEVELOPER_SERIAL";
                PublicKey = "YOUR_PUBLIC_KEY";
                IsTrial = true;
                Init();
            }

            public static string UserSerial
            {
                get
                {
                    //get empty string if serial is not set
                    return Common.RegistryHelper.GetSetting("appsettings", "serial", "");
                }
                set
                {
                    // Stored without dashes and upper-cased, so "ab-cd" is saved as "ABCD".
                    Common.RegistryHelper.SaveSetting("appsettings", "serial", value.Replace("-", "").ToUpper());
                }
            }

            public static bool UserSerialIsInBlackList
            {
                get
                {
                    // Only the exact value "A" counts as true. A missing setting reads as "" and
                    // so as false.
                    return Common.RegistryHelper.GetSetting("appsettings", "Backup", "") == "A";
                }
                set
                {
                    Common.RegistryHelper.SaveSetting("appsettings", "Backup", value ? "A" : "B");
                }
            }

            public static System.DateTime FirstApplicationStartTime
            {
                get
                {
                    System.DateTime firstApplicationStartTime;
                    // The first read with no parseable value saves the current time, so the trial
                    // counts from then and later reads return that value.
                    if (System.DateTime.TryParse(Common.RegistryHelper.GetSetting("appsettings", "Progress", ""), out firstApplicationStartTime))
                        return firstApplicationStartTime;
                    firstApplicationStartTime = System.DateTime.Now;
                    Common.RegistryHelper.SaveSetting("appsettings", "Progress", firstApplicationStartTime.ToString());
                    return firstApplicationStartTime;
                }
            }

            public static bool IsTrialExpired
            {
                get
                {
                    // && binds tighter than ||, so a blacklisted serial is expired even when
                    // valid. With TrialPeriod 30, a trial first started 31 days ago is expired.
                    return IsTrial && System.DateTime.Now.Subtract(FirstApplicationStartTime).TotalDays > Config.TrialPeriod || UserSerialIsInBlackList;
                }
            }

            private static void Init()
            {
                try
                {
                    SeriousBit.Licensing.SerialsManager sm =
                            new SeriousBit.Licensing.SerialsManager(DeveloperName, DeveloperSerial);
                    sm.PublicKey = PublicKey;
                    IsTrial = !sm.IsValid(UserSerial);
                    UserSerialId = sm.GetID(UserSerial);
                }
                catch (System.Exception ex)
                {
                    Common.CLogger.WriteLog(Common.ELogLevel.ERROR, ex.ToString());
                }
            }
        }
    }
}
