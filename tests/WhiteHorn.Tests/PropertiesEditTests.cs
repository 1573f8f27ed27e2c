/*
 * Tests that open a component's properties panel as the components editor does, feed it imported
 * KNX group addresses, fill its fields and press Apply, then check the written Param, the usable
 * flag and the messages Apply showed. Open builds the form, hosts it in a shown window, registers
 * its KNXItemsDelegate, pushes the addresses and sets the protocol last. Panel, Offered, Lists and
 * Apply then read the inner bus panel, the addresses its combo boxes offer and the messages a
 * single Apply produced. The host window sits in a field so Dispose can close it, and Dispose also
 * clears the static delegate, KNX_DATA and the static message box so no state carries into the
 * next test. Both editing tests expect an Apply with an emptied required field to show exactly one
 * message and keep the Param written before.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using CyneDex;
using CyneDex.Konnex;
using Xunit;

namespace WhiteHorn.Tests
{
	/// <summary>
	/// Edits a component in PropertiesForm: made by ItemForm.GetControl as the components editor makes it, fed the
	/// imported KNX addresses through its KNXItemsDelegate, given the protocol, applied with its Apply button.
	/// </summary>
	public class PropertiesEditTests : IDisposable
	{
		/// <summary>
		/// Set by Open and closed by Dispose; Open overwrites it, so only the last form opened in a
		/// test gets closed.
		/// </summary>
		private Form host;

		/// <summary>
		/// Closes the test's window and disposes CyneDex's shared Message box (Mono's finalizer of an undisposed
		/// double-buffered form fails once the display is gone).
		/// </summary>
		public void Dispose()
		{
			// Null when a test failed before reaching Open.
			if (host != null)
				host.Close();
			// The delegate and KNX_DATA are static on DelegateContainer and shared by every
			// PropertiesForm, so they are cleared here for the next test.
			DelegateContainer.SetKNXItemsDelegate(null);
			DelegateContainer.KNX_DATA = null;
			// The message box is kept in the private static field mBox, reachable only by
			// reflection; it is disposed and set back to null so no disposed form stays in the
			// field.
			System.Reflection.FieldInfo box = typeof(CyneDex.Dialog.Message).GetField("mBox", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
			if (box.GetValue(null) != null)
				((Form)box.GetValue(null)).Dispose();
			box.SetValue(null, null);
		}

		/// <summary>
		/// Arguments follow what the components editor passes: the type, the bus list (the given
		/// bus plus Ghost), the tech data, the articles and the Evlanor table, with the tech name
		/// as the control's name.
		/// </summary>
		private PropertiesForm Open(IComponentTechData techData, string bus, ImportedData imported, ArrayList articles, Hashtable evlanor)
		{
			Ui.Reset();
			object[] parameters = { techData.Type, new[] { bus, "Ghost" }, techData, articles, evlanor };
			PropertiesForm form = (PropertiesForm)ItemForm.GetControl("PropertiesForm", new object[] { techData.TechName, parameters });
			host = new Form();
			host.Controls.Add(form);
			host.Show();
			// The form gets its address list only through this static delegate, which is
			// registered and then called at once with the imported data.
			DelegateContainer.SetKNXItemsDelegate(new DelegateContainer.KNXItems(form.KNXItemsDelegate));
			DelegateContainer.CallKNXItemsDelegate(imported);
			// The protocol is set after the addresses have been delivered.
			form.ComponentProtocol = bus;
			return form;
		}

		private static Control Panel(PropertiesForm form)
		{
			// The bus-specific panel is the first child of pnlContainer; the tests check its type,
			// such as KNX_switch.
			return Ui.Get<Panel>(form, "pnlContainer").Controls[0];
		}

		private static string[] Offered(ComboBox list)
		{
			// Returns each item's Value, the address alone; in the switch test the item "1/2/3 -
			// Hall light" yields "1/2/3".
			return list.Items.Cast<ImportedData.DisplayValuePair>().Select(p => p.Value).ToArray();
		}

		/// <summary>Applies; returns the messages the Apply showed.</summary>
		private static string[] Apply(PropertiesForm form)
		{
			// Messages recorded before the click are counted and skipped, so the result holds only
			// this Apply's messages: none when it is accepted, one when it is refused.
			int shown = Ui.Messages.Count;
			Ui.Click(form, "btnApply_Click");
			return Ui.Messages.Skip(shown).ToArray();
		}

		[Fact]
		public void KnxSwitchOffersFittingFreeAddressesWritesTheChosenOneAndRefusesAnEmptyOne()
		{
			// Three addresses: 1/2/3 free and 1-bit, 1/2/4 free but 8-bit, 1/2/5 1-bit but already
			// used, so only 1/2/3 fits a free switch.
			ImportedData imported = new ImportedData();
			imported.Add(new ImportedData.COMPONENT("1/2/3 - Hall light", "1/2/3", 1, false));
			imported.Add(new ImportedData.COMPONENT("1/2/4 - Hall dimmer", "1/2/4", 8, false));
			imported.Add(new ImportedData.COMPONENT("1/2/5 - Porch light", "1/2/5", 1, true));
			PropertiesForm form = Open(new KNX_TechData_switch("Switch", "switch", 10, 1), "KNX", imported, null, new Hashtable());
			Control panel = Panel(form);
			Assert.IsType<KNX_switch>(panel);

			// "Filter: Not used" is on: only the free 1-bit address fits a DPT_Switch.
			ComboBox write = Ui.Get<ComboBox>(panel, "cbWrite");
			Assert.Equal(new[] { "1/2/3" }, Offered(write));
			Assert.Equal(new[] { "1/2/3" }, Offered(Ui.Get<ComboBox>(panel, "cbFeedback")));

			// Choosing 1/2/3 fills both write and feedback, takes the name from the text after " -
			// ", writes DPT 1.001 and marks the address used in the imported data.
			write.SelectedIndex = 0;
			Assert.Empty(Apply(form));
			Assert.True(form.ComponentIsUsable);
			Assert.Equal("Hall light", form.ComponentName);
			KNX_TechData tech = (KNX_TechData)form.ComponentTechData;
			Assert.Contains("wrt=\"1/2/3\"", tech.Param);
			Assert.Contains("fbk=\"1/2/3\"", tech.Param);
			Assert.Contains("dpt=\"1.001\"", tech.Param);
			Assert.True(imported.GetByAddress("1/2/3").used);

			// The Param is kept so the refused Apply below can be shown to leave it unchanged.
			string param = tech.Param;
			// Clearing tbW3 empties a required field: Apply shows one message and marks the
			// component unusable.
			Ui.Get<TextBox>(panel, "tbW3").Text = "";
			Assert.Single(Apply(form));
			Assert.False(form.ComponentIsUsable);
			Assert.Equal(param, form.ComponentTechData.Param);
		}

		// "Filter: Not used" is ticked when a KNX panel opens: its lists offer free addresses, and never one in use.
		[Theory]
		[InlineData("dropdown")]
		[InlineData("gfxinfo")]
		[InlineData("hdscene")]
		[InlineData("info")]
		[InlineData("labelinfo")]
		[InlineData("power")]
		[InlineData("pswswitch")]
		[InlineData("pulse")]
		[InlineData("rgb")]
		[InlineData("shutter")]
		[InlineData("slider")]
		[InlineData("switch")]
		[InlineData("thermo")]
		[InlineData("thermoChronoWeek")]
		[InlineData("tuner")]
		public void KnxPanelOffersOnlyFreeAddressesWhileFilterNotUsedIsTicked(string type)
		{
			ImportedData imported = new ImportedData();
			// For each distinct bit size among the DPTs, one free address under 1/1/ and one used
			// address under 2/2/; bits 8 gives free 1/1/8 and used 2/2/8, so any address not under
			// 1/1/ is a used one.
			foreach (int bits in EibDataPoint.GetDPT().Select(d => d.Bits).Distinct())
			{
				imported.Add(new ImportedData.COMPONENT("free " + bits, "1/1/" + bits, bits, false));
				imported.Add(new ImportedData.COMPONENT("used " + bits, "2/2/" + bits, bits, true));
			}
			// The last argument makes the lookup ignore case, so the lower-case type names from
			// the data find their classes.
			Type t = typeof(Component).Assembly.GetType("CyneDex.KNX_TechData_" + type, false, true);
			PropertiesForm form = Open((IComponentTechData)Activator.CreateInstance(t, new object[] { "Hall", type, 10, 1 }), "KNX", imported, null, new Hashtable());
			Control panel = Panel(form);
			Assert.True(Ui.Get<CheckBox>(panel, "cbUsed").Checked);

			string[] offered = Lists(panel).SelectMany(Offered).ToArray();
			// Without this, a panel that offered nothing would pass the StartsWith check
			// vacuously.
			Assert.NotEmpty(offered);
			Assert.All(offered, a => Assert.StartsWith("1/1/", a));
		}

		/// <summary>
		/// Depth-first walk yielding every combo box whose DataSource is an ArrayList, a parent's
		/// own combo before those nested in it; combo boxes with any other DataSource are skipped.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<ComboBox> Lists(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is ComboBox && ((ComboBox)c).DataSource is ArrayList)
					yield return (ComboBox)c;
				foreach (ComboBox inner in Lists(c))
					yield return inner;
			}
		}

		// One panel of each other bus: the fields to fill ("name=text", "name=#index" for a list, "name=!" to tick),
		// a text the written Param must hold, and the required field that is then emptied.
		[Theory]
		[InlineData("OpenWebNet", "OpenWebNet_TechData_switch", "switch", "cbWho=#0;cbInterface=#0;cbAddress=#1;cbFunction=#0", "<openwn who=\"1\"", "cbAddress")]
		[InlineData("Melveto", "Melveto_TechData_switch", "switch", "tbPA=1A0F;tbGA=0B01", "fid=\"4\" /><grp><val wrt=\"0B01\"", "tbGA")]
		[InlineData("Vivaldi", "Vivaldi_TechData_switch", "switch", "cbGioveID=#1;cbRCRange=#2;cbFunctionalBlock=#0", "pid=\"0001\" fid=\"4\" id=\"3\" gid=\"2\"", "cbRCRange")]
		[InlineData("ODIC", "ODIC_TechData_switch", "switch", "cbVar=#2;tbRawMin=0;tbRawMax=100;tbScaleMin=0;tbScaleMax=100;tbThresholdMin=10;tbThresholdMax=90", "vid=\"2\"", "tbRawMax")]
		[InlineData("Ghost", "Ghost_TechData_pulse", "pulse", "cbSafeRelease=!;tbWaitingSeconds=12", "<ms_time>12000</ms_time>", "tbWaitingSeconds")]
		[InlineData("AVE", "AVE_TechData_switch", "switch", "tbAddress=1F", "adr=\"1F\"", "tbAddress")]
		[InlineData("Evlanor", "Evlanor_TechData_switch", "switch", "cbMode=#0;tbAddress=12", "adr=\"12\" fid=\"7\"", "tbAddress")]
		[InlineData("Video", "Video_TechData_camera", "camera", "tbLocalURL=http://127.0.0.1/cam;cbLocalFormat=#0", "<url>http://127.0.0.1/cam</url>", "tbLocalURL")]
		[InlineData("Datagram", "Datagram_TechData_hdscene", "hdscene", "tbIP1=127;tbIP2=0;tbIP3=0;tbIP4=1;tbPort=5000;tbCommand=ON", "ip=\"127.0.0.1\" port=\"5000\"", "tbCommand")]
		public void PanelOfEachBusWritesParamAndRefusesAnEmptyRequiredField(string bus, string className, string type, string fill, string written, string required)
		{
			Type t = typeof(Component).Assembly.GetType("CyneDex." + className, false, true);
			IComponentTechData techData = (IComponentTechData)Activator.CreateInstance(t, new object[] { "Hall", type, 10, 1 });
			// Articles and Evlanor functions as ARTICLES.GetArticles and EVLANOR_FID.GetFIDS read them.
			ArrayList articles = new ArrayList();
			// Block 4 with a group function is shared by a Melveto and a Vivaldi switch article,
			// and the Evlanor table maps switch to function 7; these give the fid="4" and fid="7"
			// expected in the written Param.
			FunctionalBlock channel = new FunctionalBlock(4, "Channel 1");
			channel.AddGroupFID(new GenericInfo(-2, "On/Off"));
			foreach (string maker in new[] { "Melveto", "Vivaldi" })
				articles.Add(new ArticleInfo(maker, maker, "0001", "switch", "Relay", "", 1, new[] { channel }));
			Hashtable evlanor = new Hashtable();
			evlanor.Add("switch", new[] { new EVLANOR_FID_INFO(7, "Light", null) });
			PropertiesForm form = Open(techData, bus, new ImportedData(), articles, evlanor);
			Control panel = Panel(form);
			// The panel class is bus_type, compared ignoring case, for example Ghost_pulse.
			Assert.Equal(bus + "_" + type, panel.GetType().Name, StringComparer.OrdinalIgnoreCase);

			foreach (string field in fill.Split(';'))
			{
				// Splits at the first '=': "cbAddress=#1" selects index 1, "cbSafeRelease=!" ticks
				// the box, and "tbIP1=127" sets the text.
				string name = field.Substring(0, field.IndexOf('=')), value = field.Substring(field.IndexOf('=') + 1);
				Control c = Ui.Get<Control>(panel, name);
				if (value == "!")
					((CheckBox)c).Checked = true;
				else if (value.StartsWith("#"))
					((ComboBox)c).SelectedIndex = int.Parse(value.Substring(1));
				else
					c.Text = value;
			}
			string[] shown = Apply(form);
			// On failure the shown messages are joined into the assertion text.
			Assert.True(shown.Length == 0, string.Join(" | ", shown));
			Assert.True(form.ComponentIsUsable);
			Assert.Equal(bus, form.ComponentTechData.BusType);
			// Param and Blob are joined because the expected text can land in either one; the
			// Ghost pulse's 12 waiting seconds are expected as 12000 ms.
			string param = form.ComponentTechData.Param + form.ComponentTechData.Blob;
			Assert.Contains(written, param);

			Control emptied = Ui.Get<Control>(panel, required);
			// A combo box is emptied by clearing its selection, anything else by clearing its
			// text.
			if (emptied is ComboBox)
				((ComboBox)emptied).SelectedIndex = -1;
			else
				emptied.Text = "";
			Assert.Single(Apply(form));
			Assert.False(form.ComponentIsUsable);
			// The refused Apply must leave both Param and Blob as the accepted Apply wrote them.
			Assert.Equal(param, form.ComponentTechData.Param + form.ComponentTechData.Blob);
		}
	}
}
