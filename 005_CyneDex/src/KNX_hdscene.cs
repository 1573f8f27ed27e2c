/*
 * Edits one KNX write address and scene value for a scene component and stores them back as a knx
 * parameter string. Assigning TechData runs ParseParameter, which refills the address combo and
 * loads the boxes and data-type combo from either the eib form or the knx form with mid 0.
 * TestValues validates the boxes, writes the knx string into the tech data and rebuilds its
 * address list. The static BuildAddressInfo and GetXmlUIDescription work from the same stored
 * string and UI data without a control instance, and the dpt field links loading, combo filtering
 * and address building.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;
using CyneDex.Dialog;
using CyneDex.Konnex;
using Message = CyneDex.Dialog.Message;

namespace CyneDex {
	public partial class KNX_hdscene : UserControl, IJalrovexComponent {
		private const string UI_NAME = "icon";
		private const string UI_NAME_BIS = "scene";
		private const string MID = "0";

		private IComponentTechData techData;
		/// <summary>
		/// Current data point. FillCombo filters the address combo by its Bits, and ParseParameter
		/// replaces it from the loaded string, so the FillCombo at the start of a load still uses
		/// the previous one.
		/// </summary>
		private CyneDex.EibDataPoint dpt = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);
		/// <summary>
		/// Kept in step with cbUsed: checked means NOT_USED.
		/// </summary>
		private ImportedData.USED filter = ImportedData.USED.NOT_USED;
		// Per skippare l'evento quando al caricamento del componente valorizzo la combo delle associazioni
		private bool skipSelectedIndexChanged;

		public KNX_hdscene() {
			InitializeComponent();
			// Each label keeps its designer text unless a translation exists for the key stored in
			// its Tag.
			if (LANGUAGES.GetTranslation((string)lblSceneValue.Tag) != null)
				lblSceneValue.Text = LANGUAGES.GetTranslation((string)lblSceneValue.Tag);
			if (LANGUAGES.GetTranslation((string)lblWrite.Tag) != null)
				lblWrite.Text = LANGUAGES.GetTranslation((string)lblWrite.Tag);
			if (LANGUAGES.GetTranslation((string)cbUsed.Tag) != null)
				cbUsed.Text = LANGUAGES.GetTranslation((string)cbUsed.Tag);

			cbDataType.SelectedIndex = 0;
		}

		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, CyneDex.Component.UI_DATA uiData) {
			if (tech == null) {
				return null;
			}

			// There are two outputs: an icon node with a parameters child holding value 0, or,
			// when scenarios are added as components, a bare scene node whose text is the
			// description.
			if (!uiData.isScenariosAddedAsComponent) {
				String[] keys = { "iid", "pid", "sid", "index", "color", "mode" };
				String[] values = new String[6];
				VXMLObjectDescriptor xd;

				// colore del componente
				Color color = Color.FromArgb((int)uiData.icon.color);
				// Alpha is dropped and each channel becomes two uppercase hex digits, so a color
				// of 0xFF3366CC gives 0x3366CC.
				String cColor = "0x" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");

				values[0] = iid.ToString();
				values[1] = pid.ToString();
				values[2] = tech.SID.ToString();
				values[3] = uiData.icon.index.ToString();
				values[4] = cColor;
				values[5] = "1";

				xd = new VXMLObjectDescriptor(UI_NAME, keys, values);
				xd.AddTag("name", descr, true);
				xd.AddTag("parameters", "");
				xd.AddTagTo("value", "0", "parameters");

				cColor = null;
				keys = null;
				values = null;

				return xd.GetXmlData();
			}
			else {
				String[] keys = { "iid", "pid", "sid", "color" };
				String[] values = new String[4];
				VXMLObjectDescriptor xd;

				// colore del componente
				Color color = Color.FromArgb((int)uiData.icon.color);
				String cColor = "0x" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");

				values[0] = iid.ToString();
				values[1] = pid.ToString();
				values[2] = tech.SID.ToString();
				values[3] = cColor;

				xd = new VXMLObjectDescriptor(UI_NAME_BIS, keys, values);
				xd.SetTagValue(UI_NAME_BIS, descr, true);

				cColor = null;
				keys = null;
				values = null;

				return xd.GetXmlData();
			}
		}

		public static Int32 GetNextServerID(Int32 val) {
			// The next server ID is the given one plus one, so 7 gives 8.
			return val + 1;
		}

		/// <summary>
		/// Reads the write address from a stored parameter string: w in the eib form, or the wrt
		/// attribute in the knx form when mid is 0. It returns a one-element list with direction w,
		/// or null when no address is found, including when the string does not load.
		/// </summary>
		public static ArrayList BuildAddressInfo(String data) {
			String gadr = null;
			VXMLObjectDescriptor desc = new VXMLObjectDescriptor();
			if (desc.LoadDataFromString(data)) {
				if (desc.GetTagValue("eib") != null) {
					gadr = desc.GetTagValue("w");
				}
				else if (desc.GetTagValue("knx") != null) {
					if (desc.GetNodeAttributes("knx")["mid"].Value == MID)
						gadr = desc.GetNodeAttributes("val")["wrt"].Value;
				}
			}

			ArrayList list = new ArrayList();
			KNX_TechData.ADDRESS_INFO info = new KNX_TechData.ADDRESS_INFO();

			if (gadr != null) {
				try {
					// Any exception while reading or mapping the dpt attribute falls back to the
					// scene-number data point, so the address is still returned.
					info = new KNX_TechData.ADDRESS_INFO(gadr, "w", KNX_hdscene.GetDPT(desc.GetNodeAttributes("val")["dpt"].Value).GetData.DPT);
				}
				catch {
					info = new KNX_TechData.ADDRESS_INFO(gadr, "w", new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber).GetData.DPT);
				}
				list.Add(info);

				gadr = null;
				return list;
			}
			else
				return null;
		}

		/// <summary>
		/// Resets every input, then fills them from param. It returns false on null, unloadable or
		/// unrecognised input, or when the address cannot be split, and true otherwise; the
		/// TechData setter ignores the result.
		/// </summary>
		private bool ParseParameter(String param) {
			filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
			// The combo is refilled before dpt is read from param, so its list is filtered by the
			// previous data point.
			FillCombo();
			tbScene.Text = "";
			tbW1.Text = "";
			tbW2.Text = "";
			tbW3.Text = "";
			cbDataType.SelectedIndex = 0;

			if (param == null)
				return false;

			VXMLObjectDescriptor desc = new VXMLObjectDescriptor();
			if (desc.LoadDataFromString(param)) {
				if (desc.GetTagValue("eib") != null) {
					// In the eib form the scene value comes from the scene tag, and the data type
					// is set to scene number whatever was stored.
					tbScene.Text = desc.GetTagValue(UI_NAME_BIS);

					String gadr = desc.GetTagValue("w");
					if (gadr != null) {
						try {
							// An address with fewer than three parts, such as 1/2, throws on
							// tmp[2], and the method returns false with the first boxes already
							// filled.
							String[] tmp = gadr.Split('/');
							tbW1.Text = tmp[0];
							tbW2.Text = tmp[1];
							tbW3.Text = tmp[2];
							tmp = null;

							dpt = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);
							BuildAddressInfo(null, gadr, dpt);
							SetDPTCombo(dpt);
						}
						catch {
							return false;
						}
						gadr = null;
					}
				}
				else if (desc.GetTagValue("knx") != null) {
					if (desc.GetNodeAttributes("knx")["mid"].Value == MID) {
						String gadr = desc.GetNodeAttributes("val")["wrt"].Value;
						if (gadr != null) {
							try {
								String[] tmp = gadr.Split('/');
								tbW1.Text = tmp[0];
								tbW2.Text = tmp[1];
								tbW3.Text = tmp[2];
								tmp = null;

								dpt = KNX_hdscene.GetDPT(desc.GetNodeAttributes("val")["dpt"].Value);
								BuildAddressInfo(null, gadr, dpt);

								SetDPTCombo(dpt);
							}
							catch {
								return false;
							}
							gadr = null;
						}
						// In the knx form the scene value is the text of the same val element that
						// carries dpt and wrt.
						tbScene.Text = desc.GetTagValue("val");
					}
					else {
						tbScene.Text = "";
						tbW1.Text = "";
						tbW2.Text = "";
						tbW3.Text = "";
						return false;
					}

				}
				else {
					tbScene.Text = "";
					tbW1.Text = "";
					tbW2.Text = "";
					tbW3.Text = "";
					return false;
				}
			}
			else {
				tbScene.Text = "";
				tbW1.Text = "";
				tbW2.Text = "";
				tbW3.Text = "";
				return false;
			}

			desc = null;
			return true;
		}

		#region IJalrovexComponent Membri di

		public IComponentTechData TechData {
			get {
				return techData;
			}
			set {
				techData = value;
				// Setting the tech data reloads the whole control from its Param string.
				ParseParameter(TechData.Param);
			}
		}

		/// <summary>
		/// Returns the control holding the first invalid value after showing a message, or null
		/// once the values are valid and saved. Checks run in order: scene value, then the three
		/// address parts, so only the first failure is reported.
		/// </summary>
		public Control TestValues() {
			Int32 tmp;
			String max = null;
			// max is worked out first only to complete the error message; indices 0 and 1 both
			// allow up to 63.
			switch (cbDataType.SelectedIndex) {
				case 0:
				case 1:
					max = "63";
					break;
				case 2:
					max = "255";
					break;
				case 3:
					max = "65536";
					break;
			}

			try {
				// Empty or non-numeric text throws in Convert and lands in the same catch as an
				// out-of-range value.
				tmp = Convert.ToInt32(tbScene.Text.Trim());
				switch (cbDataType.SelectedIndex) {
					case 0:
					case 1:
						if (tmp > 63)
							throw new Exception();
						break;
					case 2:
						if (tmp > 255)
							throw new Exception();
						break;
					case 3:
						if (tmp > 65536)
							throw new Exception();
						break;
				}
			}
			catch {
				Message.Show((LANGUAGES.GetTranslation("1188") != null ? LANGUAGES.GetTranslation("1188") : "Wrong 'scene value'.\r\nAccepted values  0..") + max, Message.MessageButtons.OK);
				return tbScene;
			}
			try {
				// Convert.ToInt16 throws for text beyond the Int16 range, and that is caught like
				// an out-of-range part.
				tmp = Convert.ToInt16(tbW1.Text.Trim());
				if (tmp < 0 || tmp > 15) throw new Exception();
			}
			catch {
				Message.Show(LANGUAGES.GetTranslation("1190") != null ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15", Message.MessageButtons.OK);
				return tbW1;
			}
			try {
				tmp = Convert.ToInt16(tbW2.Text.Trim());
				if (tmp < 0 || tmp > 7) throw new Exception();
			}
			catch {
				Message.Show(LANGUAGES.GetTranslation("1191") != null ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7", Message.MessageButtons.OK);
				return tbW2;
			}
			try {
				tmp = Convert.ToInt16(tbW3.Text.Trim());
				if (tmp < 0 || tmp > 255) throw new Exception();
			}
			catch {
				Message.Show(LANGUAGES.GetTranslation("1192") != null ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255", Message.MessageButtons.OK);
				return tbW3;
			}

			// For scene 5, boxes 1, 2, 3 and combo index 0, this builds a knx node with mid 0
			// holding a grp whose val text is 5, with dpt from GetDPT(0) and wrt 1/2/3.
			// ParseParameter and the static BuildAddressInfo read this form back.
			VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
			knx.SetTagAttribute("knx", "mid", MID);
			VXMLObjectDescriptor desc = new VXMLObjectDescriptor("grp");
			desc.AddTag("val", tbScene.Text.Trim());

			String w = tbW1.Text.Trim() + "/" + tbW2.Text.Trim() + "/" + tbW3.Text.Trim();

			// salvo il type della gar
			desc.SetTagAttribute("val", "dpt", GetDPT(cbDataType.SelectedIndex).GetData.DPT);

			desc.SetTagAttribute("val", "wrt", w);
			knx.AddNode(desc.GetXmlData());

			techData.Param = knx.ToString();
			techData.Blob = null;
			techData.Extra = null;

			// Refreshes the tech data's address list to match what was just saved.
			BuildAddressInfo(null, w, GetDPT(cbDataType.SelectedIndex));

			desc = null;
			knx = null;
			w = null;

			return null;
		}
		public FunctionalBlock[] FunctionalBlocks {
			get {
				return null;
			}
			set {
			}
		}
		public Object CustomData {
			get {
				return null;
			}
			set {
			}
		}
		#endregion.

		/// <summary>
		/// Replaces the address list of the tech data, which is cast to KNX_TechData. When r equals
		/// w it adds one rw entry; otherwise it adds separate r and w entries for whichever are
		/// non-null. Every call in this class passes r as null and a non-null w, so the list ends
		/// up with a single w entry.
		/// </summary>
		private void BuildAddressInfo(String r, String w, CyneDex.EibDataPoint dpt) {
			if (techData == null)
				return;

			((KNX_TechData)techData).Addresses = new ArrayList();
			KNX_TechData.ADDRESS_INFO info;
			if (r != null && r.Equals(w)) {
				info = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
				((KNX_TechData)techData).Addresses.Add(info);
			}
			else {
				if (r != null) {
					info = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
					((KNX_TechData)techData).Addresses.Add(info);
				}
				if (w != null) {
					info = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
					((KNX_TechData)techData).Addresses.Add(info);
				}
			}
		}
		private void tb_KeyPress(object sender, KeyPressEventArgs e) {
			// A dot, comma or slash is swallowed and moves focus to the next control, so typing
			// 1/2/3 fills the three address boxes in turn.
			if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/')) {
				e.Handled = true;
				SelectNextControl((Control)sender, true, true, true, true);
			}
		}

		/// <summary>
		/// Maps a stored dpt string to a data point. 17.001 and any unknown value, null included,
		/// give the scene number.
		/// </summary>
		private static CyneDex.EibDataPoint GetDPT(String val) {
			CyneDex.EibDataPoint ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);

			switch (val) {
				case "1.001":
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_Switch);
					break;
				case "5.001":
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_Scaling);
					break;
				case "7.001":
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_Value_2_Ucount);
					break;
				case "17.001":
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);
					break;
				default:
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);
					break;

			}
			return ret;
		}
		/// <summary>
		/// Maps the data-type combo index to a data point; indices outside 0 to 3 give the scene
		/// number.
		/// </summary>
		private CyneDex.EibDataPoint GetDPT(Int32 comboIndex) {
			CyneDex.EibDataPoint ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);
			switch (comboIndex) {
				case 0:
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);
					break;
				case 1:
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_Switch);
					break;
				case 2:
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_Scaling);
					break;
				case 3:
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_Value_2_Ucount);
					break;
				default:
					ret = new CyneDex.EibDataPoint(EEibDataPoint.DPT_SceneNumber);
					break;
			}

			return ret;
		}
		private void SetDPTCombo(CyneDex.EibDataPoint dpt) {
			// Reverses GetDPT(Int32): 5.001 selects index 2, which GetDPT(2) maps back to Scaling,
			// and any unknown string selects index 0.
			switch (dpt.GetData.DPT) {
				case "1.001":
					cbDataType.SelectedIndex = 1;
					break;
				case "5.001":
					cbDataType.SelectedIndex = 2;
					break;
				case "7.001":
					cbDataType.SelectedIndex = 3;
					break;
				case "17.001":
					cbDataType.SelectedIndex = 0;
					break;
				default:
					cbDataType.SelectedIndex = 0;
					break;
			}
		}

		private void FillCombo() {
			if (DelegateContainer.KNX_DATA != null) {
				cbWrite.DisplayMember = "Display";
				cbWrite.ValueMember = "Value";
				// The flag stops the selection handler from copying an address into the boxes
				// while the data source is replaced and the selection cleared.
				skipSelectedIndexChanged = true;
				// Only components matching the current used filter and the current data point's
				// bit size are listed.
				cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new Int32[] { dpt.GetData.Bits });
				cbWrite.DropDownWidth = CalculateComboWidth(cbWrite);
				cbWrite.SelectedIndex = -1;
				skipSelectedIndexChanged = false;
			}
			else
				cbWrite.DataSource = null;
		}

		/// <summary>
		/// Returns the pixel width of the widest Display text, at least 100. An exception while
		/// measuring keeps the width found so far.
		/// </summary>
		private int CalculateComboWidth(ComboBox c) {
			Int32 maxWidth = 100;
			Graphics g = c.CreateGraphics();
			Int32 temp = 0;
			try {
				foreach (Object obj in c.Items) {
					if (obj != null && (temp = g.MeasureString(((ImportedData.DisplayValuePair)obj).Display, c.Font).ToSize().Width) > maxWidth)
						maxWidth = temp;
				}
			}
			catch { }
			g.Dispose();
			g = null;

			return maxWidth;
		}

		public override String Text {
			get {
				return base.Text;
			}
			set {
				base.Text = value;
			}
		}

		private void cbWrite_SelectedIndexChanged(object sender, EventArgs e) {
			// Acts only on a user's choice; selections made during FillCombo are skipped by the
			// flag.
			if (cbWrite.SelectedIndex != -1 && !skipSelectedIndexChanged) {
				// costruzione dell'indirizzo visuale rispetto dalla casistica della type
				String value = (String)((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Value;
				if (value != null) {
					String[] tokens = value.Split('/');
					// A value that does not split into exactly three parts leaves the address
					// boxes unchanged, but the text still updates.
					if (tokens.Length == 3) {
						tbW1.Text = tokens[0];
						tbW2.Text = tokens[1];
						tbW3.Text = tokens[2];
					}

					// il testo del componente va modificato a mano in modo da prelevare solo il nome del componente.
					// se sono presenti ulteriori indicazioni (come nome personalizzato da dare ad esempio a cima per mostrare il dpt prima di '-')
					String tmp = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Display;
					Int32 i = tmp.IndexOf("-");
					// Keeps what follows the first dash plus one more character, so a display of A
					// - Hall yields Hall. With no dash, or at most one character after it, the
					// whole display is used.
					if (i != -1 && i + 2 < tmp.Length) {
						tmp = tmp.Substring(tmp.IndexOf("-") + 2);
					}
					Text = tmp;
					tmp = null;

					// TabIndex steps up by one on each choice and wraps from 11 back to 1.
					TabIndex = TabIndex <= 10 ? TabIndex + 1 : 1;
				}
			}
		}

		private void cbUsed_CheckedChanged(object sender, EventArgs e) {
			// Checked lists unused components and unchecked lists used ones; the combo is reloaded
			// right away.
			filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
			FillCombo();
		}
	}
}
