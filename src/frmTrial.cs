using System;
using System.Windows.Forms;

namespace EasyTVRadio
{
    /// <summary>
    /// Runs the trial check once and lets the main window open only while the trial runs.
    /// </summary>
    public partial class frmTrial : Form
    {
        public bool Continue = false;

        public frmTrial(string strDataPath, bool blnFirstRun)
        {
            InitializeComponent();
            // Validate.validate_data returns false while the trial runs, true when it stops.
            if (EasyTVRadio.Validate.validate_data(strDataPath, blnFirstRun))
            {
                btnContinue.Enabled = false;
                if (EasyTVRadio.Validate.getErrCode == 1)
                    lblMessage.Text = "The trial record is damaged or missing. Easy TV Radio cannot start.";
                else if (EasyTVRadio.Validate.getErrCode == 2)
                    lblMessage.Text = "Your computer's date is earlier than the start of the trial. Easy TV Radio cannot start.";
                else
                    lblMessage.Text = "The 15 days of the trial are over. Easy TV Radio cannot start.";
            }
            else
            {
                lblMessage.Text = "You have " + (15 - EasyTVRadio.Validate.getDLeft) + " days left in your trial.";
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Continue = true;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Continue = false;
            this.Close();
        }
    }
}
