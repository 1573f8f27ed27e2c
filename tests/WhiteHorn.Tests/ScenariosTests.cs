using System;
using System.Collections;
using System.Windows.Forms;
using CyneDex;
using CyneDex.Ghost.vrscene;
using vCommonTools;
using Xunit;

namespace WhiteHorn.Tests
{
	public class ScenariosTests
	{
		/// <summary>Adds a group through the add panel of CreateComponents or CreateScenarios.</summary>
		internal static string AddGroup(Control tab, string addHandler, string applyHandler, string name)
		{
			Ui.Click(tab, addHandler);
			Ui.Get<TextBox>(tab, "tbAddCatGroupName").Text = name;
			Ui.Click(tab, applyHandler);
			Ui.Pump(50);
			return Toolboxes.Group(Ui.Get<vToolbox>(tab, tab is CreateScenarios ? "vTbScenaries" : "vTbComponents"), name).ID;
		}

		/// <summary>
		/// Drops a library component into a new group of Create components and applies it on the Ghost bus (no
		/// addresses to fill), so it is usable. Returns the component.
		/// </summary>
		internal static Component AddGhostComponent(MainPanel panel, string group, string libraryID, string name)
		{
			Ui.Click(panel, "btnCreateComponents_Click");
			CreateComponents cc = Ui.Get<CreateComponents>(panel, "createComponents1");
			vToolbox mine = Ui.Get<vToolbox>(cc, "vTbComponents");
			string catID = Toolboxes.Group(mine, group) != null ? Toolboxes.Group(mine, group).ID : AddGroup(cc, "bntAdd_Click", "btnAddCatApply_Click", group);
			Toolboxes.DropOnGroup(cc, "vTbComponents_DragDrop", mine, catID, Toolboxes.ItemData(Ui.Get<vToolbox>(cc, "vTbComponentsLibrary"), libraryID));
			vToolboxItem[] items = mine.GetCategory(catID).GetItems();
			string itID = null;
			foreach (vToolboxItem it in items)
				if (!((Component)((Node)it.Data).Value).IsUsable)
					itID = it.ID;
			Toolboxes.ClickItem(mine, catID, itID);
			Component c = (Component)((Node)mine.GetCategory(catID).GetItemByID(itID).Data).Value;
			PropertiesForm pf = (PropertiesForm)cc.Controls[c.TechData.Type];
			pf.ComponentProtocol = "Ghost";
			pf.ComponentName = name;
			Ui.Click(pf, "btnApply_Click");
			Assert.True(c.IsUsable, string.Join(" | ", Ui.Messages));
			return c;
		}

		/// <summary>The steps of the virtual scene editor as (component SID, action ID, value), in their order.</summary>
		private static string Steps(VRSceneForm f)
		{
			string steps = "";
			foreach (VRSceneActions.COMPONENT_ACTION ca in Ui.Get<VRSceneActions>(f, "vrSceneActions").GetActions.Values)
				steps += ca.ComponentSID + ":" + ca.ActionID + ":" + ca.ActionValue.Trim() + " ";
			return steps + Ui.Get<FlowLayoutPanel>(f, "pnlActions").Controls.Count + " rows";
		}

		[Fact]
		public void VirtualSceneWithTwoActionsAndAWaitRoundTripsThroughItsBlob()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			try
			{
				Ui.NewProject(form, "Scenes " + Guid.NewGuid().ToString("N").Substring(0, 8));
				MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
				Component lamp = AddGhostComponent(panel, "Lights", "switch_1", "Lamp");
				Component dimmer = AddGhostComponent(panel, "Lights", "slider_1", "Dimmer");

				// A virtual scene dropped from the scene items into a new group
				Ui.Click(panel, "btnCreateScenaries_Click");
				CreateScenarios cs = Ui.Get<CreateScenarios>(panel, "createScenaries1");
				vToolbox scenes = Ui.Get<vToolbox>(cs, "vTbScenaries");
				string catID = AddGroup(cs, "BntAddClick", "BtnAddCatApplyClick", "Evening");
				Toolboxes.DropOnGroup(cs, "VTbScenariesDragDrop", scenes, catID, Toolboxes.ItemData(Ui.Get<vToolbox>(cs, "vTbIcons"), "hdscene_2"));
				vToolboxItem item = scenes.GetCategory(catID).GetItems()[0];
				Component scene = (Component)((Node)item.Data).Value;

				// Its properties: the Tag holds the component tree, the scene tree, the actions and the textures
				Toolboxes.ClickItem(scenes, catID, item.ID);
				PropertiesForm pf = (PropertiesForm)cs.Controls["hdscene"];
				ArrayList tag = (ArrayList)pf.Tag;
				Assert.Same(panel.GetComponentsToolbox(), tag[0]);
				Assert.Same(panel.GetScenariesToolbox(), tag[1]);
				Assert.Same(WhiteHorn.Actions.ACTIONS.GetActions(), tag[2]);
				Assert.Equal(4, tag.Count);
				Control ghost = Ui.Get<Panel>(pf, "pnlContainer").Controls["Ghost_hdscene"];
				Assert.IsType<Ghost_vrscene>(ghost);

				// Lamp, dimmer, a wait and a second lamp step; the lamp turns off, the wait goes up one place, the extra lamp goes
				string wait = "wait_" + CyneDex.RES.WAITING_COMPONENT_SID;
				// (run after the dialog's own start: removing asks a question, a dialog of its own)
				Ui.Expect<VRSceneForm>(f => f.BeginInvoke((Action)(() =>
				{
					FlowLayoutPanel rows = Ui.Get<FlowLayoutPanel>(f, "pnlActions");
					Toolboxes.Drop(f, "pnlActions_DragDrop", rows, Toolboxes.ItemData(Ui.Get<vToolbox>(f, "vTbComponents"), "switch_" + lamp.TechData.SID));
					Toolboxes.Drop(f, "pnlActions_DragDrop", rows, Toolboxes.ItemData(Ui.Get<vToolbox>(f, "vTbComponents"), "slider_" + dimmer.TechData.SID));
					Toolboxes.Drop(f, "pnlActions_DragDrop", rows, Toolboxes.ItemData(Ui.Get<vToolbox>(f, "vTbExtra"), wait));
					Toolboxes.Drop(f, "pnlActions_DragDrop", rows, Toolboxes.ItemData(Ui.Get<vToolbox>(f, "vTbComponents"), "switch_" + lamp.TechData.SID));
					Ui.Get<ComboBox>(rows.Controls["0"], "cbAction").SelectedIndex = 1;
					Ui.Click(rows.Controls["2"], "btnMoveUp_Click");
					Ui.MessageAnswer = DialogResult.Yes;
					Ui.Click(rows.Controls["3"], "btnRemove_Click");
					Ui.Click(f, "btnOk_Click");
				})));
				Ui.Click(ghost, "btnApply_Click");
				Ui.Click(pf, "btnApply_Click");
				Assert.True(scene.IsUsable, string.Join(" | ", Ui.Messages));
				Assert.Equal("<eve><scene><set id=\"" + lamp.TechData.SID + "\" val=\"0\" actid=\"2\" /><wait ms_time=\"5000\" actid=\"10\" />"
					+ "<set id=\"" + dimmer.TechData.SID + "\" val=\"0\" actid=\"3\" /></scene></eve>", scene.TechData.Blob);

				// Shown again, the scene is read back from its Blob
				string steps = null;
				Ui.Expect<VRSceneForm>(f =>
				{
					steps = Steps(f);
					Ui.Click(f, "btnCancel_Click");
				});
				Toolboxes.ClickItem(scenes, catID, item.ID);
				Ui.Click(ghost, "btnApply_Click");
				Assert.Equal(lamp.TechData.SID + ":2:0 " + CyneDex.RES.WAITING_COMPONENT_SID + ":10:5 " + dimmer.TechData.SID + ":3:0 3 rows", steps);

				// The dimmer's step stays when the dimmer is in no toolbox, and a step dropped then takes a new ID.
				foreach (Node g in panel.GetComponentsToolbox().GetChildren)
					foreach (Node n in g.GetChildren)
						if (n.Value == dimmer)
							g.RemoveChild(n);
				Ui.Expect<VRSceneForm>(f => f.BeginInvoke((Action)(() =>
				{
					Toolboxes.Drop(f, "pnlActions_DragDrop", Ui.Get<FlowLayoutPanel>(f, "pnlActions"), Toolboxes.ItemData(Ui.Get<vToolbox>(f, "vTbComponents"), "switch_" + lamp.TechData.SID));
					steps = Steps(f);
					Ui.Click(f, "btnOk_Click");
				})));
				Toolboxes.ClickItem(scenes, catID, item.ID);
				Ui.Click(ghost, "btnApply_Click");
				Assert.Equal(lamp.TechData.SID + ":2:0 " + CyneDex.RES.WAITING_COMPONENT_SID + ":10:5 " + dimmer.TechData.SID + ":3:0 " + lamp.TechData.SID + ":1:1 3 rows", steps);
			}
			finally
			{
				Toolboxes.Close(form);
			}
		}

		[Fact]
		public void SavedScenesComeBackAndAMasterUserSeesOnlyTheVirtualOnes()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			try
			{
				Ui.NewProject(form, "Master " + Guid.NewGuid().ToString("N").Substring(0, 8));
				MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
				int project = Ui.Get<int>(form, "projectID");
				Ui.Click(panel, "btnCreateScenaries_Click");
				CreateScenarios cs = Ui.Get<CreateScenarios>(panel, "createScenaries1");
				vToolbox scenes = Ui.Get<vToolbox>(cs, "vTbScenaries");
				string catID = AddGroup(cs, "BntAddClick", "BtnAddCatApplyClick", "Evening");
				Toolboxes.DropOnGroup(cs, "VTbScenariesDragDrop", scenes, catID, Toolboxes.ItemData(Ui.Get<vToolbox>(cs, "vTbIcons"), "hdscene_1"));
				Toolboxes.DropOnGroup(cs, "VTbScenariesDragDrop", scenes, catID, Toolboxes.ItemData(Ui.Get<vToolbox>(cs, "vTbIcons"), "hdscene_2"));
				Assert.Equal(2, scenes.GetCategory(catID).Count);
				TimedEventsTests.Save(form);

				jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
				Assert.True(db.ExecuteNonQueryWithParameters("INSERT INTO USERS (PROJECT_ID, USR_NAME, USR_PWS, USR_LEVEL) VALUES (@id, 'master', 'pw', @level)",
					new string[] { "@id", "@level" }, new object[] { project, USER_LEVEL.MASTER }), db.ErrorDescription);
				db.Dispose(true);
				TimedEventsTests.Open(form, project, "master", "pw");

				// Both scenes are back in the project; the master's list shows the virtual one only
				string saved = "";
				foreach (Node n in panel.GetScenariesToolbox().GetNode(catID).GetChildren)
					saved += ((Component)n.Value).TechData.GetType().Name + " ";
				Assert.Equal("KNX_TechData_hdscene Ghost_TechData_vrscene ", saved);
				vToolboxItem[] shown = scenes.GetCategory(catID).GetItems();
				Assert.Single(shown);
				Assert.Equal("vrscene", ((Component)((Node)shown[0].Data).Value).TechData.EveType);
			}
			finally
			{
				Toolboxes.Close(form);
			}
		}
	}
}
