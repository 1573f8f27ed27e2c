/*
 * Shows a borderless modal prompt for an event name, filled in with the name passed to the
 * constructor. The label and buttons are translated through LANGUAGES, using each control's Tag as
 * the key. OK, or Enter in the text box, accepts a non-blank name and closes with DialogResult.OK,
 * while Cancel closes with DialogResult.Cancel. The caller then reads the name through
 * GetEventName, which still holds the original name after a cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using vCommonTools;
using WhiteHorn.Dialog;
using CyneDex;

namespace WhiteHorn.Timer
{
    public class EventInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts as the name passed in and is replaced only when OK accepts a non-blank entry.
        /// </summary>
        private string eventName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblEventName;
        private vCommonTools.vButton btnCancel;
        private vCommonTools.vButton btnOk;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EventInputForm(string name)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            eventName = name;
            tbName.Text = name;

            // Each translation uses the control's Tag as its key; a null result keeps the designer
            // text.
            if (LANGUAGES.GetTranslation((string)lblEventName.Tag) != null)
                lblEventName.Text = LANGUAGES.GetTranslation((string)lblEventName.Tag);

            if (LANGUAGES.GetTranslation((string)btnOk.Tag) != null)
                btnOk.Text = LANGUAGES.GetTranslation((string)btnOk.Tag);

            if (LANGUAGES.GetTranslation((string)btnCancel.Tag) != null)
                btnCancel.Text = LANGUAGES.GetTranslation((string)btnCancel.Tag);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void EventInputForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Zero opacity hides the form at once while the close goes on.
            this.Opacity = 0;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Blank or whitespace-only input shows a message and keeps the dialog open; an
            // accepted name is stored as typed, without trimming.
            if (tbName==null || "".Equals(tbName.Text.Trim()))
            {
                WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1028") != null ? LANGUAGES.GetTranslation("1028") : "Invalid project name!", WhiteHorn.Dialog.Message.MessageButtons.OK);
                tbName.Focus();
                return;
            }            
            
            eventName = tbName.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();            
        }
        
        public string GetEventName()
        {
            return eventName;
        }

        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ('\r'.Equals(e.KeyChar))
            {
                e.Handled = true;
                // Enter runs the OK logic directly with null event args; marking the key handled
                // keeps the carriage return out of the box.
                btnOk_Click(this, null);
            }            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The background image is disposed on every Dispose call, whatever the disposing flag,
            // before the designer components and the base form.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventInputForm));
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblEventName = new System.Windows.Forms.Label();
            this.btnCancel = new vCommonTools.vButton();
            this.btnOk = new vCommonTools.vButton();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbName.Location = new System.Drawing.Point(102, 45);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(216, 20);
            this.tbName.TabIndex = 0;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // lblEventName
            // 
            this.lblEventName.AutoSize = true;
            this.lblEventName.BackColor = System.Drawing.Color.Transparent;
            this.lblEventName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEventName.Location = new System.Drawing.Point(12, 48);
            this.lblEventName.Name = "lblEventName";
            this.lblEventName.Size = new System.Drawing.Size(66, 13);
            this.lblEventName.TabIndex = 1;
            this.lblEventName.Tag = "47";
            this.lblEventName.Text = "Event Name";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyCap")));
            this.btnCancel.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyLeftCap")));
            this.btnCancel.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyRightCap")));
            this.btnCancel.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = null;
            this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(162, 84);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCancel.Tooltip = null;
            this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyCap")));
            this.btnOk.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyLeftCap")));
            this.btnOk.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyRightCap")));
            this.btnOk.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Icon = null;
            this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(243, 84);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 12;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnOk.Tooltip = null;
            this.btnOk.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnOk.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // EventInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblEventName);
            this.Controls.Add(this.tbName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EventInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventInputForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
