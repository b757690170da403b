/*
 * Checks a server for a newer version on a background thread. If one exists, it downloads the
 * installer, asks the user, then launches the installer and exits. _isRunning allows one check at
 * a time and is cleared in the finally block. The response is read as two lines: a version number,
 * then the installer URL. _isManual records whether any request since the check began was manual,
 * so the user hears when nothing was found.
 */
using System;
using System.Text;
using System.Threading;
using Common;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Business
{
    public class CheckForUpdateLogic
    {
        private static bool _isManual = false;
        private static bool _isRunning = false;

        public static void Run(bool isManual)
        {
            // A manual request is never overwritten by a later automatic one.
            if (!_isManual)
                _isManual = isManual;
            if (_isRunning)
                return;
            _isRunning = true;
            Thread thread = new Thread(new ThreadStart(Run_Threaded));
            thread.IsBackground = true;
            thread.Start();
        }
        private static void Run_Threaded()
        {
            try
            {
                string responce = HttpRequestHelper.Request(Data.Config.CheckForUpdatesUrl, Encoding.UTF8, "GET", null);
                // A response starting "12\r\n" gives 12. A missing line or a non-numeric first
                // line throws, and the error is logged.
                var serverVersion = int.Parse(responce.Split('\n')[0].Trim('\r'));
                if (serverVersion <= Data.Config.CheckForUpdatesAppVersion)
                    return;
                var url = responce.Split('\n')[1].Trim('\r');
                // Only an installer from the update server itself (same scheme, host and port) is
                // downloaded and run.
                if (new Uri(url).GetLeftPart(UriPartial.Authority) != new Uri(Data.Config.CheckForUpdatesUrl).GetLeftPart(UriPartial.Authority))
                    return;
                // Cleared so the finally block stays silent once a newer version exists, even if
                // the user declines.
                _isManual = false;
                var buffer = HttpRequestHelper.Request(url);
                var installerPath = Path.Combine(Data.Config.CommonDataFolder, Path.GetFileName(url));
                File.WriteAllBytes(installerPath, buffer);
                if (MessageBox.Show("New application version is already available. Do you want to install?", "Check For Updates", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                Process.Start(installerPath);
                Application.Exit();
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while cheking for updates\r\n {0}", ex.ToString()));
            }
            finally
            {
                if (_isManual)
                    MessageBox.Show("New application version was not found.", "Check For Updates");
                _isManual = false;
                _isRunning = false;
            }
        }
    }
}
