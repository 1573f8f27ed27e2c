/*
 * Three xUnit tests drive the Create components tab with the Editor and Ui helpers, each on a new
 * project whose form it closes at the end. The first checks that groups are added and renamed, the
 * second that library items dropped on a group become components, and the third that removing a
 * component asks first and frees its KNX address. Ui.MessageAnswer sets the answer to any message
 * box the program shows, and Ui.Messages records the text of each one, so the tests can assert on
 * them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CyneDex;
using CyneDex.Konnex;
using vCommonTools;
using Xunit;

namespace WhiteHorn.Tests
{
	/// <summary>The Create components tab: the library, groups, dropping library items, removing components.</summary>
	public class ComponentGroupsTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test and calls Dispose after it, even after a failed
		/// assert, so Editor.Cleanup disposes whatever windows that test left open.
		/// </summary>
		public void Dispose()
		{
			Editor.Cleanup();
		}

		[Fact]
		public void GroupsAreAddedAndRenamed()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			vToolbox groups = Ui.Get<vToolbox>(cc, "vTbComponents");
			string kitchen = Editor.AddGroup(cc, "Kitchen");
			// AddGroup returns the ID of the last child of the tree, so adding the same name twice
			// must still give a second group with an ID of its own.
			string second = Editor.AddGroup(cc, "Kitchen");
			Assert.NotEqual(kitchen, second);

			// A blank name is refused and the naming panel stays open.
			Ui.Click(cc, "bntAdd_Click");
			// An apply with no name typed is refused: the message is recorded and the naming panel
			// stays visible, so it is cancelled before the next step.
			Ui.Click(cc, "btnAddCatApply_Click");
			Assert.Contains("Invalid group name!", Ui.Messages);
			Assert.True(Ui.Get<Panel>(cc, "pnlAddCat").Visible);
			Ui.Click(cc, "btnAddCatCancel_Click");

			// A double click on a group header opens the naming panel on that group.
			Editor.CursorTo(groups, groups.GetCategory(kitchen).Bounds);
			// The toolbox hit-tests the cursor that CursorTo placed over the header, and a real
			// double click also arrives as a click first.
			Ui.Call(groups, "OnClick", EventArgs.Empty);
			Ui.Call(groups, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("Kitchen", Ui.Get<TextBox>(cc, "tbAddCatGroupName").Text);
			Ui.Get<TextBox>(cc, "tbAddCatGroupName").Text = "Cellar";
			Ui.Click(cc, "btnAddCatApply_Click");

			// A rename changes only the node's Value and the category's Name; the ID stays, so
			// both groups are still found by their first IDs.
			Node[] tree = cc.ComponentsToolboxTree.GetChildren;
			Assert.Equal(2, tree.Length);
			Assert.Equal("Cellar", cc.ComponentsToolboxTree.GetNode(kitchen).Value);
			Assert.Equal("Kitchen", cc.ComponentsToolboxTree.GetNode(second).Value);
			Assert.Equal("Cellar", groups.GetCategory(kitchen).Name);
			Assert.Equal(2, groups.GetCategories().Length);
			form.Close();
		}

		[Fact]
		public void LibraryItemDroppedOnGroupBecomesComponentWithNewSid()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			vToolbox library = Ui.Get<vToolbox>(cc, "vTbComponentsLibrary");
			vToolbox groups = Ui.Get<vToolbox>(cc, "vTbComponents");

			// The library holds one item per TYPE_ID 1 row, with the data class the row names.
			Assert.Equal(17, library.GetCategory("0").Count);
			Component template = (Component)library.GetCategory("0").GetItemByID("pwrcons_1").Data;
			Assert.Equal("Melveto_TechData_pwrcons", template.TechData.GetType().Name);
			// SID -1 marks a library template, which has not been given a server ID.
			Assert.Equal(-1, template.TechData.SID);

			string group = Editor.AddGroup(cc, "Living");
			Component first = Editor.DropLibraryItem(cc, "switch_1", group);
			Component second = Editor.DropLibraryItem(cc, "switch_1", group);
			Component third = Editor.DropLibraryItem(cc, "pwrcons_1", group);
			// Each drop takes the next SID whatever the type: if the first switch gets 5, the
			// second gets 6 and pwrcons gets 7.
			Assert.Equal(new[] { first.TechData.SID + 1, first.TechData.SID + 2 }, new[] { second.TechData.SID, third.TechData.SID });
			Assert.True(first.TechData.SID > 0);
			// A group's child node ID is type_SID, for example "switch_5".
			Assert.Equal(new[] { "switch_" + first.TechData.SID, "switch_" + second.TechData.SID, "pwrcons_" + third.TechData.SID },
				Array.ConvertAll(cc.ComponentsToolboxTree.GetNode(group).GetChildren, n => n.ID));
			Assert.Equal("Melveto", third.TechData.BusType);
			// A newly dropped component is not usable until its properties are applied.
			Assert.False(first.IsUsable);
			// The templates keep SID -1: a component is a copy.
			Assert.Equal(-1, ((Component)library.GetCategory("0").GetItemByID("switch_1").Data).TechData.SID);
			Assert.Equal(-1, template.TechData.SID);

			// A group's own component is no library template, and nothing lands outside a group.
			Editor.CursorTo(groups, groups.GetCategory(group).Bounds);
			// Dropping a component that is already a group member gives DragDropEffects.None.
			Assert.Equal(DragDropEffects.None, Editor.Drop(groups, first));
			// The cursor goes near the bottom of the toolbox, below the group headers, so the
			// template misses every group.
			Cursor.Position = groups.PointToScreen(new System.Drawing.Point(groups.Width / 2, groups.Height - 5));
			Assert.Equal(DragDropEffects.None, Editor.Drop(groups, template));
			// Both refused drops leave the group with its three children.
			Assert.Equal(3, cc.ComponentsToolboxTree.GetNode(group).GetChildren.Length);
			form.Close();
		}

		[Fact]
		public void RemovingComponentUsedByInterfacePassesMainPanelCheckAndFreesKnxAddress()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			// Group addresses imported from an ETS export.
			string file = Path.Combine(ProgramRoot.Root, "house.esf");
			// The file gives two one-bit group addresses, 1/2/3 and 1/2/4, so the KNX write list
			// offers exactly two.
			File.WriteAllText(file, "House\nMain.1/2/3\tLamp\tEIS 1 (1 Bit)\nMain.1/2/4\tFan\tEIS 1 (1 Bit)\n");
			object[] args = { file, null };
			// ParseDescriptionFile is called through reflection and returns true when the file was
			// read.
			Assert.True((bool)Ui.Call(form, "ParseDescriptionFile", args));

			CreateComponents cc = Editor.Components(panel);
			string group = Editor.AddGroup(cc, "Hall");
			Component lamp = Editor.DropLibraryItem(cc, "switch_1", group);
			PropertiesForm pf = Editor.Select(cc, lamp);
			Control knx = Editor.ChooseBus(pf, "KNX");
			ComboBox write = (ComboBox)knx.Controls["cbWrite"];
			Assert.Equal(2, write.Items.Count);
			// Index 0 is 1/2/3, as the assert on that address below shows.
			write.SelectedIndex = 0;
			Ui.Click(pf, "btnApply_Click");
			// On failure, the messages shown explain why Apply left the lamp unusable.
			Assert.True(lamp.IsUsable, string.Join(" | ", Ui.Messages));
			Assert.True(DelegateContainer.KNX_DATA.GetByAddress("1/2/3").used);

			Interface ui = Editor.Layout(panel);
			// An icon goes into the menu row before the lamp goes into the components row, which
			// then holds one tile.
			Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, 0));
			Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, lamp));
			vHLayoutPanel vpMain = Ui.Get<vHLayoutPanel>(ui, "vpComponentsMain");
			Assert.Equal(1, vpMain.Count);

			// Layout switched the panel to the interface, so the tab is opened again before
			// selecting the lamp.
			cc = Editor.Components(panel);
			Editor.Select(cc, lamp);
			// Answered No: nothing is removed.
			Ui.Messages.Clear();
			Ui.MessageAnswer = DialogResult.No;
			Ui.Click(cc, "btnRemove_Click");
			Assert.Equal("The component to be removed is present in:\r\n- user interface\r\n\r\nProceeding with the removal, the component will also be removed from:\r\n- user interface\r\n\r\nAre you sure you want to proceed?", Assert.Single(Ui.Messages));
			// Answering No keeps the component and leaves its address marked as used.
			Assert.NotNull(cc.GetComponentBySID(lamp.TechData.SID));
			Assert.True(DelegateContainer.KNX_DATA.GetByAddress("1/2/3").used);

			// Answered Yes: gone from the group, from the interface, and its address is free again.
			Ui.MessageAnswer = DialogResult.Yes;
			Ui.Click(cc, "btnRemove_Click");
			Assert.Null(cc.GetComponentBySID(lamp.TechData.SID));
			Assert.Null(Editor.ItemOf(Ui.Get<vToolbox>(cc, "vTbComponents"), lamp));
			// FindNode with the lamp's SID finds nothing once the tile is gone from the interface
			// tree.
			Assert.False(ui.FindNode(new[] { lamp.TechData.SID }));
			Assert.Equal(0, vpMain.Count);
			Assert.False(DelegateContainer.KNX_DATA.GetByAddress("1/2/3").used);
			form.Close();
		}
	}
}
