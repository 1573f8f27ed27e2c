/*
 * Edits the address settings of one device entry and stores them as an XML parameter string in the
 * component tech data. Assigning TechData stores the object and runs ParseParameter, which reads
 * the stored "ave" element into the controls. TestValues later validates the controls and, on
 * success, writes a new "ave" element back to techData.Param. When the PID is "8006" the plain hex
 * address box is hidden and a panel with zone, mode and function lists takes its place; for other
 * PIDs only the hex box is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// The host must assign TechData before calling TestValues, because both read techData.PID and
    /// TestValues writes techData.Param.
    /// </summary>
    public class AVE_info : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name of the node built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "info";

        /// <summary>
        /// Set through TechData; ParseParameter may replace its PID and TestValues replaces its
        /// Param.
        /// </summary>
        private IComponentTechData techData;
        private System.Windows.Forms.Label lblAddrThermo;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Panel pnlThermo;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lblMode;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AVE_info()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Label Tag values hold translation keys; the designer text stays when no translation
            // is found.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
            {
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblAddrThermo.Tag) != null)
            {
                lblAddrThermo.Text = LANGUAGES.GetTranslation((string)lblAddrThermo.Tag);
            }
            // Fills zones 1 to 15, so list index 0 is zone 1; the number is appended directly to
            // the text, e.g. "Thermostat Zone7" at index 6.
            for (int i = 1; i <= 15; i++)
            {
                cbAddress.Items.Add((LANGUAGES.GetTranslation("ave006") != null ? LANGUAGES.GetTranslation("ave006") : "Thermostat Zone") + i);
            }

            // Mode and function lists are stored by index, so this order must match the mode and
            // fid numbers written by TestValues and read by ParseParameter.
            cbMode.Items.Add(LANGUAGES.GetTranslation("ave007") != null ? LANGUAGES.GetTranslation("ave007") : "Slave");
            cbMode.Items.Add(LANGUAGES.GetTranslation("ave008") != null ? LANGUAGES.GetTranslation("ave008") : "Standalone");

            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave009") != null ? LANGUAGES.GetTranslation("ave009") : "Work");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave010") != null ? LANGUAGES.GetTranslation("ave010") : "Season");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave011") != null ? LANGUAGES.GetTranslation("ave011") : "Speed");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave012") != null ? LANGUAGES.GetTranslation("ave012") : "Temperature Set Point");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave013") != null ? LANGUAGES.GetTranslation("ave013") : "Current temperature");

            
            // Widens each drop-down list to its widest measured item, never below the control's
            // own width, so long translations are not cut off.
            Graphics g = this.CreateGraphics();
            int newWidth = cbAddress.Width;
            for (int i = 0; i < cbAddress.Items.Count; i++)
            {
                if (newWidth < (int)g.MeasureString((string)cbAddress.Items[i], cbAddress.Font).Width)
                {
                    SizeF sizef = g.MeasureString((string)cbAddress.Items[i], cbAddress.Font);
                    newWidth = (int)sizef.Width;
                }
            }
            cbAddress.DropDownWidth = newWidth;
            newWidth = cbMode.Width;
            for (int i = 0; i < cbMode.Items.Count; i++)
            {
                if (newWidth < (int)g.MeasureString((string)cbMode.Items[i], cbMode.Font).Width)
                {
                    SizeF sizef = g.MeasureString((string)cbMode.Items[i], cbMode.Font);
                    newWidth = (int)sizef.Width;
                }
            }
            cbMode.DropDownWidth = newWidth;
            newWidth = cbFunction.Width;
            for (int i = 0; i < cbFunction.Items.Count; i++)
            {
                if (newWidth < (int)g.MeasureString((string)cbFunction.Items[i], cbFunction.Font).Width)
                {
                    newWidth = (int)g.MeasureString((string)cbFunction.Items[i], cbFunction.Font).Width;
                }
            }
            cbFunction.DropDownWidth = newWidth;
            // Releases the Graphics object created above for measuring.
            if (g != null)
            {
                g.Dispose();
                g = null;
            }
        }

        /// <summary>
        /// Returns null when tech is null; otherwise builds an "info" node with iid, pid and the
        /// tech SID as attributes and descr as its value. The uiData argument is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;
            string[] attrNames = new string[3] { "iid", "pid", "sid" };
            string[] attrValues = new string[3] { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor(UI_NAME, attrNames, attrValues);
            vxd.SetTagValue(UI_NAME, descr, true);
            return vxd.GetXmlData();
        }

        /// <summary>
        /// Server ids advance by one, e.g. 41 gives 42.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Loads the stored parameter into the controls and picks the layout; returns true only
        /// when an "ave" element was read, and false for a null parameter, a string that cannot be
        /// loaded or one without an "ave" value.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // Sets the layout from the current PID first, so the early return for a null parameter
            // still shows the matching controls.
            if (techData != null && techData.PID != null)
            {
                if (techData.PID == "8006")
                {
                    tbAddress.Visible = false;
                    lblAddress.Visible = false;
                    // Moves the thermostat panel up to where the hidden address box was.
                    pnlThermo.Top = tbAddress.Top;
                    pnlThermo.Visible = true;
                }
                else
                {
                    tbAddress.Visible = true;
                    lblAddress.Visible = true;
                    pnlThermo.Visible = false;
                }   
            }
            // A null parameter clears the hex address but leaves the list selections as they were.
            if (param == null)
            {
                tbAddress.Text = "";
                return false;
            }
            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor();
            if (vxd.LoadDataFromString("root", param))
            {
                if (vxd.GetTagValue("ave") != null)
                {
                    // The pid stored in the parameter, if any, replaces techData.PID, and the branch
                    // below follows the resulting value.
                    if (vxd.GetNodeAttributes("ave")["pid"] != null) techData.PID = vxd.GetNodeAttributes("ave")["pid"].Value;
                    if (techData.PID == "8006")
                    {
                        // -1 means no selection; any parse error below also maps to -1.
                        int n = -1;
                        if (vxd.GetNodeAttributes("ave")["adr"] != null)
                        {
                            try
                            {
                                // The hex adr value holds the zone in its upper four bits, offset
                                // by one: "30" is 48, 48 >> 4 is 3, minus 1 gives index 2, which
                                // is zone 3. This reverses the encoding in TestValues.
                                n = (Convert.ToInt16(vxd.GetNodeAttributes("ave")["adr"].Value, 16) >> 4) - 1;
                            }
                            catch
                            {
                                n = -1;
                            }
                        }
                        // An index past the end of the list, such as 30 from adr "1f0", clears the
                        // selection instead of selecting.
                        if (n < cbAddress.Items.Count)
                        {
                            cbAddress.SelectedIndex = n;
                        }
                        else
                        {
                            cbAddress.SelectedIndex = -1;
                        }
                        if (vxd.GetNodeAttributes("ave")["fid"] != null)
                        {
                            try
                            {
                                // fid is a decimal index into cbFunction.
                                n = Convert.ToInt16(vxd.GetNodeAttributes("ave")["fid"].Value);
                            }
                            catch
                            {
                                n = -1;
                            }
                        }
                        if (n < cbFunction.Items.Count)
                        {
                            cbFunction.SelectedIndex = n;
                        }
                        else
                        {
                            cbFunction.SelectedIndex = -1;
                        }
                        if (vxd.GetNodeAttributes("ave")["mode"] != null)
                        {
                            try
                            {
                                // mode is a decimal index into cbMode.
                                n = Convert.ToInt16(vxd.GetNodeAttributes("ave")["mode"].Value);
                            }
                            catch
                            {
                                n = -1;
                            }
                        }
                        if (n < cbMode.Items.Count)
                        {
                            cbMode.SelectedIndex = n;
                        }
                        else
                        {
                            cbMode.SelectedIndex = -1;
                        }

                        // Thermostat layout: the panel replaces the hex address box, and
                        // TestValues takes the hidden box as the sign to validate the lists.
                        tbAddress.Visible = false;
                        lblAddress.Visible = false;
                        pnlThermo.Top = tbAddress.Top;
                        pnlThermo.Visible = true;

                    }
                    else
                    {
                        // For other PIDs adr is shown as stored, without conversion; a missing
                        // attribute gives an empty box.
                        tbAddress.Text = vxd.GetNodeAttributes("ave")["adr"] != null ? vxd.GetNodeAttributes("ave")["adr"].Value : "";

                        tbAddress.Visible = true;
                        lblAddress.Visible = true;
                        pnlThermo.Visible = false;
                    }
                }
                else
                {
                    // Without an "ave" value, and likewise when loading fails below, the control
                    // falls back to the hex box layout whatever the PID.
                    tbAddress.Text = "";

                    tbAddress.Visible = true;
                    lblAddress.Visible = true;
                    pnlThermo.Visible = false;

                    return false;
                }
            }
            else
            {
                tbAddress.Text = "";

                tbAddress.Visible = true;
                lblAddress.Visible = true;
                pnlThermo.Visible = false;

                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets or sets the new tech data
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                // Stored before parsing because ParseParameter reads and may replace techData.PID.
                techData = value;
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Used to test the data entered in the user interface
        /// </summary>
        /// <returns>NULL if all user data is valid or a control that indicates
        //           what is wrong on the user interface</returns>
        public System.Windows.Forms.Control TestValues()
        {
            // Returns the first control whose input is invalid, after showing a message; returns
            // null after writing the new parameter to techData.Param.
            int addr;
            // A visible hex box means the non-thermostat layout; its text must be hex from 1 to
            // EF, so "a0" (160) passes and "f0" (240) fails.
            if (tbAddress.Visible)
            {
                try
                {
                    addr = Convert.ToInt32(tbAddress.Text.Trim(), 16);
                    // Throwing here reuses the catch below, so a range error and a parse error
                    // show the same message.
                    if (addr < 1 || addr > 0xEF) throw new Exception();
                }
                catch
                {
                    Dialog.Message.Show(LANGUAGES.GetTranslation("1252") != null ? LANGUAGES.GetTranslation("1252") : "Wrong address.\r\nAccepted values 1..EF",
                        Dialog.Message.MessageButtons.OK);
                    return tbAddress;
                }

            }
            else
            {
                // The thermostat layout needs a zone, a function and a mode, checked in that
                // order.
                if (cbAddress.SelectedIndex == -1)
                {
                    Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                        Dialog.Message.MessageButtons.OK);
                    return cbAddress;
                }
                if (cbFunction.SelectedIndex == -1)
                {
                    Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                        Dialog.Message.MessageButtons.OK);
                    return cbFunction;
                }
                if (cbMode.SelectedIndex == -1)
                {
                    Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                        Dialog.Message.MessageButtons.OK);
                    return cbMode;
                }
            }
            // Builds a new "ave" element, so attributes from the old parameter are not carried
            // over.
            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor("ave");
            vxd.SetTagAttribute("ave", "pid", techData.PID);
            if (tbAddress.Visible)
            {
                vxd.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());
            }
            else
            {
                // Encodes the zone as two lowercase hex digits with the zone number in the upper
                // four bits: index 2 gives 3 << 4 = 48, written "30"; index 14 gives "f0".
                vxd.SetTagAttribute("ave", "adr", String.Format("{0:x2}", (cbAddress.SelectedIndex + 1) << 4));
                // fid and mode are saved as decimal list indexes.
                vxd.SetTagAttribute("ave", "fid", "" + cbFunction.SelectedIndex);
                vxd.SetTagAttribute("ave", "mode", "" + cbMode.SelectedIndex);
            }
            techData.Param = vxd.ToString();
            vxd = null;
            return null;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// No functional blocks: the getter returns null and the setter discards the value.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Custom data is not kept: reads give null and writes are ignored.
        /// </summary>
        public object CustomData
        {
            get
            {
                return null;
            }
            set
            {
            }
        }



        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAddrThermo = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.pnlThermo = new System.Windows.Forms.Panel();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.pnlThermo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAddrThermo
            // 
            this.lblAddrThermo.AutoSize = true;
            this.lblAddrThermo.Location = new System.Drawing.Point(11, 4);
            this.lblAddrThermo.Name = "lblAddrThermo";
            this.lblAddrThermo.Size = new System.Drawing.Size(45, 13);
            this.lblAddrThermo.TabIndex = 31;
            this.lblAddrThermo.Tag = "153";
            this.lblAddrThermo.Text = "Address";
            // 
            // cbAddress
            // 
            this.cbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(115, 1);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(182, 21);
            this.cbAddress.TabIndex = 2;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(116, 20);
            this.tbAddress.MaxLength = 2;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(53, 20);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 23);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 32;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // pnlThermo
            // 
            this.pnlThermo.Controls.Add(this.cbFunction);
            this.pnlThermo.Controls.Add(this.lblFunction);
            this.pnlThermo.Controls.Add(this.cbMode);
            this.pnlThermo.Controls.Add(this.lblMode);
            this.pnlThermo.Controls.Add(this.cbAddress);
            this.pnlThermo.Controls.Add(this.lblAddrThermo);
            this.pnlThermo.Location = new System.Drawing.Point(1, 46);
            this.pnlThermo.Name = "pnlThermo";
            this.pnlThermo.Size = new System.Drawing.Size(315, 100);
            this.pnlThermo.TabIndex = 33;
            // 
            // cbFunction
            // 
            this.cbFunction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(115, 55);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(182, 21);
            this.cbFunction.TabIndex = 34;
            // 
            // lblFunction
            // 
            this.lblFunction.AutoSize = true;
            this.lblFunction.Location = new System.Drawing.Point(11, 58);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(48, 13);
            this.lblFunction.TabIndex = 35;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbMode
            // 
            this.cbMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(115, 28);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(182, 21);
            this.cbMode.TabIndex = 32;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(11, 31);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(34, 13);
            this.lblMode.TabIndex = 33;
            this.lblMode.Tag = "174";
            this.lblMode.Text = "Mode";
            // 
            // AVE_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.pnlThermo);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "AVE_info";
            this.Size = new System.Drawing.Size(330, 300);
            this.pnlThermo.ResumeLayout(false);
            this.pnlThermo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Tech data type for this control; both constructors pass their arguments to AVE_TechData
    /// unchanged.
    /// </summary>
    public class AVE_TechData_info : AVE_TechData
    {
        public AVE_TechData_info(VXMLObjectDescriptor data)
            : base(data)
        {
        }

        public AVE_TechData_info(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {

        }
    }
}
