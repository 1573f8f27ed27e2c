/*
 * Provides a settings panel that edits one power point as an XML parameter string kept in a shared
 * tech data record, plus a tech data subclass that tags such records with the event type "switch".
 * The constructor fills four combo boxes with fixed, translated choices. Assigning TechData parses
 * its Param back into combo selections and the reversed checkbox. TestValues checks that every
 * combo has a selection, then serialises the selections into a new Param, using the same encodings
 * for bus, address and function that the parser reads, so a saved Param reloads to the same
 * selections. GetXmlUIDescription separately builds a UI description node from a record's revision
 * flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex 
{
    /// <summary>
    /// TechData must be assigned before TestValues can succeed, because TestValues writes its
    /// result into techData.Param.
    /// </summary>
    public class OpenWebNet_power : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name of the node returned by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "power";
        #region CONSTRUCTOR, DECLARATION, ...

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Record being edited: its Param is parsed when TechData is assigned and replaced by a
        /// successful TestValues.
        /// </summary>
        private IComponentTechData techData;
        private System.Windows.Forms.Label lblWho;
        private System.Windows.Forms.ComboBox cbWho;
        private System.Windows.Forms.ComboBox cbInterface;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label lblFunction;
        /// <summary>
        /// Mirrors the rev flag, where checked means rev is "1".
        /// </summary>
        private System.Windows.Forms.CheckBox cbReversed;


        public OpenWebNet_power()
        {
            // The controls must exist before their Tag values are used as translation keys below;
            // a control keeps its designer text when no translation is found.
            this.InitializeComponent();
            if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
                cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);
            if (LANGUAGES.GetTranslation((string)lblWho.Tag) != null)
                lblWho.Text = LANGUAGES.GetTranslation((string)lblWho.Tag);
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)lblFunction.Tag) != null)
                lblFunction.Text = LANGUAGES.GetTranslation((string)lblFunction.Tag);
            if (LANGUAGES.GetTranslation((string)lblInterface.Tag) != null)
                lblInterface.Text = LANGUAGES.GetTranslation((string)lblInterface.Tag);

            string tmp = LANGUAGES.GetTranslation("bt001") != null ? LANGUAGES.GetTranslation("bt001") : "Lighting";
            this.cbWho.Items.Add(tmp);
            tmp = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            this.cbInterface.Items.Add(tmp);
            tmp = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            // Index 0 is Master and index n is Interface n for n from 1 to 99, so the interface
            // number is used directly as the list index when parsing and writing.
            for (int n = 1; n < 100; n++)
                cbInterface.Items.Add(tmp + " " + n);

            tmp = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
            // Builds 175 entries for i from 0 to 10 and j from 0 to 15, skipping 0.0, so entry i.j
            // sits at index 16*i + j - 1; for example 1.2 is at index 17 and 10.15 is last, at
            // 174.
            for (int i = 0; i < 11; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    if (!(i == 0 && j == 0))
                        this.cbAddress.Items.Add(tmp + " " + i + "." + j);
                }
            }
            tmp = LANGUAGES.GetTranslation("bt005") != null ? LANGUAGES.GetTranslation("bt005") : "State";
            // Single entry, so only function index 0 can be selected.
            this.cbFunction.Items.Add(tmp);
        }

        /// <summary>
        /// Returns null when tech is null; rev is read from tech.Param and becomes "0" when that
        /// Param cannot be loaded or has no rev, and uiData is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;
            String[] aTags = { "iid", "pid", "sid", "rev" };
            VXMLObjectDescriptor xD = new VXMLObjectDescriptor();
            String revision = "0";
            if (xD.LoadDataFromString("root", tech.Param))
                revision = xD.GetTagValue("rev");
            xD = null;


            String[] aValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), revision != null ? revision : "0" };
            VXMLObjectDescriptor xRes = new VXMLObjectDescriptor(UI_NAME, aTags, aValues);
            xRes.SetTagValue(UI_NAME, descr, true);
            return xRes.GetXmlData();
        }

        /// <summary>
        /// IDs are handed out one after another: 5 gives 6.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        // Retrieve the values in the technical parameters in respect to the current states of both parameters
        private bool ParseParameter(String param)
        {
            // Returns false only for a null param; other input returns true even when defaults are
            // applied. Every fallback selects the first who, address and function entries but
            // leaves the interface unselected, so TestValues rejects the form until an interface
            // is picked.
            cbReversed.Checked = false;

            if (param == null)
            {
                cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = 0;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = -1;

                return false;
            }

            VXMLObjectDescriptor xD = new VXMLObjectDescriptor();

            // A Param that cannot be loaded gets the same defaults as one without an openwn tag.
            if (xD.LoadDataFromString("root", param))
            {
                String revision = xD.GetTagValue("rev");

                // Revision
                if ((revision != null) && ("1".Equals(revision)))
                    cbReversed.Checked = true;
                else
                    cbReversed.Checked = false;

                if (xD.GetTagValue("openwn") != null)
                {
                    try
                    {

                        // 3. Retrieve header fields
                        String wh = xD.GetNodeAttributes("openwn")["who"] != null ? xD.GetNodeAttributes("openwn")["who"].Value : "1";
                        // cbWho has one entry, so only who "1" or an absent who gives a valid
                        // index; any other number throws and the catch resets every selection.
                        cbWho.SelectedIndex = Convert.ToInt32(wh) - 1;

                        // Interface
                        String xx = xD.GetNodeAttributes("val")["bus"] != null ? xD.GetNodeAttributes("val")["bus"].Value : "";
                        // Bus values look like "#4#07": the digits after the last '#' give index
                        // 7, Interface 7, while an empty or absent bus selects Master.
                        if (xx == "")
                            cbInterface.SelectedIndex = 0;
                        else
                            cbInterface.SelectedIndex = Convert.ToInt32(xx.Substring(xx.LastIndexOf("#") + 1));

                        // Address
                        xx = xD.GetNodeAttributes("val")["where"] != null ? xD.GetNodeAttributes("val")["where"].Value : "11";
                        int a = 0;
                        int p = 0;
                        // A two-character where holds single-digit parts ("12" gives 1 and 2);
                        // longer values hold two two-digit parts ("1003" gives 10 and 3). Lengths
                        // 0, 1 and 3 fail on indexing and end in the catch.
                        if (xx != null && xx.Length == 2)
                        {
                            a = Convert.ToInt32(xx[0] + "");
                            p = Convert.ToInt32(xx[1] + "");
                        }
                        else
                        {
                            a = Convert.ToInt32(xx[0] + "" + xx[1] + "");
                            p = Convert.ToInt32(xx[2] + "" + xx[3] + "");
                        }
                        // Equals 16*a + p - 1, the constructor's list layout: "12" gives 15 + 2 +
                        // 0 = 17, Address 1.2, and the default "11" gives 16, Address 1.1.
                        int addrPos = a * 15 + p + (a - 1);
                        cbAddress.SelectedIndex = addrPos;

                        // fid
                        xx = xD.GetNodeAttributes("val")["fid"] != null ? xD.GetNodeAttributes("val")["fid"].Value : "0";
                        // The fid is used as a list index, so only 0 is accepted with the single
                        // function entry.
                        cbFunction.SelectedIndex = Convert.ToInt32(xx);

                    }
                    catch
                    {
                        // Any conversion or out-of-range selection lands here, and the defaults
                        // overwrite selections already made inside the try.
                        this.cbWho.SelectedIndex = 0;
                        this.cbAddress.SelectedIndex = 0;
                        this.cbFunction.SelectedIndex = 0;
                        this.cbInterface.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cbWho.SelectedIndex = 0;
                    this.cbAddress.SelectedIndex = 0;
                    this.cbFunction.SelectedIndex = 0;
                    this.cbInterface.SelectedIndex = -1;
                }
            }
            else
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = 0;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = -1;
            }
            return true;
        }
        #endregion

        public IComponentTechData TechData
        {
            get
            {
                return this.techData;
            }
            set
            {
                this.techData = value;
                // The value must not be null, since its Param is read at once; a null Param only
                // applies the defaults.
                this.ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Checks who, interface, address and function in that order; returns the first unusable
        /// control after showing the invalid-value message, or null once techData.Param has been
        /// rewritten.
        /// </summary>
        public Control TestValues()
        {
            if (this.cbWho.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return this.cbWho;
            }
            if (this.cbInterface.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return this.cbInterface;
            }
            if (this.cbAddress.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return this.cbAddress;
            }
            if (this.cbFunction.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return this.cbFunction;
            }

            VXMLObjectDescriptor xD = new VXMLObjectDescriptor("openwn");
            xD.SetTagAttribute("openwn", "who", (this.cbWho.SelectedIndex + 1) + "");

            xD.AddTag("val", "");
            // Master writes an empty bus; other interfaces write "#4#" plus the index padded to
            // two digits, so 7 gives "#4#07", which ParseParameter reads back as 7.
            xD.SetTagAttribute("val", "bus", this.cbInterface.SelectedIndex == 0 ? "" : "#4#" + this.cbInterface.SelectedIndex.ToString().PadLeft(2, '0'));
            xD.SetTagAttribute("val", "fid", this.cbFunction.SelectedIndex + "");

            string sAddr = (string)this.cbAddress.SelectedItem;
            // The token after the last space keeps that space, for example " 10.3" for Address
            // 10.3, which is why the parts are trimmed below.
            string sToken = sAddr.Substring(sAddr.LastIndexOf(" "));
            string[] splt = sToken.Split('.');
            try
            {
                int a = Convert.ToInt16(splt[0]);
                int p = Convert.ToInt16(splt[1]);
                // If either part exceeds 9 both are padded to two digits, so 10.3 gives "1003" and
                // 1.12 gives "0112"; otherwise they are joined as they are, so 1.2 gives "12",
                // matching the two- and four-character forms ParseParameter accepts.
                if ((a > 9) || (p > 9))
                    xD.SetTagAttribute("val", "where", splt[0].ToString().Trim().PadLeft(2, '0') + splt[1].ToString().Trim().PadLeft(2, '0'));
                else
                    xD.SetTagAttribute("val", "where", splt[0].ToString().Trim() + splt[1].ToString().Trim());
            }
            catch
            {
                // An address item that does not split into two numbers keeps the old Param and
                // returns cbAddress.
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return this.cbAddress;
            }

            VXMLObjectDescriptor xM = new VXMLObjectDescriptor("wh");
            // The reversed flag goes into a separate wh element, where both ParseParameter and
            // GetXmlUIDescription look for rev.
            xM.AddTag("rev", cbReversed.Checked ? "1" : "0");

            // The two elements are concatenated into one string, which readers load under a root
            // element.
            this.techData.Param = xD.ToString() + xM.ToString();

            xD = null;
            xM = null;
            return null;
        }

        #region FUNCTIONAL BLOCK STUFF

        /// <summary>
        /// No functional blocks: the getter returns null and assignments are dropped.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return null;
            }
            set
            {
                ;
            }
        }
        #endregion

        /// <summary>
        /// No custom data: the getter returns null and assignments are dropped.
        /// </summary>
        public object CustomData
        {
            get
            {
                return null;
            }
            set
            {
                ;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The Tag strings on the labels and checkbox are translation keys looked up by the
        /// constructor; combo box items are added there, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWho = new System.Windows.Forms.Label();
            this.cbWho = new System.Windows.Forms.ComboBox();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbReversed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(10, 15);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 2;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(94, 12);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(219, 21);
            this.cbWho.TabIndex = 3;
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(94, 39);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(219, 21);
            this.cbInterface.TabIndex = 5;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(10, 42);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 4;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(94, 66);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(219, 21);
            this.cbAddress.TabIndex = 7;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 69);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 6;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(94, 93);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(219, 21);
            this.cbFunction.TabIndex = 9;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(10, 96);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 8;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbReversed
            // 
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new System.Drawing.Point(13, 126);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new System.Drawing.Size(188, 17);
            this.cbReversed.TabIndex = 15;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
            // 
            // OpenWebNet_power
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbReversed);
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cbWho);
            this.Controls.Add(this.lblWho);
            this.DoubleBuffered = true;
            this.Name = "OpenWebNet_power";
            this.Size = new System.Drawing.Size(326, 175);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Tech record for power points; both constructors pass their arguments to the base and set
    /// EveType to "switch".
    /// </summary>
    public class OpenWebNet_TechData_power : OpenWebNet_TechData
    {
        public OpenWebNet_TechData_power(VXMLObjectDescriptor data)
            : base(data)
        {
            this.EveType = "switch";
        }

        public OpenWebNet_TechData_power(String tn, String t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.EveType = "switch";
        }
    }
}
