/*
 * Lets the user view and enter a license key. Load shows the serial stored in Context.License. OK
 * checks the typed key with a SerialsManager built from the developer name, developer serial and
 * public key held there. A valid key is stored, and an activation request carrying the application
 * name, the serial and the CPU id is sent to Config.ActivateUrl.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SeriousBit.Licensing;
using Common;
using Data;

namespace Win
{
    public partial class RegistrationForm : XtraForm
    {
        public RegistrationForm()
        {
            InitializeComponent();
        }

        private void RegistrationForm_Load(object sender, EventArgs e)
        {
            txtSerial.Text = Context.License.UserSerial;
        }        

        private void btnOk_Click(object sender, EventArgs e)
        {
            ValidateSerial(txtSerial.Text);            
        }               

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ValidateSerial(string serial)
        {
            SerialsManager sm = new SerialsManager(Context.License.DeveloperName, Context.License.DeveloperSerial);
            sm.PublicKey = Context.License.PublicKey;
            bool isValid = sm.IsValid(serial);
            if (isValid)
            {
                // The key is stored before activation is attempted, so a failed request still
                // leaves it in place.
                Context.License.UserSerial = txtSerial.Text;
                try
                {
                    // Activation errors are only logged, so the success message and close follow
                    // even when the request fails.
                    HttpRequestHelper.Request(string.Format(Config.ActivateUrl, Config.ApplicationName, Context.License.UserSerial, sm.GetCPUID()));
                }
                catch (Exception ex)
                {
                    CLogger.WriteLog(ELogLevel.FATAL, ex.ToString());
                }
                MessageBox.Show("Serial is valid. Application registered successfully.", Config.ApplicationName);                
                Close();
            }
            else
            {
                // The form stays open on an invalid key so another can be entered.
                MessageBox.Show("Serial is not valid.", Config.ApplicationName);
            }
        }
    }
}
