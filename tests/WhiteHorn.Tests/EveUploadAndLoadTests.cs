using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CyneDex;
using FirebirdSql.Data.FirebirdClient;
using jalvoTec;
using vCommonTools;
using WhiteHorn.Timer;
using Xunit;

namespace WhiteHorn.Tests
{
	/// <summary>
	/// Upload to the Eve and load from it, against the stand-ins: the Eve's database made from stubs/eve/Eve.sql and
	/// the helper program with the settings file in the test root. The project is built through the calls the editor
	/// makes: a component dropped into a group and set in its properties form, components dropped into the interface,
	/// a user added to the project, a timer with a timed event.
	/// </summary>
	public class EveUploadAndLoadTests : IDisposable
	{
		public void Dispose()
		{
			EveStandIn.CleanUp();
		}

		[Fact]
		public void UploadedProjectIsWrittenToEveAndLoadsBack()
		{
			EveStandIn.Reset("MSQ50", "1.8");
			WhiteHornForm form = Ui.StartMainWindow();
			string name = "House " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			Component lamp = EveStandIn.NewComponent(panel, "switch", "KNX", "Lamp", p => EveStandIn.KnxAddresses(p, "1/0/1", "1/0/2"));
			Component fan = EveStandIn.NewComponent(panel, "switch", "Ghost", "Fan", p => { });
			Component evening = EveStandIn.NewComponent(panel, "hdscene", "KNX", "Evening", p => EveStandIn.KnxScene(p, "5", "3/0/1"));
			EveStandIn.PutInInterface(panel, lamp, fan, evening);
			WhiteHorn.Data.Eve eve = Ui.Get<WhiteHorn.Data.Eve>(form, "eve");
			eve.AddUser(new WhiteHorn.Data.User("anna", "pw-anna", "Anna", USER_LEVEL.STANDARD));
			eve.SetCurrentUser("admin");
			int project = Ui.Get<int>(form, "projectID");
			panel.GetTimers().Add(new TimerDataCollection.TIMER(project, 1, "Morning", "", 7, 30, 0, (int)TimerDataCollection.REPETITION.Weekly, "7F"));
			SortedList actions = new SortedList();
			actions.Add(1, new TimedEventDataCollection.COMPONENT_ACTION(1, fan.TechData.SID, 1, "1"));
			panel.GetTimedEvents().Add(new TimedEventDataCollection.TIMED_EVENT(project, 1, "Fan on", 1, actions));

			EveStandIn.Upload(form, "admin", "password");
			Assert.Equal("Data transfer completed!", Ui.Messages[Ui.Messages.Count - 1]);

			Assert.Equal(name, EveStandIn.Scalar("SELECT PROJECT_NAME FROM WH_PROJECTS"));
			DataTable knx = EveStandIn.Rows("SELECT PRM_ADDRESS, PRM_NAME FROM COMPONENTS_JALROVEX ORDER BY PRM_ADDRESS");
			Assert.Equal(2, knx.Rows.Count);
			Assert.Equal(lamp.TechData.SID, Convert.ToInt32(knx.Rows[0]["PRM_ADDRESS"]));
			Assert.Equal("Lamp", knx.Rows[0]["PRM_NAME"]);
			Assert.Equal(evening.TechData.SID, Convert.ToInt32(knx.Rows[1]["PRM_ADDRESS"]));
			Assert.Equal("Evening", knx.Rows[1]["PRM_NAME"]);
			Assert.Equal("w", EveStandIn.Scalar("SELECT PRM_FLAGS FROM COMPONENTS_EIB WHERE PRM_ADDRESS='1/0/1'"));
			Assert.Equal("r", EveStandIn.Scalar("SELECT PRM_FLAGS FROM COMPONENTS_EIB WHERE PRM_ADDRESS='1/0/2'"));
			Assert.Equal("Evening", EveStandIn.Scalar("SELECT PRM_NAME FROM COMPONENTS_EIB WHERE PRM_ADDRESS='3/0/1'"));
			Assert.Equal("SWITCH", EveStandIn.Scalar("SELECT PRM_TYPE FROM EVE_PARAMETERS WHERE PRM_ADDRESS=" + fan.TechData.SID));
			Assert.Equal(2, EveStandIn.Number("SELECT COUNT(*) FROM USERS WHERE USR_NAME IN ('admin', 'anna')"));
			Assert.Equal(4, EveStandIn.Number("SELECT USR_LEVEL FROM USERS WHERE USR_NAME='anna'"));
			Assert.Equal(1, EveStandIn.Number("SELECT COUNT(*) FROM USERS_SCENARIES WHERE USR_NAME='admin'"));
			Assert.Equal(1, EveStandIn.Number("SELECT COUNT(*) FROM WH_USER_INTERFACE WHERE USR_NAME='admin'"));
			DataTable cron = EveStandIn.Rows("SELECT EVENT_ID, EVENT_RULE, EVENT_PROC, EVENT_ARGS FROM EVE_SCHEDULER");
			Assert.Equal(1, cron.Rows.Count);
			Assert.Equal(101, Convert.ToInt32(cron.Rows[0]["EVENT_ID"]));
			Assert.Equal("30 7 * * 0,1,2,3,4,5,6", cron.Rows[0]["EVENT_RULE"]);
			Assert.Equal("eve_event", cron.Rows[0]["EVENT_PROC"]);
			Assert.Equal("-id " + fan.TechData.SID + " -val 1", cron.Rows[0]["EVENT_ARGS"]);
			Assert.Equal(1, EveStandIn.Number("SELECT COUNT(*) FROM WH_TIMERS_COMP_SLOT WHERE SID=" + fan.TechData.SID));
			string log = File.ReadAllText(Path.Combine(ProgramRoot.Root, "RELOAD_BH.log"));
			Assert.Contains("-sn 127.0.0.1 -sp 22000 -a 4", log);
			Assert.Contains("-sn 127.0.0.1 -sp 22000 -a 1", log);
			EveStandIn.CleanUp();

			form = Ui.StartMainWindow();
			Ui.Expect<WhiteHorn.Dialog.EveProject>(ep => EveStandIn.Answer(ep, "admin", "password"));
			Ui.Click(form, "btnEve_Click");
			Assert.True(Ui.AllExpectedShown);
			eve = Ui.Get<WhiteHorn.Data.Eve>(form, "eve");
			Assert.NotNull(eve);
			Assert.Equal(name, Ui.Get<string>(form, "projectName"));
			Assert.Equal(new[] { "admin", "anna" }, Array.ConvertAll(eve.Users, u => u.Login));
			panel = Ui.Get<MainPanel>(form, "mainPanel1");
			Component back = panel.GetComponentBySID(lamp.TechData.SID);
			Assert.Equal("Lamp", back.TechData.TechName);
			Assert.Equal(2, ((KNX_TechData)back.TechData).Addresses.Count);
			Assert.Equal("Ghost", panel.GetComponentBySID(fan.TechData.SID).TechData.BusType);
			Assert.Equal("Evening", Ui.Get<CreateScenarios>(panel, "createScenaries1").GetComponentBySID(evening.TechData.SID).TechData.TechName);
			Assert.Equal(new[] { lamp.TechData.SID, fan.TechData.SID, evening.TechData.SID }, EveStandIn.InterfaceSids(panel));
			Assert.Equal(1, panel.GetTimers().Count(project));
			Assert.Equal(1, panel.GetTimedEvents().Count(project));
			Assert.True(panel.Enabled, string.Join(" | ", Ui.Messages));
		}

		[Fact]
		public void FirstUploadOfAProjectFromANewEveAsksItsDataAndSendsItsTimedEvent()
		{
			EveStandIn.Reset("MSQ50", "1.8");
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.Expect<WhiteHorn.Dialog.EveProject>(ep => EveStandIn.Answer(ep, "admin", "password"));
			Ui.Click(form, "btnEve_Click");
			Assert.Equal(-1, Ui.Get<int>(form, "projectID"));
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			Component fan = EveStandIn.NewComponent(panel, "switch", "Ghost", "Fan", p => { });
			EveStandIn.PutInInterface(panel, fan);
			panel.GetTimers().Add(new TimerDataCollection.TIMER(-1, 1, "Night", "", 22, 0, 0, (int)TimerDataCollection.REPETITION.Weekly, "01"));
			SortedList actions = new SortedList();
			actions.Add(1, new TimedEventDataCollection.COMPONENT_ACTION(1, fan.TechData.SID, 2, "0"));
			panel.GetTimedEvents().Add(new TimedEventDataCollection.TIMED_EVENT(-1, 1, "Fan off", 1, actions));
			string name = "Loft " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.Expect<WhiteHorn.Dialog.ProjectData>(pd =>
			{
				Ui.Get<TextBox>(pd, "tbName").Text = name;
				Ui.Click(pd, "btnOk_Click");
			});

			EveStandIn.Upload(form, "admin", "password");

			Assert.Equal("Data transfer completed!", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.Equal(name, EveStandIn.Scalar("SELECT PROJECT_NAME FROM WH_PROJECTS WHERE PROJECT_ID=" + Ui.Get<int>(form, "projectID")));
			Assert.Equal("0 22 * * 0", EveStandIn.Scalar("SELECT EVENT_RULE FROM EVE_SCHEDULER"));
			Assert.Equal("-id " + fan.TechData.SID + " -val 0", EveStandIn.Scalar("SELECT EVENT_ARGS FROM EVE_SCHEDULER"));
		}

		[Fact]
		public void UploadWithWrongDevicePasswordIsRefused()
		{
			EveStandIn.Reset("MSQ50", "1.8");
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.NewProject(form, "House " + Guid.NewGuid().ToString("N").Substring(0, 8));

			EveStandIn.Upload(form, "admin", "wrong");

			Assert.Equal("Invalid login!", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.Equal(0, EveStandIn.Number("SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME='WH_PROJECTS'"));
			string log = File.ReadAllText(Path.Combine(ProgramRoot.Root, "RELOAD_BH.log"));
			Assert.Contains("-a 4", log);
			Assert.DoesNotContain("-a 1", log);
		}

		[Fact]
		public void UploadOverTheModelsCapacityIsRefused()
		{
			EveStandIn.Reset("MSQ50", "1.8");
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.NewProject(form, "House " + Guid.NewGuid().ToString("N").Substring(0, 8));
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			// 25 KNX switches with a write and a feedback address each, and one Ghost switch: 51 addresses.
			Component[] components = new Component[26];
			for (int i = 0; i < 25; i++)
				components[i] = EveStandIn.NewComponent(panel, "switch", "KNX", "Lamp " + i, p => EveStandIn.KnxAddresses(p, "1/0/" + i, "2/0/" + i));
			components[25] = EveStandIn.NewComponent(panel, "switch", "Ghost", "Fan", p => { });
			EveStandIn.PutInInterface(panel, components);

			EveStandIn.Upload(form, "admin", "password");

			Assert.StartsWith("You are using 51 group addresses!\r\nYour EVE model permit you to use up to 50 group addresses!", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.Equal(0, EveStandIn.Number("SELECT COUNT(*) FROM COMPONENTS_JALROVEX"));
		}

		[Fact]
		public void UploadToAnEveOlderThanTheNewKnxVersionIsRefused()
		{
			EveStandIn.Reset("MSQ50", "1.6");
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.NewProject(form, "House " + Guid.NewGuid().ToString("N").Substring(0, 8));

			EveStandIn.Upload(form, "admin", "password");

			Assert.StartsWith("Your EVE system version is 1.6 and isn't compatible", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.Contains("You need at least version 1.7.*", Ui.Messages[Ui.Messages.Count - 1]);
		}
	}

	/// <summary>The Eve's stand-ins for a test, and the editor steps that build a project to send to it.</summary>
	public static class EveStandIn
	{
		/// <summary>
		/// A new Eve database from stubs/eve/Eve.sql (the device user admin / password) and the helper program's
		/// settings in the test root: what its "-a 4" reports. The helper's log is emptied.
		/// </summary>
		public static void Reset(string model, string version)
		{
			Ui.Reset();
			NewDatabase();
			File.WriteAllText(Path.Combine(ProgramRoot.Root, "RELOAD_BH.ini"), "MODEL=" + model + "\nVERSION=" + version + "\n");
			File.Delete(Path.Combine(ProgramRoot.Root, "RELOAD_BH.log"));
		}

		/// <summary>A new Eve database from stubs/eve/Eve.sql at the path the program reaches.</summary>
		public static void NewDatabase()
		{
			string path = new WhiteHorn.Data.Eve("127.0.0.1").DB.Database;
			FbConnection.ClearAllPools();
			try { ProgramRoot.Isql("localhost:" + path, "drop database;"); } catch (InvalidOperationException) { }
			ProgramRoot.Isql("", "create database 'localhost:" + path + "' user 'SYSDBA' password 'masterkey' page_size 8192 default character set UTF8;");
			ProgramRoot.Isql("localhost:" + path, File.ReadAllText(Path.Combine(ProgramRoot.Repo, "stubs", "eve", "Eve.sql")));
		}

		/// <summary>A value read from the Eve's database, as the program reaches it at 127.0.0.1.</summary>
		public static object Scalar(string sql)
		{
			FirebirdDT db = new FirebirdDT(new WhiteHorn.Data.Eve("127.0.0.1").DB.RemoteConnectionString);
			object v = db.ExecuteScalar(sql);
			string error = db.ErrorDescription;
			db.Dispose(true);
			Assert.True(v != null, sql + ": " + error);
			return v;
		}

		public static int Number(string sql)
		{
			return Convert.ToInt32(Scalar(sql));
		}

		public static DataTable Rows(string sql)
		{
			FirebirdDT db = new FirebirdDT(new WhiteHorn.Data.Eve("127.0.0.1").DB.RemoteConnectionString);
			DataTable rows = db.ExecuteReader(sql);
			string error = db.ErrorDescription;
			db.Dispose(true);
			Assert.True(rows != null, sql + ": " + error);
			return rows;
		}

		/// <summary>
		/// A component (a scene for type hdscene) of the library dropped into the first group of the components
		/// (scenes) toolbox, made when there is none, as the editor's drop does; then set in its properties form for
		/// the bus and applied, and taken back as the editor takes it.
		/// </summary>
		public static Component NewComponent(MainPanel panel, string type, string bus, string name, Action<Control> fill)
		{
			bool scene = type == "hdscene";
			Control editor = Ui.Get<Control>(panel, scene ? "createScenaries1" : "createComponents1");
			Node tree = scene ? ((CreateScenarios)editor).ScenariesToolboxTree : ((CreateComponents)editor).ComponentsToolboxTree;
			if (tree.GetChildren == null)
			{
				Ui.Get<TextBox>(editor, "tbAddCatGroupName").Text = "Rooms";
				Ui.Click(editor, scene ? "BtnAddCatApplyClick" : "btnAddCatApply_Click");
			}
			Component template = (Component)Ui.Get<vToolbox>(editor, scene ? "vTbIcons" : "vTbComponentsLibrary").GetCategory("0").GetItemByID(type + "_1").Data;
			Component comp = new Component(template.GetSerializedInfo());
			comp.TechData.SID = UNIQUE_SERVER_ID.VALUE;
			UNIQUE_SERVER_ID.VALUE = comp.GetNextServerID(UNIQUE_SERVER_ID.VALUE);
			Node node = new Node(type + "_" + comp.TechData.SID);
			node.Value = comp;
			tree.GetChildren[0].AddChild(node);

			PropertiesForm pf = new PropertiesForm(name, new object[] { type, COMPONENT.GetCompatibleBusesAsStringArray(type), comp.TechData, ARTICLES.GetArticles(), EVLANOR_FID.GetFIDS() });
			pf.ComponentProtocol = bus;
			fill(Ui.Get<Panel>(pf, "pnlContainer").Controls[0]);
			Ui.Click(pf, "btnApply_Click");
			Assert.True(pf.ComponentIsUsable, string.Join(" | ", Ui.Messages));
			comp.TechData.TechName = pf.ComponentName;
			comp.UIName = comp.TechData.TechName;
			comp.TechData = pf.ComponentTechData;
			comp.IsUsable = pf.ComponentIsUsable;
			comp.TechData.BusType = pf.ComponentProtocol;
			pf.Dispose();
			if (scene)
				((CreateScenarios)editor).RefreshScenariesToolbox();
			else
				panel.RefreshComponentsToolbox();
			return comp;
		}

		/// <summary>A KNX scene: its value and the address it is written to, typed into its panel.</summary>
		public static void KnxScene(Control knxPanel, string value, string write)
		{
			Ui.Get<TextBox>(knxPanel, "tbScene").Text = value;
			string[] w = write.Split('/');
			for (int i = 0; i < 3; i++)
				Ui.Get<TextBox>(knxPanel, "tbW" + (i + 1)).Text = w[i];
		}

		/// <summary>Write and feedback addresses typed into a KNX panel.</summary>
		public static void KnxAddresses(Control knxPanel, string write, string feedback)
		{
			string[] w = write.Split('/'), r = feedback.Split('/');
			for (int i = 0; i < 3; i++)
			{
				Ui.Get<TextBox>(knxPanel, "tbW" + (i + 1)).Text = w[i];
				Ui.Get<TextBox>(knxPanel, "tbR" + (i + 1)).Text = r[i];
			}
		}

		/// <summary>An icon dropped into the menu row of the interface, then the components into its components row.</summary>
		public static void PutInInterface(MainPanel panel, params Component[] components)
		{
			Interface ui = Ui.Get<Interface>(panel, "interface1");
			ComponentsSideBar bar = Ui.Get<ComponentsSideBar>(ui, "componentsSideBar1");
			Component icon = (Component)bar.GetToolbox("vTbIcons").GetCategory("0").GetItemByID("icon_1").Data;
			Ui.Call(ui, "vpMenu_DragDrop", Ui.Get<vHLayoutPanel>(ui, "vpMenu"), Drop(icon));
			foreach (Component c in components)
				Ui.Call(ui, "vpComponents_DragDrop", Ui.Get<vHLayoutPanel>(ui, "vpComponentsMain"), Drop(c));
		}

		private static DragEventArgs Drop(Component c)
		{
			return new DragEventArgs(new DataObject(c), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
		}

		/// <summary>The SIDs of the components in the interface tree, depth first.</summary>
		public static int[] InterfaceSids(MainPanel panel)
		{
			ArrayList sids = new ArrayList();
			Collect(panel.GetUserInterfaceTree(), sids);
			return (int[])sids.ToArray(typeof(int));
		}

		private static void Collect(Node node, ArrayList sids)
		{
			if (node.Value is Component && ((Component)node.Value).TechData.Type != "icon")
				sids.Add(((Component)node.Value).TechData.SID);
			if (node.GetChildren != null)
				foreach (Node child in node.GetChildren)
					Collect(child, sids);
		}

		/// <summary>Upload from the main window: confirmed, sent to the Eve the user types as 127.0.0.1.</summary>
		public static void Upload(WhiteHornForm form, string user, string password)
		{
			Ui.MessageAnswer = DialogResult.Yes;
			Ui.Expect<WhiteHorn.Dialog.EveProject>(ep => Answer(ep, user, password));
			Ui.Click(form, "btnUpload_Click");
			Assert.True(Ui.AllExpectedShown);
		}

		/// <summary>
		/// Closes the windows a test left open, with the last progress dialog of each main window and the message
		/// box the program keeps for reuse: a painted form left to the finalizer brings Mono down when the test
		/// domain unloads, before the results are written. The helper program's settings go back to the shipped ones.
		/// </summary>
		public static void CleanUp()
		{
			ProjectsUi.CleanUp();
			File.Copy(Path.Combine(ProgramRoot.Repo, "stubs", "RELOAD_BH", "RELOAD_BH.ini"), Path.Combine(ProgramRoot.Root, "RELOAD_BH.ini"), true);
		}

		/// <summary>The Eve dialog filled in: address 127.0.0.1, the device login; then OK.</summary>
		public static void Answer(WhiteHorn.Dialog.EveProject ep, string user, string password)
		{
			Ui.Get<TextBox>(ep, "tbIP").Text = "127.0.0.1";
			Ui.Get<TextBox>(ep, "tbUserID").Text = user;
			Ui.Get<TextBox>(ep, "tbUserPassword").Text = password;
			Ui.Click(ep, "btnOk_Click");
		}
	}
}
