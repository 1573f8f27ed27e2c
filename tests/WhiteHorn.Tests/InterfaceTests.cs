using System;
using System.Windows.Forms;
using CyneDex;
using vCommonTools;
using Xunit;

namespace WhiteHorn.Tests
{
	/// <summary>The Interface tab: tiles dropped from the side bar into the rows, edited, moved, deleted, saved.</summary>
	public class InterfaceTests : IDisposable
	{
		public void Dispose()
		{
			Editor.Cleanup();
		}

		/// <summary>A component of a group, made usable on the KNX panel with the address main/middle/sub.</summary>
		internal static Component UsableComponent(CreateComponents cc, string group, string item, string address)
		{
			Component comp = Editor.DropLibraryItem(cc, item, group);
			PropertiesForm pf = Editor.Select(cc, comp);
			Control knx = Editor.ChooseBus(pf, "KNX");
			string[] parts = address.Split('/');
			for (int i = 0; i < 3; i++)
			{
				knx.Controls["tbW" + (i + 1)].Text = parts[i];
				knx.Controls["tbR" + (i + 1)].Text = parts[i];
			}
			Ui.Click(pf, "btnApply_Click");
			Assert.True(comp.IsUsable, string.Join(" | ", Ui.Messages));
			return comp;
		}

		[Fact]
		public void ComponentInGroupAndOnInterfaceIsThereAfterSaveAndOpen()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			string group = Editor.AddGroup(cc, "Kitchen");
			Component sw = UsableComponent(cc, group, "switch_1", "1/2/3");

			Interface ui = Editor.Layout(panel);
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, 1)));
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, sw)));

			Editor.Save(form);
			Assert.Contains("Save complete", Ui.Messages);
			Editor.Open(form, name);
			Ui.PumpUntil(() => Ui.AllExpectedShown);

			Node[] groups = panel.GetComponentsToolbox().GetChildren;
			Assert.Single(groups);
			Assert.Equal("Kitchen", groups[0].Value);
			Component loaded = (Component)Assert.Single(groups[0].GetChildren).Value;
			Assert.Equal(sw.TechData.SID, loaded.TechData.SID);
			Assert.Equal("KNX", loaded.TechData.BusType);
			Assert.Contains("wrt=\"1/2/3\"", loaded.TechData.Param);
			Assert.True(loaded.IsUsable);

			Node menu = Assert.Single(ui.GetUserInterfaceTree().GetChildren);
			Assert.Equal("icon", ((Component)menu.Value).TechData.Type);
			Node tile = Assert.Single(menu.GetChildren);
			Assert.Equal("2", tile.Tag);
			Assert.Equal(sw.TechData.SID, ((Component)tile.Value).TechData.SID);
			Assert.Equal(loaded.TechData.Param, ((Component)tile.Value).TechData.Param);

			// The menu tile shows its component in the main row when clicked.
			vHLayoutPanel vpMenu = Ui.Get<vHLayoutPanel>(ui, "vpMenu");
			vHLayoutPanel vpMain = Ui.Get<vHLayoutPanel>(ui, "vpComponentsMain");
			Assert.Equal(1, vpMenu.Count);
			Editor.ClickTile(vpMenu, 0);
			Assert.True(((vControl)vpMain.GetElementAt(0)).Visible);
			Assert.Equal("Switch", ((vControl)vpMain.GetElementAt(0)).Text);
			form.Close();
		}

		[Fact]
		public void RowsRefuseWhatTheyCannotHold()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			string group = Editor.AddGroup(cc, "Hall");
			Component notApplied = Editor.DropLibraryItem(cc, "slider_1", group);
			Component sw = UsableComponent(cc, group, "switch_1", "1/1/1");
			Interface ui = Editor.Layout(panel);

			// Nothing goes below the menu row before a menu tile is selected, and only icons and scenes go in it.
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpSubmenu", Editor.SideBarIcon(ui, 0)));
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, sw)));
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpMenu", Editor.SideBarItem(ui, sw)));
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, 0)));
			// Icons stay out of the components rows; a component whose properties were never applied is not usable.
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarIcon(ui, 1)));
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, notApplied)));
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, sw)));
			// A menu tile holding components takes no submenu.
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpSubmenu", Editor.SideBarIcon(ui, 1)));
			Assert.Equal(2, ui.Count);
			// Once the selected main component is deleted, the sub row has no parent and takes nothing.
			vHLayoutPanel vpMain = Ui.Get<vHLayoutPanel>(ui, "vpComponentsMain");
			Editor.ClickTile(vpMain, 0);
			Ui.MessageAnswer = DialogResult.Yes;
			Editor.Hover(vpMain, 0);
			Ui.Click(vpMain, "btnRemove_Click");
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpComponentsSub", Editor.SideBarItem(ui, sw)));
			Assert.Equal(1, ui.Count);
			// The same when the selected main component's tile goes with its component, removed from the group.
			Component lamp = UsableComponent(cc, group, "switch_1", "1/1/2");
			ui = Editor.Layout(panel);
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, sw)));
			Editor.ClickTile(vpMain, 0);
			cc = Editor.Components(panel);
			Editor.Select(cc, sw);
			Ui.Click(cc, "btnRemove_Click");
			ui = Editor.Layout(panel);
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpComponentsSub", Editor.SideBarItem(ui, lamp)));
			Assert.Equal(1, ui.Count);
			// And once the selected submenu tile is deleted, a component dropped goes under the menu tile.
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, 2)));
			vHLayoutPanel vpMenu = Ui.Get<vHLayoutPanel>(ui, "vpMenu"), vpSubmenu = Ui.Get<vHLayoutPanel>(ui, "vpSubmenu");
			Editor.ClickTile(vpMenu, 1);
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpSubmenu", Editor.SideBarIcon(ui, 3)));
			Editor.ClickTile(vpSubmenu, 0);
			Editor.Hover(vpSubmenu, 0);
			Ui.Click(vpSubmenu, "btnRemove_Click");
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, lamp)));
			Assert.Equal(lamp.TechData.SID, ((Component)Assert.Single(ui.GetUserInterfaceTree().GetChildren[1].GetChildren).Value).TechData.SID);
			form.Close();
		}

		[Fact]
		public void TilesAreReorderedAndDeleted()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			Interface ui = Editor.Layout(panel);
			vHLayoutPanel vpMenu = Ui.Get<vHLayoutPanel>(ui, "vpMenu");
			vHLayoutPanel vpSubmenu = Ui.Get<vHLayoutPanel>(ui, "vpSubmenu");
			for (int i = 0; i < 3; i++)
				Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, i));
			string[] names = new string[3];
			for (int i = 0; i < 3; i++)
				names[i] = ((vControl)vpMenu.GetElementAt(i)).Text;
			// The third menu tile gets a submenu tile.
			Editor.ClickTile(vpMenu, 2);
			Assert.Equal(DragDropEffects.Copy, Editor.DropOnRow(ui, "vpSubmenu", Editor.SideBarIcon(ui, 3)));

			// Drag the first tile past the right half of the third.
			System.Drawing.Rectangle first = ((vControl)vpMenu.GetElementAt(0)).Bounds;
			System.Drawing.Rectangle third = ((vControl)vpMenu.GetElementAt(2)).Bounds;
			Ui.Call(vpMenu, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, first.X + 10, first.Y + 10, 0));
			Ui.Call(vpMenu, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, third.Right - 5, third.Y + 10, 0));
			Ui.Call(vpMenu, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, third.Right - 5, third.Y + 10, 0));

			Node[] order = ui.GetUserInterfaceTree().GetChildren;
			Assert.Equal(new[] { names[1], names[2], names[0] }, Array.ConvertAll(order, n => n.Extra));
			for (int i = 0; i < 3; i++)
				Assert.Equal(names[(i + 1) % 3], ((vControl)vpMenu.GetElementAt(i)).Text);
			Assert.Single(order[1].GetChildren);
			// The selected index has moved, so the submenu row takes nothing until a tile is clicked again.
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpSubmenu", Editor.SideBarIcon(ui, 3)));

			// Delete the selected tile that holds the submenu: asked first, then gone with its submenu tile.
			Editor.ClickTile(vpMenu, 1);
			Ui.MessageAnswer = DialogResult.Yes;
			Editor.Hover(vpMenu, 1);
			Ui.Click(vpMenu, "btnRemove_Click");
			Assert.Contains("Remove '" + names[2] + "'?", Ui.Messages);
			Assert.Equal(2, vpMenu.Count);
			Assert.Equal(0, vpSubmenu.Count);
			Assert.Equal(new[] { names[1], names[0] }, Array.ConvertAll(ui.GetUserInterfaceTree().GetChildren, n => n.Extra));
			Assert.Equal(2, ui.Count);
			// No tile is selected any more, so the submenu row takes nothing.
			Assert.Equal(DragDropEffects.None, Editor.DropOnRow(ui, "vpSubmenu", Editor.SideBarIcon(ui, 3)));
			Assert.Equal(2, ui.Count);
			Assert.True(ui.IsDirty);
			form.Close();
		}

		[Fact]
		public void MenuTileGetsNameAndIconFromFormIcon()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			Interface ui = Editor.Layout(panel);
			vHLayoutPanel vpMenu = Ui.Get<vHLayoutPanel>(ui, "vpMenu");
			Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, 0));
			Component icon = (Component)ui.GetUserInterfaceTree().GetChildren[0].Value;

			Ui.Expect<FormIcon>(f =>
			{
				Ui.Get<TextBox>(f, "tbName").Text = "Living room";
				Ui.Expect<WhiteHorn.Dialog.IconSelector>(s =>
				{
					// Placed left of the icon dialog, it may open off the screen, where no cursor reaches.
					s.Location = new System.Drawing.Point(0, 0);
					vToolbox icons = Ui.Get<vToolbox>(s, "vTbIcons");
					vToolboxCategory all = icons.GetCategory("0");
					if (!all.Expanded)
					{
						Editor.CursorTo(icons, all.Bounds);
						Ui.Call(icons, "OnClick", EventArgs.Empty);
					}
					Editor.CursorTo(icons, all.GetItems()[3].Bounds);
					Ui.Call(icons, "OnClick", EventArgs.Empty);
					Ui.Click(s, "btnOk_Click");
				});
				// The selector opens modally from the icon: let this answer return first.
				f.BeginInvoke((Action)(() =>
				{
					Ui.Click(f, "pIcon_Click");
					Ui.Click(f, "btnOk_Click");
				}));
			});
			Editor.Hover(vpMenu, 0);
			Ui.Click(vpMenu, "btnProperties_Click");

			Assert.True(Ui.AllExpectedShown);
			Node node = ui.GetUserInterfaceTree().GetChildren[0];
			Component edited = (Component)node.Value;
			Assert.Equal("Living room", edited.UIName);
			Assert.Equal("Living room", node.Extra);
			Assert.Equal("Living room", ((vControl)vpMenu.GetElementAt(0)).Text);
			Assert.Equal(3, edited.Icon.index);
			// Saved as the tile's own description (an icon is on no bus).
			string xml = ui.GetSerializedInfo(null).GetXmlData().OuterXml;
			Assert.Contains("<name><![CDATA[Living room]]></name><texture><id>1</id><index>3</index>", xml);
			form.Close();
		}

		[Fact]
		public void PasswordSwitchTileGetsNameAndPasswordFromFormComponent()
		{
			WhiteHornForm form = Editor.NewProject(out MainPanel panel, out string name);
			CreateComponents cc = Editor.Components(panel);
			Component psw = UsableComponent(cc, Editor.AddGroup(cc, "Doors"), "pswswitch_1", "2/0/1");
			Interface ui = Editor.Layout(panel);
			vHLayoutPanel vpMain = Ui.Get<vHLayoutPanel>(ui, "vpComponentsMain");
			Editor.DropOnRow(ui, "vpMenu", Editor.SideBarIcon(ui, 0));
			Editor.DropOnRow(ui, "vpComponentsMain", Editor.SideBarItem(ui, psw));

			Ui.Expect<FormComponent>(f =>
			{
				Ui.Get<TextBox>(f, "tbName").Text = "Front door";
				Ui.Get<TextBox>(f, "tbCurrentPassword").Text = "wrong";
				Ui.Get<TextBox>(f, "tbNewPassword").Text = "4321";
				Ui.Get<TextBox>(f, "tbConfirmNewPassword").Text = "4321";
				// OK shows a message box: let this answer return first so the dialog watcher answers it.
				f.BeginInvoke((Action)(() =>
				{
					Ui.Click(f, "btnOk_Click");
					// Refused: the dialog stays open until the current password (the default one) is given.
					Ui.Get<TextBox>(f, "tbCurrentPassword").Text = Component.DEFAULT_UI_PASSWORD;
					Ui.Click(f, "btnOk_Click");
				}));
			});
			Editor.Hover(vpMain, 0);
			Ui.Click(vpMain, "btnProperties_Click");

			Assert.True(Ui.AllExpectedShown);
			Assert.Equal(new[] { "Password doesn't match!", "New password has been set!" }, Ui.Messages.ToArray());
			Node node = ui.GetUserInterfaceTree().GetChildren[0].GetChildren[0];
			Assert.Equal("Front door", ((Component)node.Value).UIName);
			Assert.Equal("4321", ((Component)node.Value).UIPassword);
			Assert.Equal("Front door", ((vControl)vpMain.GetElementAt(0)).Text);
			string xml = ui.GetSerializedInfo(null).GetXmlData().OuterXml;
			Assert.Contains("<name>Front door</name><uipsw>4321</uipsw>", xml);
			form.Close();
		}
	}
}
