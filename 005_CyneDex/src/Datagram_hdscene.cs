/*
 * Editor control for one UDP datagram command, with four IP octet boxes, a port, a hex character,
 * a broadcast flag and the command text. Assigning TechData parses its Param XML into these
 * fields. TestValues validates the fields in order and, when all pass, writes them back into Param
 * as a "datagram" element of type udp. The static GetXmlUIDescription builds the component's UI
 * XML node in either an icon or a scene form, without needing a control instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using vCommonTools;
using vXML;

namespace CyneDex
{
    public partial class Datagram_hdscene : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element names for the two GetXmlUIDescription forms; MID is the single value placed
        /// under the icon form's parameters tag.
        /// </summary>
        private const string UI_NAME = "icon";
        private const string UI_NAME_BIS = "scene";
        private const string MID = "0";

        private IComponentTechData techData;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Returns null when tech is null. The color is read as ARGB and written as "0x" plus
        /// RRGGBB with alpha dropped, so 0xFF336699 gives "0x336699". When scenarios are not added
        /// as components, an "icon" element carries index and mode "1" plus name and parameters
        /// tags; otherwise a "scene" element holds descr as its own value.
        /// </summary>
        public static XmlNode GetXmlUIDescription(
            int iid, int pid, string descr,
            IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;

            if (!uiData.isScenariosAddedAsComponent)
            {
                string[] attNames = { "iid", "pid", "sid", "index", "color", "mode" };
                Color col = Color.FromArgb((int)uiData.icon.color);
                string hexCol = "0x" + col.R.ToString("X2") + col.G.ToString("X2") + col.B.ToString("X2");
                string[] attValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), uiData.icon.index.ToString(), hexCol, "1" };

                VXMLObjectDescriptor uiDescr = new VXMLObjectDescriptor(UI_NAME, attNames, attValues);
                uiDescr.AddTag("name", descr, true);
                uiDescr.AddTag("parameters", "");
                uiDescr.AddTagTo("value", MID, "parameters");

                return uiDescr.GetXmlData();
            }
            else
            {
                string[] attNames = { "iid", "pid", "sid", "color" };
                Color col = Color.FromArgb((int)uiData.icon.color);
                string hexCol = "0x" + col.R.ToString("X2") + col.G.ToString("X2") + col.B.ToString("X2");
                string[] attValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), hexCol };

                VXMLObjectDescriptor uiDescr = new VXMLObjectDescriptor(UI_NAME_BIS, attNames, attValues);
                uiDescr.SetTagValue(UI_NAME_BIS, descr, true);

                return uiDescr.GetXmlData();
            }
        }

        /// <summary>
        /// Each of these labels whose Tag holds a translation key gets the translated text when one
        /// exists; otherwise it keeps its designer text.
        /// </summary>
        public Datagram_hdscene()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((String)lblPort.Tag) != null)
                lblPort.Text = LANGUAGES.GetTranslation((String)lblPort.Tag);

            if (LANGUAGES.GetTranslation((String)lblIP.Tag) != null)
                lblIP.Text = LANGUAGES.GetTranslation((String)lblIP.Tag);

            if (LANGUAGES.GetTranslation((String)lblCommand.Tag) != null)
                lblCommand.Text = LANGUAGES.GetTranslation((String)lblCommand.Tag);
        }

        /// <summary>
        /// Returns the next id by adding one, so 4 gives 5.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Fills the fields from param and returns whether a datagram was found. The failure paths
        /// clear the text boxes and return false, and the TechData setter ignores the result.
        /// </summary>
        private Boolean ParseParameter(String param)
        {
            tbPort.Text = "";
            tbIP1.Text = "";
            tbIP2.Text = "";
            tbIP3.Text = "";
            tbHex.Text = "";
            tbCommand.Text = "";
            cbBroadcast.Checked = false;

            if (param == null)
                return false;

            VXMLObjectDescriptor data = new VXMLObjectDescriptor();

            if (data.LoadDataFromString("root", param))
            {
                if (data.GetTagValue("datagram") != null)
                {
                    tbCommand.Text = data.GetTagValue("datagram");

                    XmlAttributeCollection atts = data.GetNodeAttributes("datagram");
                    if (atts != null)
                    {
                        // A missing port shows "0" and a missing hex shows empty text; broadcast
                        // is checked only for the exact value "1".
                        tbPort.Text = (atts["port"] != null && atts["port"].Value != null) ? atts["port"].Value.ToString() : "0";
                        tbHex.Text = (atts["hex"] != null && atts["hex"].Value != null) ? atts["hex"].Value.ToString() : "";
                        cbBroadcast.Checked = (atts["broadcast"] != null && atts["broadcast"].Value != null && atts["broadcast"].Value.ToString() == "1");

                        // A missing ip becomes "...", which splits into four empty strings and
                        // leaves the boxes blank. An address with fewer than four parts, such as
                        // "10.0.5", makes splitIP[3] throw and takes the catch path.
                        String ip = (atts["ip"] != null && atts["ip"].Value != null) ? atts["ip"].Value.ToString() : "...";
                        if (ip != null)
                        {
                            try
                            {
                                String[] splitIP = ip.Split('.');

                                tbIP1.Text = splitIP[0];
                                tbIP2.Text = splitIP[1];
                                tbIP3.Text = splitIP[2];
                                tbIP4.Text = splitIP[3];
                            }
                            catch
                            {
                                ip = null;
                                tbPort.Text = "";
                                tbIP1.Text = "";
                                tbIP2.Text = "";
                                tbIP3.Text = "";
                                tbIP4.Text = "";
                                tbHex.Text = "";
                                tbCommand.Text = "";

                                return false;
                            }
                        }
                        ip = null;
                    }
                }
                else
                {
                    tbPort.Text = "";
                    tbIP1.Text = "";
                    tbIP2.Text = "";
                    tbIP3.Text = "";
                    tbIP4.Text = "";
                    tbHex.Text = "";
                    tbCommand.Text = "";
                    cbBroadcast.Checked = false;
                    return false;
                }
            }
            else
            {
                tbPort.Text = "";
                tbIP1.Text = "";
                tbIP2.Text = "";
                tbIP3.Text = "";
                tbIP4.Text = "";
                tbHex.Text = "";
                tbCommand.Text = "";
                cbBroadcast.Checked = false;
                return false;
            }

            data = null;
            return true;
        }

        /// <summary>
        /// The setter reads value.Param at once, so the assigned object must not be null.
        /// </summary>
        public IComponentTechData TechData {
            get { return techData; }
            set
            {
                techData = value;
                ParseParameter(TechData.Param);
            }
        }

        /// <summary>
        /// Checks run in the order IP1 to IP4, port, then command. The first failure shows a
        /// message and returns the offending control so the caller can focus it; a null return
        /// means every check passed and Param was rewritten.
        /// </summary>
        public System.Windows.Forms.Control TestValues()
        {
            int test;

            try {
                // Convert.ToInt16 throws for non-numeric text or values outside the short range,
                // and the range test rejects parsed values such as -1 or 300; both cases reach the
                // same catch.
                test = Convert.ToInt16(tbIP1.Text.Trim());
                if (test < 0 || test > 255) throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1243") != null) ? LANGUAGES.GetTranslation("1243") : "Wrong 'IP address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
                return tbIP1;
            }

            try
            {
                test = Convert.ToInt16(tbIP2.Text.Trim());
                if (test < 0 || test > 255) throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1243") != null) ? LANGUAGES.GetTranslation("1243") : "Wrong 'IP address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
                return tbIP2;
            }

            try
            {
                test = Convert.ToInt16(tbIP3.Text.Trim());
                if (test < 0 || test > 255) throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1243") != null) ? LANGUAGES.GetTranslation("1243") : "Wrong 'IP address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
                return tbIP3;
            }

            try
            {
                test = Convert.ToInt16(tbIP4.Text.Trim());
                if (test < 0 || test > 255) throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1243") != null) ? LANGUAGES.GetTranslation("1243") : "Wrong 'IP address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
                return tbIP4;
            }

            try {
                test = Convert.ToInt32(tbPort.Text.Trim());
                if (test < 0 || test > 65536) throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1242") != null) ? LANGUAGES.GetTranslation("1242") : "Wrong 'port value'.\r\nAccepted values 0..65536", Dialog.Message.MessageButtons.OK);
                return tbPort;
            }

            // Whitespace-only command text is rejected as well as empty text.
            if (tbCommand.Text == "" || tbCommand.Text.Trim() == "")
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1244") != null) ? LANGUAGES.GetTranslation("1244") : "Invalid command string", Dialog.Message.MessageButtons.OK);
                return tbCommand;
            }

            VXMLObjectDescriptor xd = new VXMLObjectDescriptor("datagram");
            xd.SetTagAttribute("datagram", "type", "udp");

            // Octets are joined as typed after trimming, so "010" is stored as "010", not "10".
            xd.SetTagAttribute("datagram", "ip",
                tbIP1.Text.Trim() + "." +
                tbIP2.Text.Trim() + "." +
                tbIP3.Text.Trim() + "." +
                tbIP4.Text.Trim());

            xd.SetTagAttribute("datagram", "port", tbPort.Text.Trim());
            xd.SetTagAttribute("datagram", "hex", tbHex.Text);
            xd.SetTagAttribute("datagram", "broadcast", cbBroadcast.Checked ? "1" : "0");
            xd.SetTagValue("datagram", tbCommand.Text, true);

            // Param is replaced with the new datagram XML and Blob and Extra are cleared, so only
            // Param carries this component's settings.
            techData.Param = xd.ToString();

            techData.Blob = null;
            techData.Extra = null;

            xd = null;

            return null;
        }

        /// <summary>
        /// This control keeps no functional blocks or custom data: the getters return null and the
        /// setters discard the value.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get { return null; }
            set { }
        }

        public Object CustomData
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Typing '.' or ',' in an octet box is suppressed and moves focus forward in tab order,
        /// wrapping at the end. With the designer's tab indexes, tbIP1 goes to tbIP2 and tbIP4 goes
        /// to tbPort.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(','))
            {
                // handled 
                e.Handled = true;
                // transfer focus to next Control 
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }
    }
}
