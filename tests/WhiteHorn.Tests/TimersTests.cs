using System;
using System.Drawing;
using System.Windows.Forms;
using WhiteHorn.Calendar;
using WhiteHorn.Timer;
using Xunit;
using TimerDialog = WhiteHorn.Timer.Timer;
using Day = WhiteHorn.Calendar.Day;

namespace WhiteHorn.Tests
{
	public class TimersTests
	{
		/// <summary>
		/// Adds a timer through the Timer dialog of the Events tab: name, time, the repetition at this combo index,
		/// then whatever fill does on its panel. Returns the timer and the repetition text the combo showed.
		/// </summary>
		internal static TimerDataCollection.TIMER AddTimer(MainPanel panel, string name, int hh, int mm, int rep, Action<TimerDialog> fill, out string repText)
		{
			string shown = null;
			Ui.Expect<TimerDialog>(d =>
			{
				Ui.Get<TextBox>(d, "tbName").Text = name;
				Ui.Get<MaskedTextBox>(d, "tbHH").Text = hh.ToString("d2");
				Ui.Get<MaskedTextBox>(d, "tbMM").Text = mm.ToString("d2");
				ComboBox mode = Ui.Get<ComboBox>(d, "cbRepMode");
				mode.SelectedIndex = rep;
				shown = mode.Items[rep].ToString();
				fill(d);
				Ui.Click(d, "btnOk_Click");
			});
			Ui.Click(Ui.Get<TimedEvents>(panel, "timedEvents"), "btnAddTimer_Click");
			repText = shown;
			System.Collections.SortedList timers = panel.GetTimers().GetTimersByProjectID(Ui.Get<WhiteHorn.Data.Eve>(panel, "eve").ProjectID);
			return (TimerDataCollection.TIMER)timers.GetByIndex(timers.Count - 1);
		}

		/// <summary>Clicks a day of a Month grid as the mouse does: move over its cell, then click.</summary>
		private static void ClickDay(Month month, int day)
		{
			foreach (Day d in Ui.Get<Day[]>(month, "days"))
			{
				if (d.Number != day)
					continue;
				Point p = new Point(d.BoundingBox.X + d.BoundingBox.Width / 2, d.BoundingBox.Y + d.BoundingBox.Height / 2);
				Assert.True(month.ClientRectangle.Contains(p), "day " + day + " lies outside the " + month.Size + " grid");
				Ui.Call(month, "Month_MouseMove", month, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
				Ui.Call(month, "Month_Click", month, EventArgs.Empty);
			}
		}

		private static void Check(Control panel, string box)
		{
			((CheckBox)panel.Controls[box]).Checked = true;
		}

		[Fact]
		public void EachRepetitionGivesItsCronLineAndTheMonthGridItsDayMask()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			try
			{
				Ui.NewProject(form, "Timers " + Guid.NewGuid().ToString("N").Substring(0, 8));
				MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
				Ui.Click(panel, "btnCreateEvents_Click");
				int project = Ui.Get<int>(form, "projectID");
				TimerDataCollection timers = panel.GetTimers();
				int year = DateTime.Today.Year;
				string[] shown = new string[4];

				TimerDataCollection.TIMER once = AddTimer(panel, "Once", 7, 30, 0, d => { }, out shown[0]);
				TimerDataCollection.TIMER weekly = AddTimer(panel, "Mondays and Fridays", 8, 0, 1, d =>
				{
					Check(Ui.Get<Panel>(d, "pnlWeekly"), "chkDay1");
					Check(Ui.Get<Panel>(d, "pnlWeekly"), "chkDay5");
				}, out shown[1]);
				TimerDataCollection.TIMER monthly = AddTimer(panel, "1st and 15th", 6, 15, 2, d =>
				{
					Check(Ui.Get<Panel>(d, "pnlMonthly"), "chk1");
					Check(Ui.Get<Panel>(d, "pnlMonthly"), "chk15");
				}, out shown[2]);
				string mask = null;
				TimerDataCollection.TIMER days = AddTimer(panel, "March days", 21, 45, 3, d =>
				{
					Month march = (Month)Ui.Get<Panel>(d, "pnlCalendar").Controls["month3"];
					ClickDay(march, 3);
					ClickDay(march, 17);
					mask = march.GetSelectedDays();
				}, out shown[3]);

				Assert.Equal(new[] { "30 7 " + DateTime.Now.Day + " " + DateTime.Now.Month + " *" }, timers.GetCronData(project, once.ID));
				Assert.Equal(new[] { "0 8 * * 1,5" }, timers.GetCronData(project, weekly.ID));
				Assert.Equal(new[] { "15 6 1,15 * *" }, timers.GetCronData(project, monthly.ID));
				Assert.Equal("00010004", mask);
				Assert.Equal(year.ToString("x3") + "00000000" + "00000000" + mask, days.RepetitionData.Substring(0, 3 + 3 * 8));
				Assert.Equal(new[] { "45 21 3,17 3 *|" + year }, timers.GetCronData(project, days.ID));

				// The repetition stored is the TIMERS_REP row the dialog showed
				TimerDataCollection.TIMER[] all = { once, weekly, monthly, days };
				for (int i = 0; i < all.Length; i++)
					Assert.Equal(shown[i], ACTION_REPETITION.GetRepetition(all[i].RepetitionID).description);

				// Opened again, the grid shows the same days
				string again = null;
				Ui.Expect<TimerDialog>(d =>
				{
					again = ((Month)Ui.Get<Panel>(d, "pnlCalendar").Controls["month3"]).GetSelectedDays();
					Ui.Click(d, "btnCancel_Click");
				});
				Ui.Click(Ui.Get<TimedEvents>(panel, "timedEvents"), "btnEditTimer_Click");
				Assert.Equal(mask, again);

				// Days stored for this year and two years on give lines only for the year they were chosen in.
				days.RepetitionData = year.ToString("x3") + new string('0', 96) + (year + 2).ToString("x3") + "0000000000000000" + "00000004" + new string('0', 72);
				timers.Add(days);
				Assert.Equal(new[] { "45 21 3 3 *|" + (year + 2) }, timers.GetCronData(project, days.ID));
			}
			finally
			{
				Toolboxes.Close(form);
			}
		}
	}
}
