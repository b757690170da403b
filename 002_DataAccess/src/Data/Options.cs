/*
 * Loads the options lazily on the first use of Instance and keeps that one object for the rest of
 * the run. Every later caller shares and mutates the same object, and Save writes that object back
 * to the same path.
 */
using System.IO;

namespace Data
{
    /// <summary>
    /// The user's options, kept between runs as XML (Common.Serializer) in the per-user data
    /// folder. Instance is what was saved last, else the defaults of DefaultInit.
    /// </summary>
    public class Options
    {
        private static Options _instance;

        private static string FilePath
        {
            get { return Path.Combine(Config.UserDataFolder, "Options.xml"); }
        }

        public static Options Instance
        {
            get
            {
                if (_instance == null)
                {
                    if (File.Exists(FilePath))
                        _instance = Common.Serializer.Load(FilePath, typeof(Options)) as Options;
                    // The as cast turns a result that is null or of another type into null, so the
                    // getter falls back to the defaults instead of failing.
                    if (_instance == null)
                        _instance = DefaultInit();
                }
                return _instance;
            }
        }

        public bool IsAlwaysInTray { get; set; }
        public bool IsAutoRegister { get; set; }
        public bool EnableSound { get; set; }
        public bool EnableTooltipNotifier { get; set; }
        public bool CheckForUpdates { get; set; }
        public int SyncPointSleepTimeout { get; set; }
        public int SuggestToBackupEveryNDays { get; set; }

        public static Options DefaultInit()
        {
            Options options = new Options();
            options.IsAlwaysInTray = false;
            options.IsAutoRegister = true;
            options.EnableSound = true;
            options.EnableTooltipNotifier = true;
            options.CheckForUpdates = true;
            options.SyncPointSleepTimeout = 60;
            options.SuggestToBackupEveryNDays = 7;
            return options;
        }

        /// <summary>
        /// Changes made to Instance's properties stay in memory until this is called; a later run
        /// reads whatever was written here.
        /// </summary>
        public void Save()
        {
            Common.Serializer.Save(FilePath, this);
        }
    }
}
