using System.IO;
using System.Windows.Forms;
using CyneDex;
using vCommonTools;
using vXML;
using WhiteHorn.Data;
using WhiteHorn.Dialog;
using Xunit;

namespace WhiteHorn.Tests
{
	public class ImportTests
	{
		private static string Data(string name)
		{
			return Path.Combine(ProgramRoot.Repo, "tests", "WhiteHorn.Tests", "data", name);
		}

		/// <summary>Import from the main window: the dialog's choice, then the program's file dialog answered with file.</summary>
		private static void Import(WhiteHornForm form, string file)
		{
			Ui.Expect<ImportDialog>(d =>
			{
				Ui.Get<RadioButton>(d, file == null ? "rbEvlanor" : "rbOther").Checked = true;
				Ui.Click(d, "btnOk_Click");
			});
			// The program's own open-file dialog, given the file name and confirmed with its default button.
			if (file != null)
			{
				Ui.Get<OpenFileDialog>(form, "dlgOpenFile").FileName = file;
				Ui.Expect<Form>(f => f.AcceptButton.PerformClick());
			}
			Ui.Click(form, "btnImport_Click");
			Assert.True(Ui.AllExpectedShown);
		}

		private static WhiteHornForm NewProject()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.NewProject(form, "Import " + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			return form;
		}

		/// <summary>The components (or scenes) of one category of a toolbox.</summary>
		private static Component[] Category(Node toolbox, string id)
		{
			Node cat = toolbox.GetNode(id);
			Assert.True(cat != null, "no category " + id);
			return System.Array.ConvertAll(cat.GetChildren, n => (Component)n.Value);
		}

		private static Component[] All(Node toolbox)
		{
			System.Collections.Generic.List<Component> all = new System.Collections.Generic.List<Component>();
			foreach (Node cat in toolbox.GetChildren ?? new Node[0])
				all.AddRange(Category(toolbox, cat.ID));
			return all.ToArray();
		}

		[Fact]
		public void MelvetoDescriptionAddsComponentsAndScenes()
		{
			WhiteHornForm form = NewProject();
			Import(form, Data("melveto.xml"));
			Assert.Equal(new[] { "Importation completed!" }, Ui.Messages.ToArray());

			// Article 0001 is a switch with functional block 1 and group FID 1; the group object gives the write address.
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			Component[] comps = Category(panel.GetComponentsToolbox(), "Melveto-Zone12_Switch");
			Assert.Single(comps);
			Assert.Equal("Kitchen light", comps[0].TechData.TechName);
			Assert.Equal("Melveto", comps[0].TechData.BusType);
			Assert.Equal("switch", comps[0].TechData.Type);
			VXMLObjectDescriptor tech = comps[0].TechData.GetSerializedInfo();
			Assert.Equal("0001", tech.GetNodeAttributes("knx")["pid"].Value);
			Assert.Equal("1101", tech.GetNodeAttributes("obj")["adr"].Value);
			Assert.Equal("1", tech.GetNodeAttributes("obj")["fid"].Value);
			Assert.Equal("1", tech.GetNodeAttributes("grp")["fid"].Value);
			Assert.Equal("0805", tech.GetNodeAttributes("val")["wrt"].Value);

			// The scene's value is its address less the offset of subsystem 1 (0x830 - 0x800).
			Component[] scenes = All(panel.GetScenariesToolbox());
			Assert.Single(scenes);
			Assert.Equal("Evening", scenes[0].TechData.TechName);
			tech = scenes[0].TechData.GetSerializedInfo();
			Assert.Equal("48", tech.GetTagValue("val"));
			Assert.Equal("1101", tech.GetNodeAttributes("grp")["ref"].Value);

			// The same file again, with a scene that has no group, or an ETS export after it, adds nothing to them.
			string again = Path.Combine(Path.GetTempPath(), "melveto-" + System.Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(again, File.ReadAllText(Data("melveto.xml")).Replace("</SystemManager>",
				"<Scene ID=\"6\" B16Address=\"0831\"><Text Value=\"Empty\" /></Scene></SystemManager>"));
			Import(form, again);
			File.Delete(again);
			Assert.Equal("Importation completed!", Ui.Messages[Ui.Messages.Count - 1]);
			Import(form, Data("ets.txt"));
			Assert.Single(Category(panel.GetComponentsToolbox(), "Melveto-Zone12_Switch"));
			Assert.Single(All(panel.GetScenariesToolbox()));
			form.Close();
		}

		[Fact]
		public void EvlanorWizardRefusesAddressOutOfRangeThenAddsComponents()
		{
			WhiteHornForm form = NewProject();
			Ui.ExpectLater<EvlanorWizard>(w =>
			{
				try
				{
					TextBox address = Ui.Get<TextBox>(w, "tbAddress");
					address.Text = "250";
					Ui.Click(w, "btnOk_Click");
					Assert.True(w.Visible);
					address.Text = "12";
					Ui.Click(w, "btnOk_Click");
				}
				finally
				{
					if (w.Visible)
						Ui.Click(w, "btnCancel_Click");
				}
			});
			Import(form, null);
			Ui.ThrowLaterError();
			Assert.Equal(new[] { "Invalid data value!\r\nAccepted values:\r\n0..249", "Importation completed!" }, Ui.Messages.ToArray());

			// EVLANOR_FID 1 'Light' is a switch of category 'Lights': one component for bus address 12.
			Component[] comps = Category(Ui.Get<MainPanel>(form, "mainPanel1").GetComponentsToolbox(), "12_Lights");
			Assert.Single(comps);
			Assert.Equal("1 Light", comps[0].TechData.TechName);
			Assert.Equal("Evlanor", comps[0].TechData.BusType);
			Assert.Equal("switch", comps[0].TechData.Type);
			VXMLObjectDescriptor tech = comps[0].TechData.GetSerializedInfo();
			Assert.Equal("12", tech.GetNodeAttributes("obj")["adr"].Value);
			Assert.Equal("1", tech.GetNodeAttributes("obj")["fid"].Value);
			form.Close();
		}

		/// <summary>A point of the toolbox whose hit test satisfies the condition, in screen coordinates.</summary>
		private static System.Drawing.Point Find(vToolbox box, System.Func<vToolbox.HIT_DATA, bool> hit)
		{
			for (int y = 0; y < box.Height; y += 2)
				for (int x = 2; x < box.Width; x += 8)
					if (hit(box.HitTest(new System.Drawing.Point(x, y))))
						return box.PointToScreen(new System.Drawing.Point(x, y));
			throw new System.InvalidOperationException("nothing there in the toolbox");
		}

		[Fact]
		public void EtsGroupAddressesAreOfferedToKnxPanelsAndKeptWithTheirUse()
		{
			WhiteHornForm form = NewProject();
			Import(form, Data("ets.txt"));
			Assert.Equal(new[] { "Importation completed!" }, Ui.Messages.ToArray());
			CyneDex.Konnex.ImportedData knx = WhiteHornForm.KNXImportedItems;
			Assert.Equal(1, knx.GetByAddress("1/1/1").bits);
			Assert.Equal("1/1/1 - Kitchen light", knx.GetByAddress("1/1/1").name);
			Assert.Equal(8, knx.GetByAddress("1/1/2").bits);

			// A KNX switch in a new group of "My components" takes 1/1/1 in its properties.
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			Ui.Click(panel, "btnCreateComponents_Click");
			CreateComponents editor = Ui.Get<CreateComponents>(panel, "createComponents1");
			Ui.Click(editor, "bntAdd_Click");
			Ui.Get<TextBox>(editor, "tbAddCatGroupName").Text = "Kitchen";
			Ui.Click(editor, "btnAddCatApply_Click");
			vToolbox library = Ui.Get<vToolbox>(editor, "vTbComponentsLibrary");
			vToolbox mine = Ui.Get<vToolbox>(editor, "vTbComponents");
			Component template = (Component)library.GetCategory("0").GetItemByID("switch_1").Data;
			Ui.Pump(200);
			Cursor.Position = Find(mine, h => h.catID == "Kitchen_1" && h.itID == null);
			Ui.Call(editor, "vTbComponents_DragDrop", mine, new DragEventArgs(new DataObject(template), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Ui.Pump(200);
			Cursor.Position = Find(mine, h => h.catID == "Kitchen_1" && h.itID != null);
			Ui.Call(mine, "OnClick", System.EventArgs.Empty);
			PropertiesForm properties = (PropertiesForm)editor.Controls["switch"];
			Assert.Equal("KNX", properties.ComponentProtocol);
			KNX_switch knxPanel = null;
			foreach (Control c in Ui.Get<Panel>(properties, "pnlContainer").Controls)
				if (c is KNX_switch)
					knxPanel = (KNX_switch)c;
			// The panel's filter box, "Not used", switches its lists between free (checked) and used addresses of its size (1 bit).
			ComboBox write = Ui.Get<ComboBox>(knxPanel, "cbWrite");
			CheckBox notUsed = Ui.Get<CheckBox>(knxPanel, "cbUsed");
			notUsed.Checked = true;
			Assert.Equal(new[] { "1/1/1" }, Values(write));
			write.SelectedIndex = 0;
			Ui.Click(properties, "btnApply_Click");
			Assert.True(properties.ComponentIsUsable, string.Join(" | ", Ui.Messages));

			// Taken, it is listed among the used addresses of the panel and no longer among the free ones.
			Assert.True(knx.GetByAddress("1/1/1").used);
			notUsed.Checked = false;
			Assert.Equal(new[] { "1/1/1" }, Values(write));
			notUsed.Checked = true;
			Assert.Empty(Values(write));

			// Saved in WH_IMPORTED_KNX and back, with its use, when the project is opened again.
			Ui.Messages.Clear();
			Ui.Click(form, "btnSave_Click");
			Assert.Contains("Save complete", Ui.Messages);
			int projectID = Ui.Get<int>(form, "projectID");
			form.Close();
			WhiteHornForm.KNXImportedItems = null;
			form = Ui.StartMainWindow();
			Ui.OpenProject(form, projectID, "admin", "password");
			knx = WhiteHornForm.KNXImportedItems;
			Assert.True(knx.GetByAddress("1/1/1").used);
			Assert.False(knx.GetByAddress("1/1/2").used);
			Assert.Equal(8, knx.GetByAddress("1/1/2").bits);
			form.Close();
		}

		private static string[] Values(ComboBox list)
		{
			System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
			foreach (CyneDex.Konnex.ImportedData.DisplayValuePair p in list.Items)
				values.Add(p.Value);
			return values.ToArray();
		}

		[Fact]
		public void FilesOfNeitherKindAreRefused()
		{
			WhiteHornForm form = NewProject();
			Import(form, Data("other.xml"));
			Import(form, Data("notets.txt"));
			Assert.Equal(new[] { "'other.xml' is not a valid MELVETO configuration file!", "Unknown configuration file!" }, Ui.Messages.ToArray());
			Assert.Null(Ui.Get<MainPanel>(form, "mainPanel1").GetComponentsToolbox().GetChildren);
			form.Close();
		}
	}
}
