/*
 * Edits the parameters of an AVE hdscene component through an address text box, a type list of
 * three entries and a value list whose range depends on the chosen type. Assigning TechData fills
 * the controls from its Param through ParseParameter. TestValues checks the inputs and returns the
 * control at fault, or null on success, in which case it writes a new ave parameter back to the
 * same tech data. The static GetXmlUIDescription builds the XML the user interface uses for a
 * component icon or a scene entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyneDex;
using CyneDex.Dialog;
using System.Xml;
using vCommonTools;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public partial class AVE_hdscene : UserControl, IJalrovexComponent
    {
        #region <UI-XML>

        private const string UI_NAME = "icon";
        private const string UI_NAME_BIS = "scene";

        #endregion

        private IComponentTechData techData;

		#region <Constructor>
		
		public AVE_hdscene()
        {
            InitializeComponent();

            // Each label's Tag is its translation key; the designer text stays when no translation
            // exists.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null) lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)lblType.Tag) != null) lblType.Text = LANGUAGES.GetTranslation((string)lblType.Tag);
            if (LANGUAGES.GetTranslation((string)lblValue.Tag) != null) lblValue.Text = LANGUAGES.GetTranslation((string)lblValue.Tag);

            // Item order matters: the selected index is stored as the dst value, and index 2
            // switches the value range in cbType_SelectedIndexChanged.
            cbType.Items.Add((LANGUAGES.GetTranslation("ave014") != null) ? LANGUAGES.GetTranslation("ave014") : "Attuatore");
            cbType.Items.Add((LANGUAGES.GetTranslation("ave015") != null) ? LANGUAGES.GetTranslation("ave015") : "Attuatore Dimmer (on/off)");
            cbType.Items.Add((LANGUAGES.GetTranslation("ave016") != null) ? LANGUAGES.GetTranslation("ave016") : "Attuatore Dimmer (intensità)");

            Graphics myGraphics = this.CreateGraphics();
            // The drop-down is widened to the widest item text, never narrower than the box
            // itself.
            Int32 maxWidth = cbType.Width;
            for (Int32 i = 0; i < cbType.Items.Count; ++i)
            {
                if (maxWidth < myGraphics.MeasureString((string) cbType.Items[i], cbType.Font).Width)
                    maxWidth = (Int32)myGraphics.MeasureString((string)cbType.Items[i], cbType.Font).Width;
            }

            cbType.DropDownWidth = maxWidth;

            if (myGraphics != null)
            {
                myGraphics.Dispose();
                myGraphics = null;
            }
        }

		#endregion

		#region <Static Methods>
		
		public static XmlNode GetXmlUIDescription(int iid, int pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
            string[] uiChars;
            string[] uiParams;
            Color c;
            string cc;
            VXMLObjectDescriptor gui;

            if (!uiData.isScenariosAddedAsComponent)
            {
                // In this branch a null tech yields null; the icon gets mode 1 and a parameters
                // tag holding value 0.
                if (tech == null)
                    return (null);

                uiChars = new string[] { "iid", "pid", "sid", "index", "color", "mode" };
                // The color integer is read as ARGB and written as 0x plus RRGGBB hex, dropping
                // alpha; for example 0xFF3366CC becomes 0x3366CC.
                c = Color.FromArgb((int)uiData.icon.color);
                cc = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
                uiParams = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), uiData.icon.index.ToString(), cc, "1" };
                gui = new VXMLObjectDescriptor(UI_NAME, uiChars, uiParams);
                gui.AddTag("name", descr, true);
                gui.AddTag("parameters", "");
                gui.AddTagTo("value", "0", "parameters");
                cc = null;
                uiChars = null;
                uiParams = null;
            }
            else
            {
                // *** only used if a scenario is added directly to a Component/Device and not as scenario step ***

                uiChars = new string[] { "iid", "pid", "sid", "color" };
                c = Color.FromArgb((int)uiData.icon.color);
                cc = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
                // This branch reads tech.SID without the null check of the other branch, so tech
                // must be set here.
                uiParams = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), cc };
                gui = new VXMLObjectDescriptor(UI_NAME_BIS, uiChars, uiParams);
                gui.SetTagValue(UI_NAME_BIS, descr, true);
                cc = null;
                uiChars = null;
                uiParams = null;
            }

            return (gui.GetXmlData());
		}
        /// <summary>
        /// Returns the next id by adding one, so 41 gives 42.
        /// </summary>
        public static Int32 GetNextServerID(Int32 val)
		{
            return(val + 1);
		}
		#endregion

		#region <Private Methods>
       
        /// <summary>
        /// Returns false when param cannot be used; a null param clears only the address, while a
        /// param that fails to parse or has no ave value also deselects both lists.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbAddress.Text = "";
                return (false);
            }

            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            if (data.LoadDataFromString("root", param))
            {
                if (data.GetTagValue("ave") != null)
                {
                    tbAddress.Text = (data.GetNodeAttributes("ave")["adr"] != null) ? data.GetNodeAttributes("ave")["adr"].Value : "";

                    // -1 stands for a missing or unreadable dst and deselects the type; an index
                    // at or above the item count also deselects.
                    Int16 n = -1;
                    if (data.GetNodeAttributes("ave")["dst"] != null)
                    {
                        try
                        {
                            n = Convert.ToInt16(data.GetNodeAttributes("ave")["dst"].Value);
                        }
                        catch
                        {
                            n = -1;
                        }
                    }

                    // The type is selected before val is read because selecting it fires
                    // cbType_SelectedIndexChanged, which refills cbValue; val is then matched
                    // against the new items.
                    if (n < cbType.Items.Count)
                        cbType.SelectedIndex = n;
                    else
                        cbType.SelectedIndex = -1;

                    try
                    {
                        n = Convert.ToInt16(data.GetTagValue("val"));
                    }
                    catch
                    {
                        n = -1;
                    }
                    // For example dst 2 gives 101 value items, so val 50 is selected, while with
                    // dst 0 only 0 and 1 exist and val 50 deselects.
                    if (n < cbValue.Items.Count)
                        cbValue.SelectedIndex = n;
                    else
                        cbValue.SelectedIndex = -1;
                }
                else
                {
                    tbAddress.Text = "";
                    cbType.SelectedIndex = -1;
                    cbValue.SelectedIndex = -1;
                    return (false);
                }
            }
            else
            {
                tbAddress.Text = "";
                cbType.SelectedIndex = -1;
                cbValue.SelectedIndex = -1;
                return (false);
            }

            return (true);
        }
		#endregion

        #region <IJalrovexComponent Members>

        public IComponentTechData TechData
        {
            get { return (techData); }
            set
            {
                techData = value;

                // The setter parses Param at once, so the assigned value must not be null.
                ParseParameter(techData.Param);
            }
        }

		public Control TestValues()
		{
            int val;

            try
            {
                // The address is hex text: "F5" gives 245 and passes, "EF" gives 239 and fails,
                // and empty or non-hex text throws and gets the same message.
                val = Convert.ToInt32(tbAddress.Text.Trim(), 16);

                if ((val < 0xF0) || (val > 0xFF))
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1253") != null) ? LANGUAGES.GetTranslation("1253") : "Wrong address.\r\nAccepted values F0..FF", Message.MessageButtons.OK);
                return (tbAddress);
            }

            if (cbType.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return (cbType);
            }

            if (cbValue.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return (cbValue);
            }

            // The stored form, dst and adr attributes with a val tag on an ave element, is what
            // ParseParameter reads back; adr keeps the text as typed.
            VXMLObjectDescriptor data = new VXMLObjectDescriptor("ave");
            data.SetTagAttribute("ave", "dst", cbType.SelectedIndex.ToString());
            data.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());
            data.SetTagValue("val", cbValue.SelectedIndex.ToString());

            // techData is written only after every check passes, so a failed check leaves Param
            // unchanged.
            techData.Param = data.ToString();

            data = null;

			// Null tells the caller that all values are valid.
			return (null);
		}

		/// <summary>
		/// No functional blocks or custom data are kept: both getters return null and both setters
		/// discard the value.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks
		{
            get { return (null); }
            set
            {
            }
		}
		
		public object CustomData
		{
            get { return (null); }
            set
            {
            }
		}

        #endregion

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbValue.Items.Clear();
            // Types 0 and 1 offer values 0 and 1; type 2 offers 0 to 100. Clearing the list drops
            // any previous value selection.
            int maxIndex = 1;

            if (cbType.SelectedIndex == 2)
                maxIndex = 100;

            for (int i = 0; i <= maxIndex; ++i)
                cbValue.Items.Add(i);
        }
    }
}
