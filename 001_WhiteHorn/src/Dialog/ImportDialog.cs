/*
 * Asks the user to choose one of two import sources with radio buttons and exposes the choice
 * through GetImportationMode. The constructor translates the captions and preselects the first
 * option. OK copies the radio state into the import field before closing, while Cancel closes
 * without touching it.
 */
using System;
using System.Windows.Forms;

namespace WhiteHorn.Dialog
{
    public partial class ImportDialog : Form
    {
        private IMPORTATION_MODE import;
        public enum IMPORTATION_MODE
        {
            MELVETO_OPC = 0,
            EVLANOR=1
        }
        
        public ImportDialog() {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string)this.lblTitle.Tag) != null) {
                this.lblTitle.Text = LANGUAGES.GetTranslation((string)this.lblTitle.Tag);
            }
            if ( LANGUAGES.GetTranslation((string)this.btnCancel.Tag) != null ) {
                this.btnCancel.Text = LANGUAGES.GetTranslation((string)this.btnCancel.Tag);
            }
            if ( LANGUAGES.GetTranslation( (string)this.btnOk.Tag ) != null ) {
                this.btnOk.Text = LANGUAGES.GetTranslation( (string)this.btnOk.Tag );
            }
            // Preselects the first option, so one button is checked when the dialog opens.
            this.rbOther.Checked = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Evlanor checked gives EVLANOR; otherwise the result is MELVETO_OPC.
            this.import = this.rbEvlanor.Checked ? IMPORTATION_MODE.EVLANOR : IMPORTATION_MODE.MELVETO_OPC;
            DialogResult = DialogResult.OK;
            // The FormClosing handler refuses to close while btnCancel is disabled, so it is
            // enabled here before Close.
            btnCancel.Enabled = true;
            Close();
        }

       
        private void ImportDialog_FormClosing(object sender, FormClosingEventArgs e) {
            // Cancelling the event keeps the form open, and Opacity stays unchanged.
            if ( !btnCancel.Enabled ) {
                e.Cancel = true;
                return;
            }
            this.Opacity = 0;
        }

        /// <summary>
        /// This is MELVETO_OPC (the enum's zero value) unless OK was pressed with Evlanor checked.
        /// </summary>
        public IMPORTATION_MODE GetImportationMode {
            get {
                return this.import;
            }
        }

        private void rb_CheckedChanged(object sender, EventArgs e) {
        }
    }
}
