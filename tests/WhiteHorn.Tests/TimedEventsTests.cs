using System;
using System.Windows.Forms;
using CyneDex;
using vCommonTools;
using WhiteHorn.Dialog;
using WhiteHorn.Timer;
using Xunit;

namespace WhiteHorn.Tests
{
	public class TimedEventsTests
	{
		/// <summary>Saves the project with the main window's Save button.</summary>
		internal static void Save(WhiteHornForm form)
		{
			Ui.Click(form, "btnSave_Click");
			Ui.PumpUntil(() => Ui.Messages.Count > 0);
		}

		/// <summary>Opens a saved project with the main window's Open button, logged in as this user.</summary>
		internal static void Open(WhiteHornForm form, int projectID, string user = "admin", string password = "password")
		{
			Ui.MessageAnswer = DialogResult.Yes;
			Ui.Expect<LoadProject>(lp => lp.BeginInvoke((Action)(() =>
			{
				DataGridView projects = Ui.Get<DataGridView>(lp, "projects");
				foreach (DataGridViewRow row in projects.Rows)
					row.Selected = Convert.ToInt32(row.Cells["ID"].Value) == projectID;
				Ui.Expect<Login>(l =>
				{
					Ui.Get<TextBox>(l, "tbUserID").Text = user;
					Ui.Get<TextBox>(l, "tbUserPassword").Text = password;
					Ui.Click(l, "btnOk_Click");
				});
				Ui.Click(lp, "btnOk_Click");
			})));
			Ui.Click(form, "btnLoadLocal_Click");
		}

		[Fact]
		public void EventWithATimerAndAnActionIsThereAfterSaveAndOpen()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			try
			{
				Ui.NewProject(form, "Events " + Guid.NewGuid().ToString("N").Substring(0, 8));
				MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
				int project = Ui.Get<int>(form, "projectID");
				Component lamp = ScenariosTests.AddGhostComponent(panel, "Lights", "switch_1", "Lamp");

				Ui.Click(panel, "btnCreateEvents_Click");
				TimedEvents te = Ui.Get<TimedEvents>(panel, "timedEvents");
				TimerDataCollection.TIMER timer = TimersTests.AddTimer(panel, "Mondays", 8, 0, 1, d => ((CheckBox)Ui.Get<Panel>(d, "pnlWeekly").Controls["chkDay1"]).Checked = true, out _);
				Ui.Expect<EventInputForm>(f =>
				{
					Ui.Get<TextBox>(f, "tbName").Text = "Wake up";
					Ui.Click(f, "btnOk_Click");
				});
				Ui.Click(te, "btnAddEvent_Click");

				// The timer dragged onto the event, the lamp onto its actions
				Toolboxes.Drop(te, "pnlSelectedTimer_DragDrop", Ui.Get<Panel>(te, "pnlSelectedTimer"), timer);
				Toolboxes.Drop(te, "pnlActions_DragDrop", Ui.Get<FlowLayoutPanel>(te, "pnlActions"), Toolboxes.ItemData(Ui.Get<vToolbox>(te, "vTbComponents"), "switch_" + lamp.TechData.SID));

				Save(form);
				Assert.Equal(new[] { "Save complete" }, Ui.Messages.ToArray());
				Open(form, project);
				Assert.True(Ui.AllExpectedShown);

				TimedEventDataCollection.TIMED_EVENT ev = (TimedEventDataCollection.TIMED_EVENT)panel.GetTimedEvents().GetEventsByProjectID(project).GetByIndex(0);
				Assert.Equal("Wake up", ev.Description);
				Assert.Equal(timer.ID, ev.TimerID);
				TimedEventDataCollection.COMPONENT_ACTION act = (TimedEventDataCollection.COMPONENT_ACTION)ev.Actions.GetByIndex(0);
				Assert.Equal(lamp.TechData.SID + ":1:1", act.ComponentSID + ":" + act.ActionID + ":" + act.ActionValue);
				Assert.Equal(new[] { "0 8 * * 1" }, panel.GetTimers().GetCronData(project, ev.TimerID));

				// and the Events tab shows them again
				Ui.Click(panel, "btnCreateEvents_Click");
				Ui.Get<DataGridView>(te, "eventsGrid").Rows[0].Selected = true;
				TimerRow selected = (TimerRow)Ui.Get<Panel>(te, "pnlSelectedTimer").Controls["SelTimer"];
				Assert.Equal("Mondays", selected.TimerData.Name);
				Control row = Ui.Get<FlowLayoutPanel>(te, "pnlActions").Controls[act.ID.ToString()];
				Assert.Equal("Lamp", ((WhiteHorn.Timer.ActionRow)row).ComponentName);

				// An action whose component is in no toolbox stays, and an action dropped then takes a new ID.
				foreach (Node g in panel.GetComponentsToolbox().GetChildren)
					foreach (Node n in g.GetChildren)
						if (((Component)n.Value).TechData.SID == lamp.TechData.SID)
							g.RemoveChild(n);
				Component dimmer = ScenariosTests.AddGhostComponent(panel, "Lights", "slider_1", "Dimmer");
				Ui.Click(panel, "btnCreateEvents_Click");
				Ui.Get<DataGridView>(te, "eventsGrid").ClearSelection();
				Ui.Get<DataGridView>(te, "eventsGrid").Rows[0].Selected = true;
				Toolboxes.Drop(te, "pnlActions_DragDrop", Ui.Get<FlowLayoutPanel>(te, "pnlActions"), Toolboxes.ItemData(Ui.Get<vToolbox>(te, "vTbComponents"), "slider_" + dimmer.TechData.SID));
				ev = (TimedEventDataCollection.TIMED_EVENT)panel.GetTimedEvents().GetEventsByProjectID(project).GetByIndex(0);
				Assert.Equal(new[] { lamp.TechData.SID, dimmer.TechData.SID }, Array.ConvertAll(new System.Collections.ArrayList(ev.Actions.Values).ToArray(), a => ((TimedEventDataCollection.COMPONENT_ACTION)a).ComponentSID));
			}
			finally
			{
				Toolboxes.Close(form);
			}
		}
	}
}
