using System;
using System.Drawing;
using System.Windows.Forms;
using CyneDex;
using vCommonTools;

namespace WhiteHorn.Tests
{
	/// <summary>
	/// Drives the project editor (MainPanel) as a user would: the toolboxes and rows hit-test the cursor, so the
	/// cursor is put over the target before their own click and drag handlers run; a drop hands the handlers the
	/// object the toolbox gives DoDragDrop (the item's Data).
	/// </summary>
	public static class Editor
	{
		static Editor()
		{
			// Whatever test ran last, its windows are finalized before the domain goes, while the display is there.
			AppDomain.CurrentDomain.DomainUnload += (s, e) =>
			{
				DropMessageBoxes(false);
				Collect();
			};
		}

		private static WhiteHornForm window;

		/// <summary>A new project opened in the editor as admin.</summary>
		public static WhiteHornForm NewProject(out MainPanel panel, out string name)
		{
			WhiteHornForm form = window = Ui.StartMainWindow();
			name = "Editor " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			panel = Ui.Get<MainPanel>(form, "mainPanel1");
			return form;
		}

		public static CreateComponents Components(MainPanel panel)
		{
			Ui.Click(panel, "btnCreateComponents_Click");
			return Ui.Get<CreateComponents>(panel, "createComponents1");
		}

		public static Interface Layout(MainPanel panel)
		{
			Ui.Click(panel, "btnInterface_Click");
			return Ui.Get<Interface>(panel, "interface1");
		}

		/// <summary>Adds a group through the naming panel; returns its ID.</summary>
		public static string AddGroup(CreateComponents cc, string name)
		{
			Ui.Click(cc, "bntAdd_Click");
			Ui.Get<TextBox>(cc, "tbAddCatGroupName").Text = name;
			Ui.Click(cc, "btnAddCatApply_Click");
			Node[] groups = cc.ComponentsToolboxTree.GetChildren;
			return groups[groups.Length - 1].ID;
		}

		/// <summary>Drags the library item with this key (type_itemNumID) onto a group header; returns the new component.</summary>
		public static Component DropLibraryItem(CreateComponents cc, string itemKey, string groupID)
		{
			vToolbox groups = Ui.Get<vToolbox>(cc, "vTbComponents");
			object payload = Ui.Get<vToolbox>(cc, "vTbComponentsLibrary").GetCategory("0").GetItemByID(itemKey).Data;
			CursorTo(groups, groups.GetCategory(groupID).Bounds);
			if (Drop(groups, payload) == DragDropEffects.None)
				return null;
			Node[] children = cc.ComponentsToolboxTree.GetNode(groupID).GetChildren;
			return (Component)children[children.Length - 1].Value;
		}

		/// <summary>Clicks a group's component; returns the properties form shown for it.</summary>
		public static PropertiesForm Select(CreateComponents cc, Component comp)
		{
			vToolbox groups = Ui.Get<vToolbox>(cc, "vTbComponents");
			CursorTo(groups, ItemOf(groups, comp).Bounds);
			Ui.Call(groups, "OnClick", EventArgs.Empty);
			return (PropertiesForm)cc.Controls[comp.TechData.Type];
		}

		public static vToolboxItem ItemOf(vToolbox toolbox, Component comp)
		{
			foreach (vToolboxCategory cat in toolbox.GetCategories())
				foreach (vToolboxItem item in cat.GetItems())
					if (item.Data == comp || (item.Data is Node && ((Node)item.Data).Value == comp))
						return item;
			return null;
		}

		/// <summary>Chooses a bus in the properties form; returns the panel it shows.</summary>
		public static Control ChooseBus(PropertiesForm pf, string bus)
		{
			Ui.Get<ComboBox>(pf, "cbProtocol").SelectedItem = bus;
			Panel container = Ui.Get<Panel>(pf, "pnlContainer");
			return container.Controls.Count > 0 ? container.Controls[0] : null;
		}

		/// <summary>
		/// Raises DragEnter and DragOver on the target, then DragDrop when it accepted, as a drag from a toolbox does;
		/// returns the effect the target chose.
		/// </summary>
		public static DragDropEffects Drop(Control target, object payload)
		{
			Point p = Cursor.Position;
			DragEventArgs e = new DragEventArgs(new DataObject(payload), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.None);
			Ui.Call(target, "OnDragEnter", e);
			Ui.Call(target, "OnDragOver", e);
			if (e.Effect != DragDropEffects.None)
				Ui.Call(target, "OnDragDrop", e);
			return e.Effect;
		}

		/// <summary>Puts the cursor in the middle of a rectangle given in the toolbox's content coordinates.</summary>
		public static void CursorTo(vToolbox toolbox, Rectangle r)
		{
			int scroll = Ui.Get<vVScrollBar>(toolbox, "vsb").Value;
			Cursor.Position = toolbox.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2 - scroll));
		}

		/// <summary>Drops an item of the side bar (icons, components or scenarios tab) onto a row of the interface.</summary>
		public static DragDropEffects DropOnRow(Interface ui, string row, object payload)
		{
			vHLayoutPanel target = Ui.Get<vHLayoutPanel>(ui, row);
			Cursor.Position = target.PointToScreen(new Point(target.Width / 2, target.Height / 2));
			return Drop(target, payload);
		}

		/// <summary>The side bar item of a component (components tab rebuilt from the tree).</summary>
		public static object SideBarItem(Interface ui, Component comp)
		{
			ComponentsSideBar bar = Ui.Get<ComponentsSideBar>(ui, "componentsSideBar1");
			Ui.Click(bar, "btnIcons_Click");
			Ui.Click(bar, "btnComponents_Click");
			foreach (vToolboxCategory cat in bar.GetToolbox("vTbComponents").GetCategories())
				foreach (vToolboxItem item in cat.GetItems())
					if (((Component)item.Data).TechData.SID == comp.TechData.SID)
						return item.Data;
			return null;
		}

		public static object SideBarIcon(Interface ui, int index)
		{
			ComponentsSideBar bar = Ui.Get<ComponentsSideBar>(ui, "componentsSideBar1");
			return bar.GetToolbox("vTbIcons").GetCategory("0").GetItems()[index].Data;
		}

		/// <summary>Moves the mouse (no button) over a tile of a row, as hovering does before its buttons are used.</summary>
		public static void Hover(vHLayoutPanel row, int index)
		{
			Rectangle b = ((vControl)row.GetElementAt(index)).Bounds;
			Point p = new Point(b.X + b.Width / 2 - Ui.Get<vHScrollBar>(row, "hsb").Value, b.Y + b.Height / 2);
			Cursor.Position = row.PointToScreen(p);
			// The first move after a drop only clears the row's drop flag.
			for (int i = 0; i < 2; i++)
				Ui.Call(row, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
		}

		/// <summary>Clicks a tile of a row (the row selects the tile under the cursor, then the interface follows).</summary>
		public static void ClickTile(vHLayoutPanel row, int index)
		{
			Hover(row, index);
			Ui.Call(row, "OnClick", EventArgs.Empty);
		}

		public static void Save(WhiteHornForm form)
		{
			Ui.Click(form, "btnSave_Click");
		}

		/// <summary>Opens a saved project from the local database as admin (LoadProject, then Login).</summary>
		public static void Open(WhiteHornForm form, string name)
		{
			Ui.Expect<WhiteHorn.Dialog.LoadProject>(lp =>
			{
				DataGridView grid = Ui.Get<DataGridView>(lp, "projects");
				grid.ClearSelection();
				foreach (DataGridViewRow r in grid.Rows)
					if (name.Equals(r.Cells["Description"].Value))
						r.Selected = true;
				Ui.Expect<WhiteHorn.Dialog.Login>(l =>
				{
					Ui.Get<TextBox>(l, "tbUserID").Text = "admin";
					Ui.Get<TextBox>(l, "tbUserPassword").Text = "password";
					Ui.Click(l, "btnOk_Click");
				});
				// Login opens modally from OK: let this answer return first so the dialog watcher runs again.
				lp.BeginInvoke((Action)(() => Ui.Click(lp, "btnOk_Click")));
			});
			Ui.Click(form, "btnLoadLocal_Click");
		}

		/// <summary>
		/// Disposes, on the test's thread, the windows a test leaves behind (also after a failed assert) and the
		/// hidden message boxes the program keeps for reuse, and lets the collector finalize the rest now: Mono
		/// crashes the run when it finalizes a painted control while the test domain unloads.
		/// </summary>
		public static void Cleanup()
		{
			foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
				f.Dispose();
			// The main window keeps its last progress dialog undisposed after it closes.
			if (window != null && Ui.Get<Form>(window, "progressDialog") != null)
				Ui.Get<Form>(window, "progressDialog").Dispose();
			window = null;
			DropMessageBoxes(true);
			Collect();
		}

		private static void DropMessageBoxes(bool dispose)
		{
			foreach (Type t in new[] { typeof(WhiteHorn.Dialog.Message), typeof(CyneDex.Dialog.Message) })
				foreach (string field in new[] { "mBox", "mBoxNotModal" })
				{
					System.Reflection.FieldInfo fi = t.GetField(field, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
					if (fi != null && fi.GetValue(null) != null)
					{
						if (dispose)
							((Form)fi.GetValue(null)).Dispose();
						fi.SetValue(null, null);
					}
				}
		}

		/// <summary>
		/// Drops the references that keep closed windows alive (the answered dialogs, whose owner is the main window
		/// with its last progress dialog; the KNX delegate, which holds the last properties form) and finalizes them.
		/// </summary>
		private static void Collect()
		{
			((System.Collections.Generic.HashSet<Form>)typeof(Ui).GetField("handled", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Clear();
			DelegateContainer.SetKNXItemsDelegate(null);
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
