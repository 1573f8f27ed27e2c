/*
 * Provides an editor panel for a pulse-type AVE unit: a hexadecimal address, a reversed flag and
 * an optional auto-release delay in seconds. Assigning TechData stores the object and calls
 * ParseParameter, which loads its Param into the controls. TestValues later checks the inputs and
 * writes a new Param back into the same object, so TechData must be set before TestValues is
 * called. The delay is stored as milliseconds in an ms_time tag: TestValues appends "000" to the
 * seconds, and ParseParameter cuts the last three characters when reading it back. The static
 * GetXmlUIDescription builds the unit's UI description from a tech object, taking only the rev
 * flag from its Param.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    /// <summary>
    /// FunctionalBlocks and CustomData carry no data here, so TechData is the only state exchanged
    /// with the caller.
    /// </summary>
    public class AVE_pulse : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Used both as the descriptor name and as the tag that receives the user's description in
        /// GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "pulse";
        /// <summary>
        /// Seconds written into the delay box whenever the auto release box becomes checked.
        /// </summary>
        private const string DEFAULT_WAITING_TIME = "5";

        /// <summary>
        /// Set only through TechData; ParseParameter may overwrite its PID and TestValues replaces
        /// its Param.
        /// </summary>
        private IComponentTechData techData;

        private System.ComponentModel.IContainer components;
        private TextBox tbAddress;
        private CheckBox cbReversed;
        private Label lblAddress;
        private Label lblWaiting;
        private TextBox tbWaitingSeconds;
        private CheckBox cbSafeRelease;

        public AVE_pulse()
        {
            InitializeComponent();

            // Each control's Tag holds a translation key; the designer text stays when the lookup
            // returns null.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);

            if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
                cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);

            if (LANGUAGES.GetTranslation((string)cbSafeRelease.Tag) != null)
                cbSafeRelease.Text = LANGUAGES.GetTranslation((string)cbSafeRelease.Tag);

            if (LANGUAGES.GetTranslation((string)lblWaiting.Tag) != null)
                lblWaiting.Text = LANGUAGES.GetTranslation((string)lblWaiting.Tag);
        }


        #region static
        /// <summary>
        /// This function serialize parameters.
        /// These parameters configure this specific command control unit.
        /// This specific command control unit is total responsible for it.
        /// </summary>
        /// <returns>XML component UI description (or null in case of error).</returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Without a tech object there is no Param or SID to read, so no description is built.
            if (tech == null)
                return null;

            // REV used as 'reversed' for data processed after pressing the button.
            // REV param is not submitted by UI component.
            // The value of REV is taken from the AVE parameter and added back 
            // to serialized param before sending to UI.
            // Key words (iid/pid/sid) * (REV) - they MUST be defined
            string[] compositeKey = new string[] { "iid", "pid", "sid", "rev" };

            VXMLObjectDescriptor paramData = new VXMLObjectDescriptor();
            string rev = "0";   // default pass through value
            // rev stays "0" when Param fails to load; if it loads but has no rev tag, GetTagValue
            // gives null, which the data array below also turns into "0".
            if (paramData.LoadDataFromString("root", tech.Param))
                rev = paramData.GetTagValue("rev");
            paramData = null;

            // Serialized data
            string[] data = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), rev != null ? rev : "0" };

            // compositeKey and data are passed as parallel arrays, each key name at the same index
            // as its value.
            VXMLObjectDescriptor v = new VXMLObjectDescriptor(UI_NAME, compositeKey, data);
            // User defined description
            v.SetTagValue(UI_NAME, descr, true);

            return v.GetXmlData();
        }

        /// <summary>
        /// Adds one to the given id, e.g. 7 gives 8; the caller's own variable is unchanged because
        /// val is passed by value.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return ++val;
        }
        #endregion static


        #region IJalrovexComponent Members

        /// <summary>
        /// Returns false only for a null Param. A Param that fails to load, or has no ave tag,
        /// still returns true after the controls are reset to the same defaults.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // Defualt control state
            if (param == null)
            {
                tbAddress.Text = "";
                cbReversed.Checked = false;
                cbSafeRelease.Checked = false;
                tbWaitingSeconds.Text = "0";
                tbWaitingSeconds.Enabled = false;
                return false;
            }

            VXMLObjectDescriptor po = new VXMLObjectDescriptor();
            if (po.LoadDataFromString("root", param))
            {
                // Native AVE type
                if (po.GetTagValue("ave") != null)
                {
                    // Exactly "0" means no auto release; any other value, including a missing tag,
                    // goes to the else branch.
                    string contr = po.GetTagValue("ms_time");
                    // NO auto release
                    if (contr != null && "0".Equals(contr))
                    {
                        tbWaitingSeconds.Text = "0";
                        tbWaitingSeconds.Enabled = false;
                        cbSafeRelease.Checked = false;
                    }
                    // WITH auto release
                    else
                    {
                        tbWaitingSeconds.Enabled = true;
                        try
                        {
                            // Cuts the three zeros appended by TestValues, e.g. "5000" gives "5".
                            // A missing tag (null) or a value shorter than three characters
                            // throws, and the catch restores the defaults.
                            string seconds = contr.Substring(0, contr.Length - 3);
                            // Checked is set before Text because checking the box can fire
                            // cbSafeRelease_CheckedChanged, which writes DEFAULT_WAITING_TIME; the
                            // parsed seconds must overwrite that value.
                            cbSafeRelease.Checked = true;
                            tbWaitingSeconds.Text = seconds;
                        }
                        catch
                        {
                            // Default control state
                            tbWaitingSeconds.Text = "0";
                            tbWaitingSeconds.Enabled = false;
                            cbSafeRelease.Checked = false;
                        }
                    }
                    contr = null;

                    // The address comes from the adr attribute of the ave element; a missing
                    // attribute leaves the box empty.
                    tbAddress.Text = (po.GetNodeAttributes("ave")["adr"] != null) ? po.GetNodeAttributes("ave")["adr"].Value : "";

                    contr = po.GetTagValue("rev");
                    // Only the exact string "1" ticks the box; "0", a missing tag or any other
                    // value leaves it clear.
                    cbReversed.Checked = (contr != null && "1".Equals(contr));
                    contr = null;

                    // The pid attribute is copied into techData, so techData must already be
                    // assigned.
                    if (po.GetNodeAttributes("ave")["pid"] != null)
                        techData.PID = po.GetNodeAttributes("ave")["pid"].Value;
                }
                else
                {
                    // A Param that loads but has no ave tag gets the same defaults as one that
                    // fails to load.
                    tbAddress.Text = "";
                    cbReversed.Checked = false;
                    tbWaitingSeconds.Text = "0";
                    tbWaitingSeconds.Enabled = false;
                    cbSafeRelease.Checked = false;
                }
            }
            else
            {
                tbAddress.Text = "";
                cbReversed.Checked = false;
                tbWaitingSeconds.Text = "0";
                tbWaitingSeconds.Enabled = false;
                cbSafeRelease.Checked = false;
            }
            return true;
        }

        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                techData = value;
                // The field is stored first because ParseParameter writes techData.PID. value must
                // not be null, since its Param is read at once.
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// On success, rewrites techData.Param and returns null. Otherwise it shows a message and
        /// returns the first control holding a bad value, so the caller can focus it.
        /// </summary>
        public Control TestValues()
        {
            // Address
            int testInt;
            try
            {
                // The address is parsed as hexadecimal, and 1..239 is 0x01..0xEF, so "EF" passes
                // while "F0" (240) or "0" fails. Parse errors, such as text that is not
                // hexadecimal, land in the same catch.
                testInt = Convert.ToInt32(tbAddress.Text.Trim(), 16);
                if (testInt < 1 || testInt > 239)
                    throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1252") != null ? LANGUAGES.GetTranslation("1252") : "Wrong address.\r\nAccepted values 1..EF", Message.MessageButtons.OK);
                return tbAddress;
            }

            // Auto release waiting time
            if (cbSafeRelease.Checked)
            {
                try
                {
                    // Checked only when auto release is on. Non-numbers, "0" and negative values
                    // all fail; the four-character box already keeps input below 10000.
                    testInt = Convert.ToInt16(tbWaitingSeconds.Text.Trim());
                    if (testInt < 1 || testInt > 9999)
                        throw new Exception();
                }
                catch
                {
                    Message.Show(LANGUAGES.GetTranslation("1177") != null ? LANGUAGES.GetTranslation("1177") : "Wrong 'auto release' value.\r\nAccepted values 1..9999", Message.MessageButtons.OK);
                    return tbWaitingSeconds;
                }
            }

            // pid is taken from techData, so the value ParseParameter read, or one the caller set,
            // is carried into the new Param.
            VXMLObjectDescriptor ave = new VXMLObjectDescriptor("ave");
            ave.SetTagAttribute("ave", "pid", techData.PID);
            ave.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());

            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            wh.AddTag("rev", cbReversed.Checked ? "1" : "0");
            // Appending "000" turns seconds into milliseconds, e.g. "5" becomes "5000". With auto
            // release off, ms_time is "0", which ParseParameter reads back as off.
            wh.AddTag("ms_time", cbSafeRelease.Checked ? tbWaitingSeconds.Text + "000" : "0");

            // Param becomes the ave part followed by the wh part. ParseParameter reads the ave
            // attributes and the rev and ms_time tags back from it.
            techData.Param = ave.ToString() + wh.ToString();

            ave = null;
            wh = null;

            return null;
        }

        /// <summary>
        /// There are no functional blocks: the getter returns null and the setter ignores its
        /// value.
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
        /// CustomData is not kept either.
        /// </summary>
        public object CustomData
        {
            get
            {
                return null;
            }
            set
            {
                return;
            }
        }
        #endregion


        /// <summary>
        /// This also runs when ParseParameter changes Checked, so code that sets Checked must write
        /// the seconds text afterwards.
        /// </summary>
        private void cbSafeRelease_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSafeRelease.Checked)
            {
                tbWaitingSeconds.Enabled = true;
                tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
            }
            else
            {
                tbWaitingSeconds.Text = "0";
                tbWaitingSeconds.Enabled = false;
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call, not when called
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// MaxLength 2 on tbAddress fits a two-digit hex address, and MaxLength 4 on
        /// tbWaitingSeconds fits the 9999 limit. The Tag values are the translation keys the
        /// constructor looks up.
        /// </summary>
        private void InitializeComponent()
        {
            tbAddress = new TextBox();
            cbReversed = new CheckBox();
            lblAddress = new Label();
            lblWaiting = new Label();
            tbWaitingSeconds = new TextBox();
            cbSafeRelease = new CheckBox();
            SuspendLayout();
            // 
            // tbAddress
            // 
            tbAddress.BackColor = Color.FromArgb(229, 230, 232);
            tbAddress.Location = new Point(82, 20);
            tbAddress.MaxLength = 2;
            tbAddress.Name = "tbAddress";
            tbAddress.Size = new Size(53, 20);
            tbAddress.TabIndex = 2;
            tbAddress.TextAlign = HorizontalAlignment.Center;
            tbAddress.WordWrap = false;
            // 
            // cbReversed
            // 
            cbReversed.AutoSize = true;
            cbReversed.Location = new Point(15, 46);
            cbReversed.Name = "cbReversed";
            cbReversed.Size = new Size(188, 17);
            cbReversed.TabIndex = 15;
            cbReversed.Tag = "85";
            cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            cbReversed.UseVisualStyleBackColor = true;
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(12, 23);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(45, 13);
            lblAddress.TabIndex = 1;
            lblAddress.Tag = "153";
            lblAddress.Text = "Address";
            // 
            // lblWaiting
            // 
            lblWaiting.AutoSize = true;
            lblWaiting.Location = new Point(61, 99);
            lblWaiting.Name = "lblWaiting";
            lblWaiting.Size = new Size(47, 13);
            lblWaiting.TabIndex = 21;
            lblWaiting.Tag = "87";
            lblWaiting.Text = "seconds";
            // 
            // tbWaitingSeconds
            // 
            tbWaitingSeconds.BackColor = Color.FromArgb(229, 230, 232);
            tbWaitingSeconds.Location = new Point(15, 96);
            tbWaitingSeconds.MaxLength = 4;
            tbWaitingSeconds.Name = "tbWaitingSeconds";
            tbWaitingSeconds.Size = new Size(40, 20);
            tbWaitingSeconds.TabIndex = 20;
            tbWaitingSeconds.Text = "0";
            tbWaitingSeconds.TextAlign = HorizontalAlignment.Center;
            tbWaitingSeconds.WordWrap = false;
            // 
            // cbSafeRelease
            // 
            cbSafeRelease.AutoSize = true;
            cbSafeRelease.Location = new Point(15, 69);
            cbSafeRelease.Name = "cbSafeRelease";
            cbSafeRelease.Size = new Size(177, 17);
            cbSafeRelease.TabIndex = 19;
            cbSafeRelease.Tag = "86";
            cbSafeRelease.Text = "Activate \"auto release\" function";
            cbSafeRelease.UseVisualStyleBackColor = true;
            cbSafeRelease.CheckedChanged += new EventHandler(cbSafeRelease_CheckedChanged);
            // 
            // AVE_pulse
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(203, 204, 208);
            Controls.Add(lblWaiting);
            Controls.Add(tbWaitingSeconds);
            Controls.Add(cbSafeRelease);
            Controls.Add(cbReversed);
            Controls.Add(tbAddress);
            Controls.Add(lblAddress);
            DoubleBuffered = true;
            Name = "AVE_pulse";
            Size = new Size(330, 300);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
