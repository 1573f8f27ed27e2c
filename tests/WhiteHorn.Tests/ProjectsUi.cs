using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using jalvoTec;
using vCommonTools;

namespace WhiteHorn.Tests
{
	/// <summary>
	/// Steps of the project jobs as a user takes them in the main window: groups and components made in
	/// CreateComponents, users added in ManageUsers, the first save answered with ProjectData.
	/// </summary>
	public static class ProjectsUi
	{
		/// <summary>A new group of my components, made with the add button and the name panel.</summary>
		public static string AddGroup(WhiteHornForm form, string name)
		{
			CreateComponents cc = Components(form);
			Ui.Click(cc, "bntAdd_Click");
			Ui.Get<TextBox>(cc, "tbAddCatGroupName").Text = name;
			Ui.Click(cc, "btnAddCatApply_Click");
			foreach (vToolboxCategory cat in Ui.Get<vToolbox>(cc, "vTbComponents").GetCategories())
				if (cat.Name == name)
					return cat.ID;
			throw new InvalidOperationException("group not made: " + name);
		}

		/// <summary>
		/// Drops the library's component of this type on a group, as a drag from the library ends: the
		/// pointer is over the group's header when the drop handler runs.
		/// </summary>
		public static void DropComponent(WhiteHornForm form, string groupID, string type)
		{
			CreateComponents cc = Components(form);
			CyneDex.Component template = null;
			foreach (vToolboxItem item in Ui.Get<vToolbox>(cc, "vTbComponentsLibrary").GetCategory("0").GetItems())
				if (((CyneDex.Component)item.Data).TechData.Type == type && template == null)
					template = (CyneDex.Component)item.Data;
			vToolbox box = Ui.Get<vToolbox>(cc, "vTbComponents");
			Rectangle header = box.GetCategory(groupID).Bounds;
			Cursor.Position = box.PointToScreen(new Point(header.X + 5, header.Y + 3));
			Ui.Pump(50);
			Ui.Call(cc, "vTbComponents_DragDrop", box, new DragEventArgs(new DataObject(template), 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		/// <summary>
		/// Puts an icon in the menu row of the current user's interface and the component in its components
		/// row, as the interface's drop handlers do.
		/// </summary>
		public static void PutInInterface(WhiteHornForm form, CyneDex.Component component)
		{
			Interface ui = Ui.Get<Interface>(Ui.Get<MainPanel>(form, "mainPanel1"), "interface1");
			vToolbox icons = Ui.Get<ComponentsSideBar>(ui, "componentsSideBar1").GetToolbox("vTbIcons");
			Ui.Call(ui, "vpMenu_DragDrop", Ui.Get<vHLayoutPanel>(ui, "vpMenu"), Drop(icons.GetCategory("0").GetItemByID("icon_1").Data));
			Ui.Call(ui, "vpComponents_DragDrop", Ui.Get<vHLayoutPanel>(ui, "vpComponentsMain"), Drop(component));
		}

		private static DragEventArgs Drop(object data)
		{
			return new DragEventArgs(new DataObject(data), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
		}

		/// <summary>The components of my components' groups, as "group/type/SID/name".</summary>
		public static string[] ComponentsList(WhiteHornForm form)
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			foreach (Node group in Ui.Get<MainPanel>(form, "mainPanel1").GetComponentsToolbox().GetChildren ?? new Node[0])
				foreach (Node n in group.GetChildren ?? new Node[0])
				{
					CyneDex.Component c = (CyneDex.Component)n.Value;
					list.Add(group.Value + "/" + c.TechData.Type + "/" + c.TechData.SID + "/" + c.TechData.TechName);
				}
			return list.ToArray();
		}

		/// <summary>The current user's interface tree, as "row/type/SID/name" (depth first).</summary>
		public static string[] InterfaceList(WhiteHornForm form)
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			Collect(Ui.Get<MainPanel>(form, "mainPanel1").GetUserInterfaceTree(), list);
			return list.ToArray();
		}

		private static void Collect(Node node, System.Collections.Generic.List<string> list)
		{
			if (node.Value is CyneDex.Component)
				list.Add(node.Tag + "/" + ((CyneDex.Component)node.Value).TechData.Type + "/" + ((CyneDex.Component)node.Value).TechData.SID + "/" + ((CyneDex.Component)node.Value).TechData.TechName);
			foreach (Node child in node.GetChildren ?? new Node[0])
				Collect(child, list);
		}

		/// <summary>The project's users, as "login/password/level/description".</summary>
		public static string[] UsersList(WhiteHornForm form)
		{
			return Array.ConvertAll(Ui.Get<WhiteHorn.Data.Eve>(form, "eve").Users, u => u.Login + "/" + u.Password + "/" + u.Level + "/" + u.Description);
		}

		/// <summary>
		/// A user added in ManageUsers (opened from the main window's users button); the new user is left
		/// current, or the user of the row named in current.
		/// </summary>
		public static void AddUser(WhiteHornForm form, string login, string password, bool master, string current = null)
		{
			Ui.Expect<WhiteHorn.Forms.ManageUsers>(mu =>
			{
				Ui.Click(mu, "btnAdd_Click");
				Ui.Get<TextBox>(mu, "tbUserID").Text = login;
				Ui.Get<TextBox>(mu, "tbDescription").Text = login + " user";
				Ui.Get<TextBox>(mu, "tbNewPassword").Text = password;
				Ui.Get<TextBox>(mu, "tbConfirmNewPassword").Text = password;
				Ui.Get<ComboBox>(mu, "cbUserLevel").SelectedIndex = master ? 0 : 1;
				Ui.Click(mu, "btnOk_Click");
				DataGridView grid = Ui.Get<DataGridView>(mu, "users");
				foreach (DataGridViewRow row in grid.Rows)
					if (current != null && current.Equals(row.Cells["UserID"].Value))
					{
						grid.ClearSelection();
						row.Selected = true;
						Ui.Call(mu, "users_CellClick", grid, new DataGridViewCellEventArgs(0, row.Index));
					}
				Later(mu, () => Ui.Click(mu, "btnClose_Click"));
			});
			Ui.Click(form, "btnUsers_Click");
		}

		/// <summary>Save from the main window; a first save is answered in ProjectData with this name.</summary>
		public static void Save(WhiteHornForm form, string name)
		{
			Ui.Expect<WhiteHorn.Dialog.ProjectData>(pd =>
			{
				Ui.Get<TextBox>(pd, "tbName").Text = name;
				Later(pd, () => Ui.Click(pd, "btnOk_Click"));
			});
			Ui.Click(form, "btnSave_Click");
		}

		/// <summary>
		/// Opens LoadProject from the main window, selects the project of this name and runs act on the dialog
		/// (outside the dialog driver's tick, so that what act opens is answered).
		/// </summary>
		public static void InLoadProject(WhiteHornForm form, string name, Action<WhiteHorn.Dialog.LoadProject> act)
		{
			Ui.Expect<WhiteHorn.Dialog.LoadProject>(lp => Later(lp, () =>
			{
				if (name != null)
					Select(lp, name);
				act(lp);
			}));
			Ui.Click(form, "btnLoadLocal_Click");
		}

		/// <summary>Selects the row of the project with this name (or, given as "#n", this project ID).</summary>
		public static void Select(WhiteHorn.Dialog.LoadProject lp, string name)
		{
			DataGridView grid = Ui.Get<DataGridView>(lp, "projects");
			grid.ClearSelection();
			foreach (DataGridViewRow row in grid.Rows)
				if (name.Equals(row.Cells["Description"].Value) || name.Equals("#" + row.Cells["ID"].Value))
				{
					row.Selected = true;
					Ui.Call(lp, "projects_CellClick", grid, new DataGridViewCellEventArgs(1, row.Index));
					return;
				}
			throw new InvalidOperationException("project not listed: " + name);
		}

		/// <summary>Answers the next Login dialog with this user and password.</summary>
		public static void ExpectLogin(string login, string password)
		{
			Ui.Expect<WhiteHorn.Dialog.Login>(l =>
			{
				Ui.Get<TextBox>(l, "tbUserID").Text = login;
				Ui.Get<TextBox>(l, "tbUserPassword").Text = password;
				Later(l, () =>
				{
					Ui.Click(l, "btnOk_Click");
					if (l.Visible)
						Ui.Click(l, "btnCancel_Click");
				});
			});
		}

		/// <summary>Opens a saved project from the main window, logging in with this user.</summary>
		public static void Open(WhiteHornForm form, string name, string login, string password)
		{
			InLoadProject(form, name, lp =>
			{
				ExpectLogin(login, password);
				Ui.Click(lp, "btnOk_Click");
				if (lp.Visible)
					Ui.Click(lp, "btnCancel_Click");
			});
		}

		/// <summary>
		/// Answers the file dialog that the step opens (Mono shows a FileDialog in a form of its own) with this
		/// path, through the dialog's own file name box and open/save button.
		/// </summary>
		public static void ChooseFile(FileDialog dialog, string path, Action step)
		{
			Ui.Expect<Form>(f =>
			{
				Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
				Later(f, () => Ui.Get<Button>(dialog, "openSaveButton").PerformClick());
			});
			step();
		}

		/// <summary>
		/// Runs a step after the dialog driver's timer tick has returned, so that the dialogs and messages the
		/// step opens are answered too (the timer does not tick again while its own handler runs).
		/// </summary>
		public static void Later(Control c, Action step)
		{
			c.BeginInvoke(step);
		}

		/// <summary>
		/// A new Eve stand-in database (stubs/eve/Eve.sql: device user admin / password, no saved project),
		/// then the project loaded from it through the main window's Eve button, as the Eve at 127.0.0.1.
		/// </summary>
		public static void LoadFromNewEve(WhiteHornForm form)
		{
			EveStandIn.NewDatabase();
			Ui.Expect<WhiteHorn.Dialog.EveProject>(ep => EveStandIn.Answer(ep, "admin", "password"));
			Ui.Click(form, "btnEve_Click");
		}

		/// <summary>
		/// Closes the windows a test left open, with the last progress dialog of each main window and the
		/// message boxes the program keeps for reuse: a painted form left to the finalizer brings Mono down
		/// when the test domain unloads, before the results are written.
		/// </summary>
		public static void CleanUp()
		{
			foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
			{
				if (f is WhiteHornForm && Ui.Get<Form>(f, "progressDialog") != null)
					Ui.Get<Form>(f, "progressDialog").Dispose();
				f.Dispose();
			}
			foreach (System.Reflection.FieldInfo f in typeof(WhiteHorn.Dialog.Message).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
				if (f.GetValue(null) is Form)
				{
					((Form)f.GetValue(null)).Dispose();
					f.SetValue(null, null);
				}
		}

		/// <summary>A value read from the working database (values are @p0, @p1...).</summary>
		public static object Scalar(string sql, params object[] values)
		{
			FirebirdDT db = new FirebirdDT(DB_DEFINE.ConnectionString);
			object v = db.ExecuteScalarWithParameters(sql, Names(values), values);
			db.Dispose(true);
			return v;
		}

		public static void Execute(string sql, params object[] values)
		{
			FirebirdDT db = new FirebirdDT(DB_DEFINE.ConnectionString);
			bool done = db.ExecuteNonQueryWithParameters(sql, Names(values), values);
			string error = db.ErrorDescription;
			db.Dispose(true);
			if (!done)
				throw new InvalidOperationException(error);
		}

		private static string[] Names(object[] values)
		{
			return Enumerable.Range(0, values.Length).Select(i => "@p" + i).ToArray();
		}

		/// <summary>Connections to the working database still open once this process's pools are cleared.</summary>
		public static int OpenConnections()
		{
			FbConnection.ClearAllPools();
			return Count("SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$SYSTEM_FLAG=0 AND MON$ATTACHMENT_ID<>CURRENT_CONNECTION AND MON$ATTACHMENT_NAME=@p0", DB_DEFINE.Database);
		}

		public static int Count(string sql, params object[] values)
		{
			return Convert.ToInt32(Scalar(sql, values));
		}

		public static CreateComponents Components(WhiteHornForm form)
		{
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			Ui.Click(panel, "btnCreateComponents_Click");
			Ui.Pump(50);
			return Ui.Get<CreateComponents>(panel, "createComponents1");
		}
	}
}
