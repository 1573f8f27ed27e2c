/*
 * Edits and stores the settings of one "pulse" component, in the same way as Melveto_power but
 * with an auto-release delay in seconds. Setting TechData parses Param into the controls.
 * TestValues validates them and writes Param back as a "knx" element plus a "wh" element holding
 * "rev" and "ms_time". The delay is stored in ms_time as the seconds text with "000" appended, and
 * "0" means auto release is off. The fid field lets the FunctionalBlocks setter select the stored
 * block whichever property is set first, and the check box handler resets the delay box each time
 * auto release is toggled.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using vXML;

namespace CyneDex
{
	public partial class Melveto_pulse : UserControl , IJalrovexComponent
	{
		const int UNKNOWN_FID = 0;
		const string UI_NAME = "pulse";
		/// <summary>
		/// Shown in the delay box whenever auto release is off or the stored value can't be read.
		/// </summary>
		const string DEFAULT_WAITING_TIME = "5";

		public Melveto_pulse()
		{
			// Each Tag holds a translation key, and the designer text is kept when no translation
			// is found.
			InitializeComponent();
			if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
				lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
			if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
				lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
			if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
				lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
			if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
				cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);
			if (LANGUAGES.GetTranslation((string)cbSafeRelease.Tag) != null)
				cbSafeRelease.Text = LANGUAGES.GetTranslation((string)cbSafeRelease.Tag); 
			if (LANGUAGES.GetTranslation((string)lblWaiting.Tag) != null)
				lblWaiting.Text = LANGUAGES.GetTranslation((string)lblWaiting.Tag);
		}

		/// <summary>
		/// Same node layout as in Melveto_power, named "pulse"; ms_time is not included.
		/// </summary>
		static public XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null)
				return null;

			VXMLObjectDescriptor custom =  new VXMLObjectDescriptor();
			string rev = "0";
			if (custom.LoadDataFromString("root", tech.Param))
				rev = custom.GetTagValue("rev");
			custom = null;
			string[] xprop = new string[]{"iid", "pid", "sid", "rev"};
			string[] xval = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), (rev)??"0"  };
			VXMLObjectDescriptor xsd = new VXMLObjectDescriptor(UI_NAME, xprop, xval);
			xsd.SetTagValue(UI_NAME, descr , true);
			return xsd.GetXmlData();
		}
		static public int GetNextServerID(int val)
		{
			return val + 1;
		}

		/// <summary>
		/// Only a Param whose knx mid attribute matches this value is loaded; any other Param
		/// clears the fields.
		/// </summary>
		int mid = 1;
		/// <summary>
		/// Returns false only for a null Param; unreadable XML or a mismatched mid resets the
		/// fields and returns true.
		/// </summary>
		bool ParseParameter(string param)
		{
			if (param == null)
			{
				tbPA.Text = "";
				tbGA.Text = "";
				tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
				tbWaitingSeconds.Enabled = false;
				cbSafeRelease.Checked = false;
				return false;
			}
			
			VXMLObjectDescriptor xsdData = new VXMLObjectDescriptor();
			
			if (xsdData.LoadDataFromString("root", param))
			{
				if ((xsdData.GetTagValue("knx") != null) && (xsdData.GetNodeAttributes("knx")["mid"].Value == mid.ToString()))
				{
					tbPA.Text = xsdData.GetNodeAttributes("obj")["adr"].Value;
					tbGA.Text = xsdData.GetNodeAttributes("val")["wrt"].Value;

					string rev = xsdData.GetTagValue("rev");
					cbReversed.Checked = (rev != null) && ("1".Equals(rev));
					rev = null;

					rev = xsdData.GetTagValue("ms_time");
					// An ms_time of exactly "0" means auto release is off.
					if ((rev != null) && ("0".Equals(rev)))
					{
						tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
						tbWaitingSeconds.Enabled = false;
						cbSafeRelease.Checked = false;
					}
					else
					{
						tbWaitingSeconds.Enabled  =true;
						try
						{
							// Drops the three zeros that TestValues appends, e.g. "5000" gives
							// "5"; a missing tag (null) or a value shorter than three characters
							// throws here and falls back to the defaults.
							string seconds = rev.Substring(0, rev.Length-3);
							// Checked is set before Text because the CheckedChanged handler resets
							// the text to the default when the box changes state.
							cbSafeRelease.Checked = true;
							tbWaitingSeconds.Text = seconds;
						}
						catch
						{
							tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
							tbWaitingSeconds.Enabled = false;
							cbSafeRelease.Checked = false;
						}					
					}						
					rev = null;
					
					// techData must already be set, which the TechData setter ensures before
					// parsing.
					techData.PID = xsdData.GetNodeAttributes("knx")["pid"].Value;
					fid = Convert.ToInt32(xsdData.GetNodeAttributes("obj")["fid"].Value);
					SelectFunctionalBlock(fid);
					mid = Convert.ToInt32(xsdData.GetNodeAttributes("knx")["mid"].Value);
				}
				else
				{
					tbPA.Text = "";
					tbGA.Text="";
					cbReversed.Checked = false;
					tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
					tbWaitingSeconds.Enabled = false;
					cbSafeRelease.Checked = false;
				}
			}
			else
			{
				tbPA.Text = "";
				tbGA.Text="";
				cbReversed.Checked = false;
				tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
				tbWaitingSeconds.Enabled = false;
				cbSafeRelease.Checked = false;
			}
				
			return true;
		}
		IComponentTechData techData = null;
		public IComponentTechData TechData
		{
			get
			{
				return techData;
			}
			set
			{
				// Assigned before ParseParameter, which writes techData.PID; EveType is then set
				// to "switchrelease".
				techData = value;
				ParseParameter( techData.Param );
				techData.EveType = "switchrelease";
			}
		}
		/// <summary>
		/// Returns the first invalid control after showing a message, or null after rewriting
		/// Param.
		/// </summary>
		public Control TestValues()
		{
			int val;
			try
			{
				// Hex input, e.g. "FF" is 255; "0" or text that isn't hex ends in the catch.
				val = Convert.ToInt32 ( tbPA.Text.Trim() , 16 );
				if ((val < 1) || (val > 65535))
					throw new Exception();
			}
			catch
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1224") != null ?
					LANGUAGES.GetTranslation("1224") :
					"Wrong 'physical address'.\r\nAccepted values 1..FFFF",
					Dialog.Message.MessageButtons.OK);
				return tbPA;
			}
			
			try
			{
				val = Convert.ToInt32 ( tbGA.Text.Trim() , 16 );
				if ((val < 1) || (val > 65535))
					throw new Exception();
			}
			catch
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1225") != null ?
					LANGUAGES.GetTranslation("1225") :
					"Wrong 'group address'.\r\nAccepted values 1..FFFF",
					Dialog.Message.MessageButtons.OK);
				return tbGA;
			}

			if ((cbFunctionalBlock.Enabled) && (cbFunctionalBlock.SelectedItem == null))
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1226") != null ?
					LANGUAGES.GetTranslation("1226") :
					"An element must be selected!",
					Dialog.Message.MessageButtons.OK);
				return cbFunctionalBlock;
			}

			// The delay is checked only while auto release is on; Convert.ToInt16 reads decimal,
			// so "12" is 12 seconds, while "0", "abc" or numbers beyond the Int16 range end in the
			// catch.
			if (cbSafeRelease.Checked)
			{
				try
				{
					val = Convert.ToInt16 ( tbWaitingSeconds.Text );
					if ((val < 1) || (val > 9999))
						throw new Exception();
				}
				catch
				{
					Dialog.Message.Show(
						LANGUAGES.GetTranslation("1177") != null ?
						LANGUAGES.GetTranslation("1177") :
						"Wrong 'auto release' value.\r\nAccepted values 1..9999",
						Dialog.Message.MessageButtons.OK);
					return tbWaitingSeconds;
				}
			}

			VXMLObjectDescriptor root = new VXMLObjectDescriptor("knx");
			root.SetTagAttribute("knx", "mid", mid.ToString());
			root.SetTagAttribute("knx", "pid", techData.PID);

			VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj");
			obj.SetTagAttribute("obj", "adr", tbPA.Text.Trim());
			// fid 0 when nothing is selected, and a disabled list with exactly one item still uses
			// that item's ID.
			if (cbFunctionalBlock.Enabled)
			{
				if (cbFunctionalBlock.SelectedIndex != -1)
					fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
				else
					fid = 0;
			}
			else
			{
				if ((cbFunctionalBlock != null) &&
					(cbFunctionalBlock.Items.Count == 1))
					fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
				else
					fid = 0;
			}

			obj.SetTagAttribute("obj", "fid", fid.ToString());

			VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
			grp.AddTag("val", "");
			grp.SetTagAttribute("val", "wrt", tbGA.Text.Trim());

			root.AddNode(obj.GetXmlData());
			root.AddNode(grp.GetXmlData());

			VXMLObjectDescriptor custom = new VXMLObjectDescriptor("wh");
			custom.AddTag("rev", (cbReversed.Checked )?("1"):("0") );
			// Seconds become milliseconds by appending "000", e.g. "12" becomes "12000"; with auto
			// release off, "0" is written and the delay text is ignored.
			custom.AddTag("ms_time", ((cbSafeRelease.Checked)?(tbWaitingSeconds.Text+"000"):("0")) );

			techData.Param = root.ToString() + custom.ToString();

			grp = null;
			obj = null;
			root = null;
			custom = null;
			return null;
		}
		FunctionalBlock[] fblocks = null;
		int fid = 0;
		public FunctionalBlock[] FunctionalBlocks
		{
			get
			{
				return fblocks;
			}
			set
			{
				fblocks = value;
				if (fblocks != null)
				{
					cbFunctionalBlock.DataSource = fblocks;
					cbFunctionalBlock.DisplayMember = "Description";
					// Reapplies a fid parsed earlier, so the stored block is shown even if
					// TechData was set first.
					SelectFunctionalBlock(fid);
				}
				else
				{
					cbFunctionalBlock.SelectedIndex = -1;
					cbFunctionalBlock.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Picks the item with a matching ID, else the first item; with no items the list is
		/// cleared and disabled.
		/// </summary>
		void SelectFunctionalBlock(int id)
		{
			if ((cbFunctionalBlock != null) &&
				(cbFunctionalBlock.Items != null) &&
				(cbFunctionalBlock.Items.Count > 0))
			{
				cbFunctionalBlock.Enabled = true;
				for (int i = 0; i < cbFunctionalBlock.Items.Count; i++)
					if (((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id)
					{
						cbFunctionalBlock.SelectedIndex = i;
						return;
					}
				cbFunctionalBlock.SelectedIndex = 0;
				return;
			}
			cbFunctionalBlock.SelectedIndex = -1;
			cbFunctionalBlock.Enabled = false;
		}

		/// <summary>
		/// Discards any value set and always returns null.
		/// </summary>
		public object CustomData
		{
			set { }
			get { return null; }
		}

		/// <summary>
		/// Toggling auto release always restores the default delay and enables the box only while
		/// checked, so a delay typed before unchecking is replaced.
		/// </summary>
		private void cbSafeRelease_CheckedChanged(object sender, EventArgs e)
		{
			tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
			tbWaitingSeconds.Enabled  = cbSafeRelease.Checked;
		}
	}
}
