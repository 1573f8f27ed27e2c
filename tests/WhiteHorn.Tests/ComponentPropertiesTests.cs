using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CyneDex;
using jalvoTec;
using vCommonTools;
using Xunit;

namespace WhiteHorn.Tests
{
	/// <summary>A group component's properties (CyneDex.PropertiesForm through ItemForm): buses, their panels, Apply.</summary>
	public class ComponentPropertiesTests : IDisposable
	{
		public void Dispose()
		{
			Editor.Cleanup();
		}

		[Fact]
		public void EachOfferedBusShowsItsOwnPanel()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			string group = Editor.AddGroup(cc, "All");
			// The buses each library type is offered on.
			Dictionary<string, List<string>> offered = new Dictionary<string, List<string>>();
			FirebirdDT db = new FirebirdDT(DB_DEFINE.ConnectionString);
			DataTable rows = db.ExecuteReader("select ITEMS.ITEM_ID, BUS_TYPE.DESCRIPTION from ITEMS join ITEMS_BUS on ITEMS_BUS.ITEM_ID=ITEMS.ITEM_ID and ITEMS_BUS.ITEM_NUM_ID=ITEMS.ITEM_NUM_ID join BUS_TYPE on BUS_TYPE.ID=ITEMS_BUS.BUS_ID where ITEMS.TYPE_ID=1");
			db.Dispose(true);
			foreach (DataRow r in rows.Rows)
			{
				string type = r[0].ToString().Trim();
				if (!offered.ContainsKey(type))
					offered[type] = new List<string>();
				offered[type].Add(r[1].ToString().Trim());
			}
			Assert.Equal(17, offered.Count);

			HashSet<string> shown = new HashSet<string>();
			Ui.MessageAnswer = DialogResult.Yes;
			foreach (KeyValuePair<string, List<string>> type in offered)
			{
				Component comp = Editor.DropLibraryItem(cc, type.Key + "_1", group);
				PropertiesForm pf = Editor.Select(cc, comp);
				ComboBox buses = Ui.Get<ComboBox>(pf, "cbProtocol");
				List<string> listed = new List<string>();
				foreach (object bus in buses.Items)
					listed.Add(bus.ToString());
				type.Value.Sort(StringComparer.Ordinal);
				listed.Sort(StringComparer.Ordinal);
				Assert.Equal(type.Value, listed);
				foreach (string bus in listed)
				{
					Control busPanel = Editor.ChooseBus(pf, bus);
					Assert.True(busPanel != null, type.Key + " on " + bus + ": " + string.Join(" | ", Ui.Messages));
					Assert.Equal(bus + "_" + type.Key, busPanel.GetType().Name);
					Assert.Equal(bus + "_TechData_" + type.Key, pf.ComponentTechData.GetType().Name);
					Assert.True(Ui.Get<Control>(pf, "btnApply").Enabled);
					shown.Add(bus);
				}
				// Removed again (not used anywhere: a plain question), so the group stays short.
				Ui.Click(cc, "btnRemove_Click");
				Assert.Null(cc.GetComponentBySID(comp.TechData.SID));
			}
			// Every bus with component panels (Datagram has scene panels only).
			Assert.Equal(new[] { "AVE", "Evlanor", "Ghost", "KNX", "Melveto", "ODIC", "OpenWebNet", "Video", "Vivaldi" }, new SortedSet<string>(shown));
			Assert.Empty(Ui.Messages.FindAll(m => m != "Delete selected item?"));
			// ItemForm builds the class it is asked for, not always the properties form.
			Assert.IsType<Ghost_rgb>(ItemForm.GetControl("Ghost_rgb", new object[0]));
			form.Close();
		}

		[Fact]
		public void AnArticleWithoutItsProductRowKeepsItsOwnFunctionalBlock()
		{
			// A mapping whose product row is missing reads a NULL ADDRESS_NUM from the left join, and sorts first.
			ProgramRoot.NewWorkingDatabase();
			ProgramRoot.Isql("localhost:" + DB_DEFINE.Database, "INSERT INTO PRODUCTS_AS_JALROVEX_TYPE VALUES ('0002', 'slider', 3, 1); commit;");
			FieldInfo loaded = typeof(ARTICLES).GetField("articles", BindingFlags.NonPublic | BindingFlags.Static);
			loaded.SetValue(null, null);
			try
			{
				ArrayList articles = ARTICLES.GetArticles();
				Assert.Equal(new[] { "0002", "0001" }, Array.ConvertAll(articles.ToArray(), a => ((ArticleInfo)a).ID));
				foreach (ArticleInfo a in articles)
					Assert.Single(a.FunctionalBlocks);
			}
			finally
			{
				loaded.SetValue(null, null);
				ProgramRoot.NewWorkingDatabase();
			}
		}

		[Fact]
		public void PropertiesFormAndSideBarTabsStayInsideTheirWindows()
		{
			// The forms scale by their font ("Microsoft Sans Serif", Liberation Sans here); a wider stand-in font
			// grows them past their parents.
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			PropertiesForm pf = Editor.Select(cc, Editor.DropLibraryItem(cc, "switch_1", Editor.AddGroup(cc, "Hall")));
			Control apply = Ui.Get<Control>(pf, "btnApply");
			Assert.True(cc.RectangleToScreen(cc.ClientRectangle).Contains(apply.RectangleToScreen(apply.ClientRectangle)));
			Interface ui = Editor.Layout(panel);
			Control scenarios = Ui.Get<Control>(Ui.Get<ComponentsSideBar>(ui, "componentsSideBar1"), "btnScenarios");
			Assert.True(form.RectangleToScreen(form.ClientRectangle).Contains(scenarios.RectangleToScreen(scenarios.ClientRectangle)));
			form.Close();
		}

		[Fact]
		public void ClickOnAComponentRunsNoPendingInputWhileItsFormIsBuilt()
		{
			// A quick click's button release waits in the queue while the press builds the form; run inside, it
			// started a second click and a drag that waited for a release already gone.
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			Component sw = Editor.DropLibraryItem(cc, "switch_1", Editor.AddGroup(cc, "Hall"));
			bool building = true, ranInside = false;
			cc.BeginInvoke((MethodInvoker)delegate { ranInside = building; });
			PropertiesForm pf = Editor.Select(cc, sw);
			building = false;
			Application.DoEvents();
			Assert.NotNull(pf);
			Assert.False(ranInside);
			form.Close();
		}

		[Fact]
		public void EditsOnKnxEvlanorAndMelvetoPanelsAreStoredInParamAndReachTheTile()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			Component sw = InterfaceTests.UsableComponent(cc, Editor.AddGroup(cc, "Garden"), "switch_1", "3/1/7");
			Assert.Contains("wrt=\"3/1/7\"", sw.TechData.Param);
			Interface ui = Editor.Layout(panel);
			Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, 0));
			Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, sw));
			Component tile = (Component)ui.GetUserInterfaceTree().GetChildren[0].GetChildren[0].Value;

			// Evlanor: the function list comes from the Evlanor functions CreateComponents hands the form.
			cc = Editor.Components(panel);
			PropertiesForm pf = Editor.Select(cc, sw);
			Control evlanor = Editor.ChooseBus(pf, "Evlanor");
			ComboBox function = (ComboBox)evlanor.Controls["cbMode"];
			Assert.Equal(1, function.Items.Count);
			function.SelectedIndex = 0;
			evlanor.Controls["tbAddress"].Text = "12";
			Ui.Click(pf, "btnApply_Click");
			Assert.Equal("Evlanor_TechData_switch", sw.TechData.GetType().Name);
			Assert.Equal("Evlanor", sw.TechData.BusType);
			Assert.Contains("<obj adr=\"12\" fid=\"1\"", sw.TechData.Param);
			Assert.Same(sw.TechData, tile.TechData);

			// Melveto: the only article of the bus becomes the PID, and its functional block is offered.
			Control melveto = Editor.ChooseBus(pf, "Melveto");
			ComboBox articles = Ui.Get<ComboBox>(pf, "cbArticles");
			Assert.True(articles.Visible);
			Assert.Equal("0001", ((ArticleInfo)articles.SelectedItem).ID);
			Assert.Equal(1, ((ComboBox)melveto.Controls["cbFunctionalBlock"]).Items.Count);
			melveto.Controls["tbPA"].Text = "1A";
			melveto.Controls["tbGA"].Text = "2B";
			Ui.Click(pf, "btnApply_Click");
			Assert.Equal("Melveto_TechData_switch", sw.TechData.GetType().Name);
			Assert.Equal("0001", sw.TechData.PID);
			Assert.Contains("pid=\"0001\"", sw.TechData.Param);
			Assert.Contains("adr=\"1A\"", sw.TechData.Param);
			Assert.Same(sw.TechData, tile.TechData);
			Assert.True(tile.IsUsable);

			// A refused value leaves the stored Param as it was.
			string param = sw.TechData.Param;
			melveto.Controls["tbPA"].Text = "XYZ";
			Ui.Click(pf, "btnApply_Click");
			Assert.Contains("Wrong 'physical address'.\r\nAccepted values 1..FFFF", Ui.Messages);
			Assert.Equal(param, sw.TechData.Param);
			form.Close();
		}
	}
}
