using System;
using System.Globalization;
using System.Windows.Forms;
using AntiTheftConfigurator.Localization;

namespace AntiTheftConfigurator
{
    /// <summary>
    /// Asks before the alarm is armed and the workstation locked: OK or Cancel.
    /// </summary>
    public partial class fConfirmArming : Form
    {
        public fConfirmArming()
        {
            // The designer makes OK the AcceptButton and Cancel the CancelButton. Enter and Esc
            // therefore close the dialog with those results.
            InitializeComponent();
            // Must run after InitializeComponent: the labels exist only then, and these texts
            // replace the designer's "Confirm", "OK" and "Cancel".
            BindResources();
        }

        private void BindResources()
        {
            this.Text              = AWAntiTheft.ResourceManager.GetString("confirm_lock_title", CultureInfo.CurrentUICulture);
            lblInstructions1.Text  = AWAntiTheft.ResourceManager.GetString("ConfirmArming_lblInstructions1", CultureInfo.CurrentUICulture);
            lblInstructions2.Text  = AWAntiTheft.ResourceManager.GetString("ConfirmArming_lblInstructions2", CultureInfo.CurrentUICulture);
            btnOK.Text             = AWAntiTheft.ResourceManager.GetString("CofirmArming_ok_btn", CultureInfo.CurrentUICulture);
            btnCancel.Text         = AWAntiTheft.ResourceManager.GetString("ConfirmArming_cancel_btn", CultureInfo.CurrentUICulture);
        }
    }
}
