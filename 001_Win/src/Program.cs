using System;
using System.Diagnostics;
using System.Windows.Forms;
using Business;
using Data;

namespace Win
{
    static class Program
    {
        /// <summary>
        /// While the copy is a trial, the buy-now popup comes first; an expired trial acts on its
        /// choice and ends without the main window. The synchronization threads and the
        /// flash-drive poller are foreground threads, so they are stopped on the way out.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                if (Context.License.IsTrial)
                    new BuyNowPopUpForm().ShowDialog();

                if (Context.License.IsTrialExpired)
                {
                    MessageBox.Show("Your trial has expired. Please buy a license to keep using the application.", Config.ApplicationName);
                    if (Context.FirstRunAction == FirstRunActionEnum.BuyNow)
                        Process.Start(Config.BuyNowUrl);
                    if (Context.FirstRunAction == FirstRunActionEnum.EnterLicense)
                        new RegistrationForm().ShowDialog();
                    return;
                }

                if (Options.Instance.CheckForUpdates)
                    CheckForUpdateLogic.Run(false);

                Application.Run(Controller.GetMainForm());
            }
            finally
            {
                // Mono fails at shutdown on a tray icon that was left visible.
                if (Context.NotifyIcon != null)
                    Context.NotifyIcon.Visible = false;
                SynchronizationLogic.StopAll();
                Usb.UsbDriveManager.StopAll();
            }
        }
    }
}
