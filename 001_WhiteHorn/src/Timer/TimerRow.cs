/*
 * Shows one timer as a row: its name in one label, and in another its time, repetition description
 * and description on separate lines. Assigning TimerData replaces the held timer and redraws both
 * labels. The remove button asks for confirmation and then raises DeleteTimer with the timer's
 * project and timer IDs, leaving the removal to subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WhiteHorn.Dialog;

namespace WhiteHorn.Timer
{
	/// <summary>
	/// Run IoT Timers control
	/// </summary>
	public partial class TimerRow : UserControl
	{
		/// <summary>
		/// Delegate: used to request removal of a timer
		/// </summary>
		public delegate void DeleteTimerEvent(object sender, int projID, int timerID);

		public event DeleteTimerEvent DeleteTimer;
		#region Private fields
		/// <summary>
		/// Being a struct, this is a copy, so edits here never reach a TimerDataCollection.
		/// </summary>
		private TimerDataCollection.TIMER	tim;
		#endregion
		#region Constructors ~ Destructors
		public TimerRow(TimerDataCollection.TIMER timer)
		{
			InitializeComponent();

			tim = timer;
			SetValues(tim);

			// Each label's Tag is a translation key; when no translation exists, the designer text
			// stays.
			if(LANGUAGES.GetTranslation((string)lblInfo.Tag) != null) { lblInfo.Text = LANGUAGES.GetTranslation((string)lblInfo.Tag); }
			if(LANGUAGES.GetTranslation((string)lblDescription.Tag) != null) { lblDescription.Text = LANGUAGES.GetTranslation((string)lblDescription.Tag); }
		}
		#endregion
		#region Public methods & properties
		public TimerDataCollection.TIMER TimerData
		{
			get
			{
				return tim;
			}
			set
			{
				tim = value;
				SetValues(tim);
			}
		}
		#endregion
		#region Private methods
		private void SetValues(TimerDataCollection.TIMER timer)
		{
			lblTimerName.Text = timer.Name;
			// For example, HH=7 and MM=5 give "07:05"; seconds are not shown.
			string tmp = String.Format("{0:d2}", timer.HH) + ":" + String.Format("{0:d2}", timer.MM) + "\r\n";
			tmp += ACTION_REPETITION.GetRepetition(timer.RepetitionID).description + "\r\n";
			tmp += timer.Description;
			lblTimerInfo.Text = tmp;
			tmp = null;
		}
		#endregion
		#region Event Handlers
		/// <summary>
		/// Delete timer event handler
		/// </summary>
		protected virtual void OnDeleteTimer(int projID, int timerID)
		{
			if (DeleteTimer != null) { DeleteTimer(this, projID, timerID); }
		}
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Only a No answer stops here; any other result raises the event.
			if(WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1082")==null?"Remove this timer?":LANGUAGES.GetTranslation("1082"), Dialog.Message.MessageButtons.YesNo) == DialogResult.No) { return; }
			OnDeleteTimer(tim.ProjectID, tim.ID);
		}
		#endregion
	}
}
