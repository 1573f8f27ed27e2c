/*
 * A Windows Forms user control that edits, for one project, a list of timers and a list of timed
 * events, and builds each event from one attached timer and a set of component actions. The timer
 * and event collections and the two toolbox trees come from the caller. The control keeps those
 * references, so every add, edit, clone and delete here writes straight into them. LoadData fills
 * both toolboxes and the SID tables behind FindComponent before it fills either grid, because the
 * event handlers resolve stored actions only through those tables. Selecting an event rebuilds the
 * selected-timer slot and the actions panel from the stored record. Dropping a timer row on the
 * slot or a toolbox item on the panel changes that record, and while a drag runs, tmrFlick makes
 * the matching frame blink.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WhiteHorn.Actions;
using WhiteHorn.Dialog;

using vCommonTools;

using Message = WhiteHorn.Dialog.Message;

namespace WhiteHorn.Timer
{
	public class TimedEvents : System.Windows.Forms.UserControl
	{

		#region COSTANTS

		/// <summary>
		/// Pairs a component with the Name of the toolbox category it was listed under.
		/// FindComponent returns one with both fields null when an SID is in neither table, so
		/// callers test Component for null before use.
		/// </summary>
		private struct COMPONENT_DATA {
			public string		categoryName;
			public CyneDex.Component	Component;

			public COMPONENT_DATA(string catName, CyneDex.Component comp)
			{
				categoryName	= catName;
				Component		= comp;
			}
		}

		/// <summary>
		/// Colour the drop frame alternates with while a drag is in progress; tmrFlick_Tick
		/// compares the current colour against DEFAULT_COLOR to pick the next one.
		/// </summary>
		private Color		DRAG_OVER_COLOR		= Color.LightSteelBlue;		

		private Color		DEFAULT_COLOR		= Color.FromArgb(217, 218, 222);
		/// <summary>
		/// Action rows alternate by index in the event's action list: even indexes get
		/// EVEN_ROW_COLOR, odd ones ODD_ROW_COLOR, which equals DEFAULT_COLOR so odd rows match the
		/// frame.
		/// </summary>
		private Color		ODD_ROW_COLOR		= Color.FromArgb(217, 218, 222);
		private Color		EVEN_ROW_COLOR		= Color.FromArgb(193, 194, 198);
		/// <summary>
		/// Width in pixels of the coloured frame drawn on every side of pnlSelectedTimer and
		/// pnlActions.
		/// </summary>
		private const byte	BORDER				= 3;

		/// <summary>
		/// Designer Top of btnComponents, read once in the constructor; the active tab button is
		/// placed one pixel below it and the other button at it.
		/// </summary>
		private int		COMPONENTS_DEFAULT_TOP_POSITION;

		#endregion

		#region GLOBAL VARIABLES

		/// <summary>
		/// Holds -1 until the constructor stores the project passed in; ReloadData replaces it and
		/// every collection lookup here is keyed by it.
		/// </summary>
		private int			projectID			= -1;

		/// <summary>
		/// Set by the QueryContinueDrag handlers: true while a timer row is being dragged, false
		/// while a toolbox item is, and read by tmrFlick_Tick to choose which frame blinks.
		/// </summary>
		private bool		dragTimer;
		/// <summary>
		/// Next IDs handed to new or cloned timers and events. LoadData raises each past the
		/// largest loaded ID and nothing lowers them, so after ReloadData they stay at least at
		/// their previous value.
		/// </summary>
		private int			newTimerID			= 0;
		private int			newEventID			= 0;
		/// <summary>
		/// Both tables are keyed by component SID with COMPONENT_DATA values, filled by the two
		/// toolbox loaders and read only through FindComponent.
		/// </summary>
		private Hashtable	componentsHT		= new Hashtable();
		private Hashtable	scenariosHT			= new Hashtable();
		/// <summary>
		/// True only while LoadData fills the events grid, where it makes
		/// eventsGrid_SelectionChanged return at once instead of rebuilding the panels for each
		/// added row.
		/// </summary>
		private bool		skipEventsGridSelectionChanged;

		/// <summary>
		/// ID given to the next action dropped on the panel; eventsGrid_SelectionChanged moves it
		/// one past the largest stored action ID of the selected event.
		/// </summary>
		private int				actionRowID		= 0;

		/// <summary>
		/// Collections supplied to the constructor; the control never replaces them, it only reads
		/// and writes through them.
		/// </summary>
		private TimerDataCollection		timers			= null;
		private TimedEventDataCollection	events			= null;

		private Node		componentsToolboxTree	= null;
		private Node		scenariosToolboxTree	= null;

		#endregion

		#region CONSTRUCTOR

		/// <summary>
		/// Runs the designer setup, makes Components the active tab, frames the two panels, applies
		/// translations and calls LoadData last, because LoadData needs the fields assigned just
		/// before it.
		/// </summary>
		public TimedEvents(int projID, ref TimerDataCollection tdc, ref TimedEventDataCollection tedc, ref Node compToolboxTree, ref Node sceneToolboxTree)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must be read before the next lines move the button, otherwise the saved base
			// position would already include the one-pixel offset.
			COMPONENTS_DEFAULT_TOP_POSITION = btnComponents.Top;

			// Components starts as the active tab: forced into the clicked state, shifted one
			// pixel down, with the scenarios toolbox hidden.
			btnComponents.ForceClickedStatus();
			btnComponents.Top	= COMPONENTS_DEFAULT_TOP_POSITION + 1;
			btnScenarios.Top	= COMPONENTS_DEFAULT_TOP_POSITION;
			vTbScenaries.Visible= false;
			vTbScenaries.UseSelectedColor = false;

			componentsToolboxTree	= compToolboxTree;
			scenariosToolboxTree	= sceneToolboxTree;
			timers					= tdc;
			events					= tedc;
			projectID				= projID;

			pictSelectedTimer.BackColor = DEFAULT_COLOR;
			// The frame sits BORDER pixels outside the panel on every side: with the designer
			// panel at (222, 51) sized 500x78 it becomes (219, 48) sized 506x84. SendToBack keeps
			// it behind the panel so only the border strip shows.
			pictSelectedTimer.Location	= new Point(pnlSelectedTimer.Left - BORDER , pnlSelectedTimer.Top - BORDER);
			pictSelectedTimer.Width		= pnlSelectedTimer.Width + 2 * BORDER;
			pictSelectedTimer.Height	= pnlSelectedTimer.Height + 2 * BORDER;
			pictSelectedTimer.SendToBack();

			// The tab-row strip goes directly above the frame and the label directly above the
			// strip; with a strip height of 5 and a label height of 13 the strip top is 43 and the
			// label top 30.
			pictSelectedTimerRow.Location	= new Point(pictSelectedTimer.Left, pictSelectedTimer.Top - pictSelectedTimerRow.Height);
			pictSelectedTimerRow.Width		= pictSelectedTimer.Width;
			lblSelectedTimer.Top			= pictSelectedTimerRow.Top - lblSelectedTimer.Height;

			pictActions.BackColor		= DEFAULT_COLOR;
			// Same framing for the actions panel: (222, 158) sized 500x409 gives a frame at (219,
			// 155) sized 506x415, the strip at 150 and the label at 137.
			pictActions.Location		= new Point(pnlActions.Left - BORDER, pnlActions.Top - BORDER);
			pictActions.Width			= pnlActions.Width + 2*BORDER;
			pictActions.Height			= pnlActions.Height + 2*BORDER;
			pictActions.SendToBack();

			pictSelectedActionsRow.Location	= new Point(pictActions.Left, pictActions.Top - pictSelectedActionsRow.Height);
			pictSelectedActionsRow.Width	= pictActions.Width;
			lblActions.Top					= pictSelectedActionsRow.Top - lblActions.Height;
			
			// Each control's Tag holds a translation key; the text is replaced only when the
			// lookup returns non-null, otherwise the designer text stays.
			if(LANGUAGES.GetTranslation((string)lblEvents.Tag) != null)
				lblEvents.Text = LANGUAGES.GetTranslation((string)lblEvents.Tag);

			if(LANGUAGES.GetTranslation((string)lblEventComposition.Tag) != null)
				lblEventComposition.Text = LANGUAGES.GetTranslation((string)lblEventComposition.Tag);

			if(LANGUAGES.GetTranslation((string)lblTimer.Tag) != null)
				lblTimer.Text = LANGUAGES.GetTranslation((string)lblTimer.Tag);

			if(LANGUAGES.GetTranslation((string)lblSelectedTimer.Tag) != null)
				lblSelectedTimer.Text = LANGUAGES.GetTranslation((string)lblSelectedTimer.Tag);

			if(LANGUAGES.GetTranslation((string)lblActions.Tag) != null)
				lblActions.Text = LANGUAGES.GetTranslation((string)lblActions.Tag);
			
			if(LANGUAGES.GetTranslation((string)btnComponents.Tag) != null)
				btnComponents.Text = LANGUAGES.GetTranslation((string)btnComponents.Tag);
			
			if(LANGUAGES.GetTranslation((string)btnScenarios.Tag) != null)
				btnScenarios.Text = LANGUAGES.GetTranslation((string)btnScenarios.Tag);

			if(LANGUAGES.GetTranslation((string)btnEditEvent.Tag) != null)
				btnEditEvent.Text = LANGUAGES.GetTranslation((string)btnEditEvent.Tag);

			if(LANGUAGES.GetTranslation((string)btnEditTimer.Tag) != null)
				btnEditTimer.Text = LANGUAGES.GetTranslation((string)btnEditTimer.Tag);

			// The icon buttons carry a blank text, so their translation goes into the tooltip
			// instead.
			if(LANGUAGES.GetTranslation((string)btnCloneEvent.Tag) != null)
				btnCloneEvent.Tooltip = LANGUAGES.GetTranslation((string)btnCloneEvent.Tag);

			if(LANGUAGES.GetTranslation((string)btnDeleteEvent.Tag) != null)
				btnDeleteEvent.Tooltip = LANGUAGES.GetTranslation((string)btnDeleteEvent.Tag);

			if(LANGUAGES.GetTranslation((string)btnAddTimer.Tag) != null)
				btnAddTimer.Tooltip = LANGUAGES.GetTranslation((string)btnAddTimer.Tag);

			if(LANGUAGES.GetTranslation((string)btnCloneTimer.Tag) != null)
				btnCloneTimer.Tooltip = LANGUAGES.GetTranslation((string)btnCloneTimer.Tag);

			if(LANGUAGES.GetTranslation((string)btnDeleteTimer.Tag) != null)
				btnDeleteTimer.Tooltip = LANGUAGES.GetTranslation((string)btnDeleteTimer.Tag);

			if(LANGUAGES.GetTranslation((string)btnAddEvent.Tag) != null)
				btnAddEvent.Tooltip = LANGUAGES.GetTranslation((string)btnAddEvent.Tag);

			// Fills the toolboxes and grids for the project just stored.
			LoadData();
		}

		#endregion

		#region TIMERS METHOD

		/// <summary>
		/// Reserves the next timer ID before the dialog opens, so a cancelled dialog still uses one
		/// up and leaves a gap in the numbering. On OK the dialog's data goes into the collection,
		/// a row is appended and selected, and the timer buttons are enabled.
		/// </summary>
		private void btnAddTimer_Click(object sender, System.EventArgs e)
		{
			
			// DoEvents lets the wait cursor paint before the dialog is built.
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			TimerDataCollection.TIMER	tData	= new TimerDataCollection.TIMER(projectID, newTimerID++);
			Timer							td		= new Timer(tData);

			if (td.ShowDialog() == DialogResult.OK)
			{
				tData = td.GetTimerData();
				timers.Add(tData);

				// Cells in column order: project ID, timer ID, name and hour; each part is
				// zero-padded to two digits, so HH 7 and MM 5 give "07:05".
				string[]	values	= { tData.ProjectID.ToString(), tData.ID.ToString(), tData.Name, string.Format("{0:00}", tData.HH) + ":" + string.Format("{0:00}", tData.MM) };
				object[]	obj		= { values };

				// Rows.Add takes params object[]; the string array is passed as that array, so
				// each string fills one cell.
				timersGrid.Rows.Add(obj[0] as string[]);

				timersGrid.Rows[timersGrid.Rows.Count - 1].Selected = true;
				btnDeleteTimer.Enabled	= true;
				btnEditTimer.Enabled		= true;
				btnCloneTimer.Enabled	= true;
			}

			td.Dispose();
			td = null;

			Cursor = Cursors.Default;
			Application.DoEvents();
		}

		/// <summary>
		/// Reads the timer ID from the hidden TimerID cell, looks the record up among the project's
		/// timers, and on OK passes the edited data back to Add and rewrites the name and hour
		/// cells.
		/// </summary>
		private void btnEditTimer_Click(object sender, System.EventArgs e)
		{
			if (timersGrid.SelectedRows.Count == 0)
			{
				Message.Show( (LANGUAGES.GetTranslation("1057") != null) ? LANGUAGES.GetTranslation("1057") : "Please select a timer" ,Message.MessageButtons.OK);				
				return;
			}

			Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			try {
				int timerID = Convert.ToInt32(timersGrid.SelectedRows[0].Cells["TimerID"].Value);
				TimerDataCollection.TIMER tData = (TimerDataCollection.TIMER)timers.GetTimersByProjectID(projectID)[timerID];

				Timer td = new Timer(tData);

				if (td.ShowDialog() == DialogResult.OK)
				{
					tData = td.GetTimerData();
					timers.Add(tData);
					timersGrid.SelectedRows[0].Cells["TimerDescription"].Value = tData.Name;
					timersGrid.SelectedRows[0].Cells["Hour"].Value = string.Format("{0:00}", tData.HH) + ":" + string.Format("{0:00}", tData.MM);

					// If the selected-timer slot currently shows this timer, it gets the edited
					// data too, so slot and grid agree.
					if(pnlSelectedTimer.Controls["SelTimer"] != null && ((TimerRow)pnlSelectedTimer.Controls["SelTimer"]).TimerData.ID == timerID) {
						((TimerRow)pnlSelectedTimer.Controls["SelTimer"]).TimerData = tData;
					}
				}

				td.Dispose();
				td = null;
				} catch {
					// Any exception from the ID conversion, lookup, cast or dialog ends here with
					// the error message, and the cursor is still reset below.
					Message.Show( (LANGUAGES.GetTranslation("1058") != null) ? LANGUAGES.GetTranslation("1058") : "Fatal error!\r\nCan't modify timer data!" ,Message.MessageButtons.OK);				
				}

			Cursor = Cursors.Default;
			Application.DoEvents();
		}

		/// <summary>
		/// Asks for confirmation, warns once if any event uses the timer, removes it, detaches it
		/// from those events, drops the grid row and hides the slot if it showed this timer.
		/// </summary>
		private void btnDeleteTimer_Click(object sender, System.EventArgs e)
		{
			if (timersGrid.SelectedRows.Count == 0)
			{
				Message.Show( (LANGUAGES.GetTranslation("1057") != null) ? LANGUAGES.GetTranslation("1057") : "Please select a timer" ,Message.MessageButtons.OK);
				return;
			}

			if(Message.Show( (LANGUAGES.GetTranslation("1059") != null) ? LANGUAGES.GetTranslation("1059") : "Delete selected timer?",Message.MessageButtons.YesNo) == DialogResult.No)
				return;

			try {
				int timerID = Convert.ToInt32(timersGrid.SelectedRows[0].Cells["TimerID"].Value);

				// This local list shadows the events field: this.events is the collection, while
				// events here is the project's list taken from it.
				SortedList	events	= this.events.GetEventsByProjectID(projectID);
				if (events != null)
				{
					// The question is asked only at the first event found using this timer. No
					// cancels the whole delete, and Yes stops the scan.
					for(int i = 0; i < events.Count; i++)
					{
						if(((TimedEventDataCollection.TIMED_EVENT)events.GetByIndex(i)).TimerID == timerID)
							if(Message.Show( (LANGUAGES.GetTranslation("1060") != null) ? LANGUAGES.GetTranslation("1060") : "Selected timer is part of some events.\r\nDo you want to delete it anyway?", Message.MessageButtons.YesNo) == DialogResult.No)
								return;
							else
								break;
					}
				}

				// The project part of the key comes from the hidden TimerProjectID cell, not from
				// projectID.
				timers.Remove(Convert.ToInt32(timersGrid.SelectedRows[0].Cells["TimerProjectID"].Value), timerID);

				// Each event still pointing at the deleted timer gets TimerID -1, the value
				// eventsGrid_SelectionChanged treats as no timer, and is passed back to Add.
				if (this.events != null)
				{
					events = this.events.GetEventsByProjectID(projectID);
					if (events != null)
					{
						for(int i = 0; i < events.Count; i++)
						{
							TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetByIndex(i);
							if(eData.TimerID == timerID) {
								eData.TimerID = -1;
								this.events.Add(eData);
							}
						}
					}
				}

				// The grid row goes only after the data has been updated.
				timersGrid.Rows.RemoveAt(timersGrid.SelectedRows[0].Index);

				if(pnlSelectedTimer.Controls["SelTimer"] != null && ((TimerRow)pnlSelectedTimer.Controls["SelTimer"]).TimerData.ID == timerID) {
					pnlSelectedTimer.Controls["SelTimer"].Visible = false;
				}

				// Leaves no row selected and the three timer buttons disabled, so the next command
				// needs a new click on a row.
				if (timersGrid.SelectedRows.Count > 0)
					timersGrid.SelectedRows[0].Selected = false;
				btnDeleteTimer.Enabled	= false;
				btnEditTimer.Enabled		= false;
				btnCloneTimer.Enabled	= false;
				} catch {
						Message.Show( (LANGUAGES.GetTranslation("1061") != null) ? LANGUAGES.GetTranslation("1061") : "Fatal error!\r\nCan't remove selected timer!" ,Message.MessageButtons.OK);				
					}
		}

		/// <summary>
		/// The copy gets the next timer ID and the name prefixed with "Copy of ", copies every
		/// other field of the source, and is appended to the grid and selected.
		/// </summary>
		private void btnCloneTimer_Click(object sender, System.EventArgs e)
		{
			if (timersGrid.SelectedRows.Count == 0)
			{
				Message.Show( (LANGUAGES.GetTranslation("1057") != null) ? LANGUAGES.GetTranslation("1057") : "Please select a timer" ,Message.MessageButtons.OK);
				return;
			}

			if(Message.Show( (LANGUAGES.GetTranslation("1062") != null) ? LANGUAGES.GetTranslation("1062") : "Clone selected timer?",Message.MessageButtons.YesNo) == DialogResult.No)
				return;

			try {
				int timerID = Convert.ToInt32(timersGrid.SelectedRows[0].Cells["TimerID"].Value);
				TimerDataCollection.TIMER tData = (TimerDataCollection.TIMER)timers.GetTimersByProjectID(projectID)[timerID];

				TimerDataCollection.TIMER	newTimer	= new TimerDataCollection.TIMER(projectID, newTimerID++, "Copy of " + tData.Name, tData.Description, tData.HH, tData.MM, tData.SS, tData.RepetitionID, tData.RepetitionData);
				timers.Add(newTimer);

				string[]	values	= { newTimer.ProjectID.ToString(), newTimer.ID.ToString(), newTimer.Name, string.Format("{0:00}", newTimer.HH) + ":" + string.Format("{0:00}", newTimer.MM) };
				object[]	obj		= { values };

				timersGrid.Rows.Add(obj[0] as string[]);

				timersGrid.Rows[timersGrid.Rows.Count - 1].Selected = true;
				btnDeleteTimer.Enabled	= true;
				btnEditTimer.Enabled		= true;
				btnCloneTimer.Enabled	= true;
				} catch {
						Message.Show( (LANGUAGES.GetTranslation("1063") != null) ? LANGUAGES.GetTranslation("1063") : "Fatal error!\r\nCan't clone selected timer!" ,Message.MessageButtons.OK);				
					}
		}

		/// <summary>
		/// Enables edit, delete and clone exactly when the grid has a selected row.
		/// </summary>
		private void timersGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (timersGrid.SelectedRows.Count == 0)
			{
				btnDeleteTimer.Enabled	= false;
				btnEditTimer.Enabled		= false;
				btnCloneTimer.Enabled	= false;
			}
			else
			{
				btnDeleteTimer.Enabled	= true;
				btnEditTimer.Enabled		= true;
				btnCloneTimer.Enabled	= true;
			}
		}

		/// <summary>
		/// A double-click runs the edit handler; it ignores its event arguments, so null is passed.
		/// </summary>
		private void timersGrid_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			btnEditTimer_Click(btnEditTimer, null);
		}

		#endregion

		#region EVENTS METHODS

		/// <summary>
		/// The dialog asks only for a name, which goes into the three-argument TIMED_EVENT
		/// constructor with the next event ID; the new row is appended and selected.
		/// </summary>
		private void btnAddEvent_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			try {
				EventInputForm	ef	= new EventInputForm(null);

				if (ef.ShowDialog() == DialogResult.OK)
				{
					TimedEventDataCollection.TIMED_EVENT	eData	= new TimedEventDataCollection.TIMED_EVENT(projectID, newEventID++, ef.GetEventName());
					events.Add(eData);

					string[]	values	= { eData.ProjectID.ToString(), eData.ID.ToString(), eData.Description };
					object[]	obj		= { values };

					eventsGrid.Rows.Add(obj[0] as string[]);

					eventsGrid.Rows[eventsGrid.Rows.Count - 1].Selected = true;
					btnDeleteEvent.Enabled	= true;
					btnEditEvent.Enabled		= true;
					btnCloneEvent.Enabled	= true;
				}

				ef.Dispose();
				ef = null;
				} catch {
						Message.Show( (LANGUAGES.GetTranslation("1064") != null) ? LANGUAGES.GetTranslation("1064") : "Fatal error!\r\nCan't save event data!" ,Message.MessageButtons.OK);				
					}
			
			Cursor = Cursors.Default;
			Application.DoEvents();
		}


		/// <summary>
		/// Only the description changes: the record is looked up by the hidden EventID cell,
		/// updated, passed back to Add and the description cell rewritten.
		/// </summary>
		private void btnEditEvent_Click(object sender, System.EventArgs e)
		{
			if (eventsGrid.SelectedRows.Count == 0)
			{
				Message.Show( (LANGUAGES.GetTranslation("1065") != null) ? LANGUAGES.GetTranslation("1065") : "Please select an event" ,Message.MessageButtons.OK);
				return;
			}

			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			try {
				int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);
				TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetEventsByProjectID(projectID)[eventID];

				EventInputForm	ef	= new EventInputForm(eData.Description);

				if (ef.ShowDialog() == DialogResult.OK)
				{
					eData.Description = ef.GetEventName();
					events.Add(eData);
					
					eventsGrid.SelectedRows[0].Cells["EventDescription"].Value = eData.Description;
				}

				ef.Dispose();
				ef = null;

				// The buttons stay enabled because the edited row is still selected.
				btnDeleteEvent.Enabled	= true;
				btnEditEvent.Enabled		= true;
				btnCloneEvent.Enabled	= true;
				} catch {
						Message.Show( (LANGUAGES.GetTranslation("1066") != null) ? LANGUAGES.GetTranslation("1066") : "Fatal error!\r\nCan't modify event data!" ,Message.MessageButtons.OK);				
					}

			Cursor = Cursors.Default;
			Application.DoEvents();
		}

		private void eventsGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (eventsGrid.SelectedRows.Count == 0)
			{
				btnDeleteEvent.Enabled	= false;
				btnEditEvent.Enabled		= false;
				btnCloneEvent.Enabled	= false;
			}
			else
			{
				btnDeleteEvent.Enabled	= true;
				btnEditEvent.Enabled		= true;
				btnCloneEvent.Enabled	= true;
			}
		}

		private void eventsGrid_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			btnEditEvent_Click(btnEditEvent, null);
		}

		/// <summary>
		/// Removes the record using the hidden EventProjectID and EventID cells, then the grid row;
		/// removing a selected row can change the grid selection and so run
		/// eventsGrid_SelectionChanged.
		/// </summary>
		private void btnDeleteEvent_Click(object sender, System.EventArgs e)
		{
			if (eventsGrid.SelectedRows.Count == 0)
			{
				Message.Show( (LANGUAGES.GetTranslation("1065") != null) ? LANGUAGES.GetTranslation("1065") : "Please select an event" ,Message.MessageButtons.OK);
				return;
			}

			if(Message.Show( (LANGUAGES.GetTranslation("1067") != null) ? LANGUAGES.GetTranslation("1067") : "Delete selected event?",Message.MessageButtons.YesNo) == DialogResult.No)
				return;

			try {
				events.Remove(Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventProjectID"].Value), Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value));

				eventsGrid.Rows.RemoveAt(eventsGrid.SelectedRows[0].Index);
				if (eventsGrid.SelectedRows.Count > 0)
					eventsGrid.SelectedRows[0].Selected = false;
				btnDeleteEvent.Enabled	= false;
				btnEditEvent.Enabled		= false;
				btnCloneEvent.Enabled	= false;
				} catch {
						Message.Show( (LANGUAGES.GetTranslation("1068") != null) ? LANGUAGES.GetTranslation("1068") : "Fatal error!\r\nCan't remove selected event!" ,Message.MessageButtons.OK);
						}
		}

		/// <summary>
		/// The copy gets the next event ID and a "Copy of " description and keeps the source's
		/// timer; SortedList.Clone gives it its own action list, and a null list stays null.
		/// </summary>
		private void btnCloneEvent_Click(object sender, System.EventArgs e)
		{
			if (eventsGrid.SelectedRows.Count == 0)
			{
				Message.Show( (LANGUAGES.GetTranslation("1065") != null) ? LANGUAGES.GetTranslation("1065") : "Please select an event" ,Message.MessageButtons.OK);
				return;
			}

			if(Message.Show( (LANGUAGES.GetTranslation("1069") != null) ? LANGUAGES.GetTranslation("1069") : "Clone selected event?",Message.MessageButtons.YesNo) == DialogResult.No)
				return;

			try {
				int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);
				TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetEventsByProjectID(projectID)[eventID];

				TimedEventDataCollection.TIMED_EVENT	newEvent	= new TimedEventDataCollection.TIMED_EVENT(projectID, newEventID++, "Copy of " + eData.Description, eData.TimerID, eData.Actions != null ? (SortedList)eData.Actions.Clone() : null);
				events.Add(newEvent);

				string[]	values	= { newEvent.ProjectID.ToString(), newEvent.ID.ToString(), newEvent.Description };
				object[]	obj		= { values };

				eventsGrid.Rows.Add(obj[0] as string[]);

				eventsGrid.Rows[eventsGrid.Rows.Count - 1].Selected = true;
				btnDeleteEvent.Enabled	= true;
				btnEditEvent.Enabled		= true;
				btnCloneEvent.Enabled	= true;
				} catch {
						Message.Show( (LANGUAGES.GetTranslation("1070") != null) ? LANGUAGES.GetTranslation("1070") : "Fatal error!\r\nCan't clone selected event!" ,Message.MessageButtons.OK);
						}
		}

		/// <summary>
		/// Rebuilds the composition area from the stored record of the selected event: first the
		/// timer slot, then the actions panel.
		/// </summary>
		private void eventsGrid_SelectionChanged(object sender, System.EventArgs e)
		{
			if (skipEventsGridSelectionChanged)
				return;

			// With no selection the slot is hidden and the actions panel emptied.
			if (eventsGrid.SelectedRows.Count == 0)
			{
				if(pnlSelectedTimer.Controls["SelTimer"] != null)
					pnlSelectedTimer.Controls["SelTimer"].Visible = false;

				pnlActions.Controls.Clear();
				return;
			}

			Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);
			TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetEventsByProjectID(projectID)[eventID];

			// A TimerID of -1 means the event has no timer attached, so only the slot is hidden.
			if (eData.TimerID == -1)
			{
				if(pnlSelectedTimer.Controls["SelTimer"] != null)
					pnlSelectedTimer.Controls["SelTimer"].Visible = false;
			}
			else
			{
				// The timer is looked up by the event's TimerID among this project's timers.
				TimerDataCollection.TIMER tData = (TimerDataCollection.TIMER)timers.GetTimersByProjectID(projectID)[eData.TimerID];

				// The slot control is created once, named SelTimer so every later
				// Controls["SelTimer"] lookup finds it, and afterwards reused by setting TimerData
				// and making it visible.
				if(pnlSelectedTimer.Controls["SelTimer"] == null) {
					TimerRow td = new TimerRow(tData);
					td.Name = "SelTimer";					
					td.DeleteTimer += new WhiteHorn.Timer.TimerRow.DeleteTimerEvent(tr_DeleteTimer);					
					td.BackColor = DEFAULT_COLOR;
					pnlSelectedTimer.Controls.Add(td);
				} else {
					((TimerRow)pnlSelectedTimer.Controls["SelTimer"]).TimerData = tData;
					pnlSelectedTimer.Controls["SelTimer"].Visible = true;
				}


			}

			// cancello tutte le actions del panel
			pnlActions.Controls.Clear();

			// aggiungo tutte le actions dell' evento selezionato
			SortedList actions = eData.Actions;
			// actionRowID is reset to 0 only when the event has an action list, then raised past
			// every stored ID; with stored IDs 0, 3 and 5 it ends at 6.
			if (actions != null)
			{
				actionRowID = 0;
				for (int x = 0; x < actions.Count; x++)
				{
					TimedEventDataCollection.COMPONENT_ACTION cData = (TimedEventDataCollection.COMPONENT_ACTION)actions.GetByIndex(x);

					// An action whose component SID is in neither toolbox table gets no row, but
					// it still counts for row colour parity and for actionRowID.
					COMPONENT_DATA componentData = FindComponent(cData.ComponentSID);

					if(componentData.Component != null)
					{
						// The row is built from the stored ID, the category name, the component,
						// the ActionInfo for the stored action ID and the stored value; its Name
						// is that ID as text.
						ActionRow ar = new ActionRow(cData.ID, componentData.categoryName, componentData.Component, (CyneDex.Actions.ActionInfo)WhiteHorn.Actions.ACTIONS.GetAction(cData.ActionID), cData.ActionValue);
						ar.Name = cData.ID.ToString();
						ar.DeleteEvent += new WhiteHorn.Timer.ActionRow.DeleteEventEvent(ActionRow_DeleteEvent);
						ar.ModifyAction += new WhiteHorn.Timer.ActionRow.ModifyActionEvent(ActionRow_ModifyAction);

						// Parity comes from the index in the stored list: x 0 gives
						// EVEN_ROW_COLOR, x 1 ODD_ROW_COLOR.
						if (x % 2 == 0)
							ar.BackColor = EVEN_ROW_COLOR;
						else
							ar.BackColor = ODD_ROW_COLOR;

						pnlActions.Controls.Add(ar);
					}

					//set the actionRowID past every stored action, shown or not
					if(actionRowID <= cData.ID)
						actionRowID = cData.ID + 1;
				}
			}

			Cursor = Cursors.Default;
			Application.DoEvents();
		}

		/// <summary>
		/// Handler for the slot's DeleteTimer event: detaches the timer from the selected event
		/// only, leaving the timer itself in the collection. It rebuilds the event with the same
		/// project, ID, description and a cloned action list but TimerID -1, then hides the slot;
		/// any exception is ignored.
		/// </summary>
		private void tr_DeleteTimer(object sender, int projID, int timerID)
		{
			try {
				int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);
				TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetEventsByProjectID(projectID)[eventID];

				//remove timer from the event
				TimedEventDataCollection.TIMED_EVENT newEvent	= new TimedEventDataCollection.TIMED_EVENT(eData.ProjectID, eData.ID, eData.Description, -1, eData.Actions != null ? (SortedList)eData.Actions.Clone() : null);
				events.Add(newEvent);


				if(pnlSelectedTimer.Controls["SelTimer"] != null)
					pnlSelectedTimer.Controls["SelTimer"].Visible = false;
			} catch {}
		}

		#endregion

		#region TIMERSGRID

		/// <summary>
		/// Accepts only drag data carrying a TimerDataCollection.TIMER, and only as a copy.
		/// </summary>
		private void pnlSelectedTimer_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(TimerDataCollection.TIMER)))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Any mouse move over a cell with the left button down starts a drag of the selected row's
		/// timer. DoDragDrop does not return until the drop or cancel, and meanwhile
		/// timersGrid_QueryContinueDrag drives the blinking.
		/// </summary>
		private void timersGrid_CellMouseMove(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int timerID = Convert.ToInt32(timersGrid.SelectedRows[0].Cells["TimerID"].Value);
				TimerDataCollection.TIMER tData = (TimerDataCollection.TIMER)timers.GetTimersByProjectID(projectID)[timerID];
				timersGrid.DoDragDrop(tData, DragDropEffects.Copy);
			}
		}

		/// <summary>
		/// Needs a selected event. The event is rebuilt with the dropped timer's ID, keeping its
		/// project, ID, description and a clone of its action list, and the slot is updated or
		/// created the same way as in eventsGrid_SelectionChanged.
		/// </summary>
		private void pnlSelectedTimer_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(TimerDataCollection.TIMER)))
			{
				if (eventsGrid.SelectedRows.Count == 0)
				{
					Message.Show( (LANGUAGES.GetTranslation("1071") != null) ? LANGUAGES.GetTranslation("1071") : "You must select an event" ,Message.MessageButtons.OK);
					return;
				}

				TimerDataCollection.TIMER tData = (TimerDataCollection.TIMER)e.Data.GetData(typeof(TimerDataCollection.TIMER));

				int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);
				TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetEventsByProjectID(projectID)[eventID];

				TimedEventDataCollection.TIMED_EVENT newEvent	= new TimedEventDataCollection.TIMED_EVENT(eData.ProjectID, eData.ID, eData.Description, tData.ID, eData.Actions != null ? (SortedList)eData.Actions.Clone() : null);
				events.Add(newEvent);

				if(pnlSelectedTimer.Controls["SelTimer"] != null) {
					pnlSelectedTimer.Controls["SelTimer"].Visible = true;
					((TimerRow)pnlSelectedTimer.Controls["SelTimer"]).TimerData = tData;
				} else {
					TimerRow td = new TimerRow(tData);
					td.Name = "SelTimer";					
					td.DeleteTimer += new WhiteHorn.Timer.TimerRow.DeleteTimerEvent(tr_DeleteTimer);					
					td.BackColor = DEFAULT_COLOR;
					pnlSelectedTimer.Controls.Add(td);					
				}
			}
		}

		#endregion

		#region ACTIONS

		/// <summary>
		/// Tab switch: the chosen button moves one pixel down, the other is restored to its normal
		/// state and base Top, and only the matching toolbox is shown.
		/// </summary>
		private void btnComponents_Click(object sender, System.EventArgs e)
		{
			btnScenarios.RestoreNormalStatus();

			btnComponents.Top	= COMPONENTS_DEFAULT_TOP_POSITION + 1;
			btnScenarios.Top	= COMPONENTS_DEFAULT_TOP_POSITION;
			vTbComponents.Visible= true;
			vTbScenaries.Visible= false;
		}

		private void btnScenarios_Click(object sender, System.EventArgs e)
		{
			btnComponents.RestoreNormalStatus();

			btnComponents.Top	= COMPONENTS_DEFAULT_TOP_POSITION;
			btnScenarios.Top	= COMPONENTS_DEFAULT_TOP_POSITION + 1;
			vTbScenaries.Visible= true;
			vTbComponents.Visible= false;
		}

		/// <summary>
		/// Rebuilds the components toolbox and componentsHT from the tree's two levels, categories
		/// then components; a null tree leaves both unchanged.
		/// </summary>
		private void LoadComponentsToolbox(Node componentsToolboxTree)
		{
			if(componentsToolboxTree != null)
			{
				// The toolbox is hidden during the rebuild and shown again at the end.
				vTbComponents.Visible = false;

				vTbComponents.RemoveAll();
				componentsHT.Clear();

				Node[] categories = componentsToolboxTree.GetChildren;
				if (categories != null)
				{
					for(int x = 0; x < categories.Length ; x++)
					{
						vToolboxCategory tCat = new vToolboxCategory(categories[x].ID, categories[x].Value.ToString());
						tCat.BackColor		= Color.FromArgb(173, 178, 187);
						tCat.BorderColor	= Color.FromArgb(217, 218, 222);
						tCat.Columns		= 1;
						tCat.Icon			= RES.folder;

						Node[] comps	= componentsToolboxTree.GetNode(categories[x].ID).GetChildren;
						if (comps != null)
						{
							for (int y = 0; y < comps.Length; y++)
							{
								CyneDex.Component comp = (CyneDex.Component)comps[y].Value;

								// Only components whose type has at least one registered action
								// are listed, since a dropped component starts with the first
								// action of its type.
								if(ACTIONS.GetActions(comp.TechData.Type) != null && ACTIONS.GetActions(comp.TechData.Type).Count > 0) {
									// Item key is Type and SID joined by "_", the text is the
									// TechName, and the icon is scaled by Icon.scale / 100, so a
									// scale of 50 gives 0.5.
									vToolboxItem	tItem	= new vToolboxItem(comp.TechData.Type + "_" + comp.TechData.SID, comp.TechData.TechName,Textures.GetImage(comp.Icon.id, comp.Icon.index, comp.Icon.scale / 100.0f));
									// Components that are not usable are painted red;
									// pnlActions_DragEnter refuses them.
									if (comp.IsUsable)
										tItem.BackColor		= Color.FromArgb(217, 218, 222);
									else
										tItem.BackColor		= Color.Red;
									tItem.ForeColor		= Color.Black;
									tItem.BorderColor	= Color.FromArgb(174, 173, 178);
									tItem.RolloverBackColor = Color.SteelBlue;									
									tItem.Data			= comp;						
					
									tCat.AddItem(tItem);						
									// Hashtable.Add throws on a repeated key, so each SID may
									// appear only once across all categories of the tree.
									componentsHT.Add(comp.TechData.SID, new COMPONENT_DATA(tCat.Name, comp));
								}
							}
						}

						// Categories left without any qualifying component are not added.
						if(tCat.Count > 0)
							vTbComponents.AddCategory(tCat);
					}	
				}
				vTbComponents.Visible = true;
			}
		}

		/// <summary>
		/// Same two-level walk for the scenarios toolbox, but every component is listed, every
		/// category is added even when empty, and the toolbox is not hidden while rebuilding.
		/// </summary>
		private void LoadScenariosToolbox(Node scenariesToolboxTree)
		{
			if(scenariesToolboxTree != null)
			{
				vTbScenaries.RemoveAll();
				scenariosHT.Clear();

				Node[] categories = scenariesToolboxTree.GetChildren;
				if (categories != null)
				{
					for(int x = 0; x < categories.Length ; x++)
					{
						vToolboxCategory tCat = new vToolboxCategory(categories[x].ID, categories[x].Value.ToString());
						tCat.BackColor		= Color.FromArgb(173, 178, 187);
						tCat.BorderColor	= Color.FromArgb(217, 218, 222);
						tCat.Columns		= 1;
						tCat.Icon			= RES.folder;
				
						Node[] comps	= scenariesToolboxTree.GetNode(categories[x].ID).GetChildren;
						if (comps != null)
						{
							for (int y = 0; y < comps.Length; y++)
							{
								CyneDex.Component comp = (CyneDex.Component)comps[y].Value;
								
									vToolboxItem	tItem	= new vToolboxItem(comp.TechData.Type + "_" + comp.TechData.SID, comp.TechData.TechName,Textures.GetImage(comp.Icon.id, comp.Icon.index, comp.Icon.scale / 100.0f));
									if (comp.IsUsable)
										tItem.BackColor		= Color.FromArgb(217, 218, 222);
									else
										tItem.BackColor		= Color.Red;									
									tItem.ForeColor		= Color.Black;
									tItem.BorderColor	= Color.FromArgb(174, 173, 178);
									tItem.RolloverBackColor = Color.SteelBlue;									
									tItem.Data			= comp;						
					
									tCat.AddItem(tItem);						
									// Scenario SIDs go into their own table; because FindComponent
									// checks componentsHT first, an SID in both tables resolves to
									// the components entry.
									scenariosHT.Add(comp.TechData.SID, new COMPONENT_DATA(tCat.Name, comp));
							}
						}

						vTbScenaries.AddCategory(tCat);
					}	
				}
			}
		}

		/// <summary>
		/// A dragged component is accepted only when IsUsable is true; anything else shows no drop
		/// effect.
		/// </summary>
		private void pnlActions_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(CyneDex.Component)))
			{
				CyneDex.Component tData = (CyneDex.Component)e.Data.GetData(typeof(CyneDex.Component));
				if (tData.IsUsable)
					e.Effect = DragDropEffects.Copy;
				else
					e.Effect = DragDropEffects.None;
			}
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Needs a selected event. The dropped component is resolved by SID and shown as a new
		/// action row, then stored as a COMPONENT_ACTION on that event with the same ID.
		/// </summary>
		private void pnlActions_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(CyneDex.Component)))
			{
				if (eventsGrid.SelectedRows.Count == 0)
				{
					Message.Show( (LANGUAGES.GetTranslation("1071") != null) ? LANGUAGES.GetTranslation("1071") : "You must select an event" ,Message.MessageButtons.OK);
					return;
				}

				CyneDex.Component	comp		= (CyneDex.Component)e.Data.GetData(typeof(CyneDex.Component));
				
				int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);

				// The lookup supplies the category name; an SID found in neither table adds
				// nothing.
				COMPONENT_DATA data = FindComponent(comp.TechData.SID);
				
				if(data.Component != null) {
					// A new action starts as the first action registered for the component's type,
					// with that action's default value.
					ArrayList act = WhiteHorn.Actions.ACTIONS.GetActions(data.Component.TechData.Type);
					if (act != null && act.Count > 0)
					{
						ActionRow acr = new ActionRow(actionRowID, data.categoryName, data.Component, (CyneDex.Actions.ActionInfo)act[0], ((CyneDex.Actions.ActionInfo)act[0]).DefaultValue);
						acr.Name = actionRowID.ToString();
						acr.DeleteEvent += new WhiteHorn.Timer.ActionRow.DeleteEventEvent(ActionRow_DeleteEvent);
						acr.ModifyAction += new WhiteHorn.Timer.ActionRow.ModifyActionEvent(ActionRow_ModifyAction);

						// Parity comes from the current row count, so the new row continues the
						// alternation of the rows above it.
						if (pnlActions.Controls.Count % 2 == 0)
							acr.BackColor = EVEN_ROW_COLOR;
						else
							acr.BackColor = ODD_ROW_COLOR;

						pnlActions.Controls.Add(acr);
				
						// The stored action uses the same ID as the row's Name;
						// ActionRow_DeleteEvent and ActionRow_ModifyAction receive it as rowID and
						// use it to find the stored action.
						TimedEventDataCollection.COMPONENT_ACTION cData = new TimedEventDataCollection.COMPONENT_ACTION(actionRowID, data.Component.TechData.SID, ((CyneDex.Actions.ActionInfo)act[0]).ID, ((CyneDex.Actions.ActionInfo)act[0]).DefaultValue);
						events.AddAction(projectID, eventID, cData);

						// Incremented only after the ID has been used for both the row and the
						// stored action.
						actionRowID++;
					}
				}
			}
		}

		/// <summary>
		/// On Drop the actions frame returns to DEFAULT_COLOR and blinking stops; on Continue
		/// blinking starts if it is not already running. dragTimer false makes the tick toggle
		/// pictActions.
		/// </summary>
		private void vTbComponents_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			dragTimer = false;
			if (e.Action == DragAction.Drop)
			{
				pictActions.BackColor = DEFAULT_COLOR;
				tmrFlick.Enabled	= false;
			}
			else if(e.Action == DragAction.Continue && !tmrFlick.Enabled)
					tmrFlick.Enabled	= true;
		}

		/// <summary>
		/// Timer-row counterpart: dragTimer true makes the tick toggle the frame around the
		/// selected-timer slot.
		/// </summary>
		private void timersGrid_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			dragTimer = true;
			if (e.Action == DragAction.Drop)
			{
				pictSelectedTimer.BackColor = DEFAULT_COLOR;
				tmrFlick.Enabled	= false;
			}
			else if(e.Action == DragAction.Continue && !tmrFlick.Enabled)
					tmrFlick.Enabled	= true;
		}

		private void vTbScenaries_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			dragTimer = false;
			if (e.Action == DragAction.Drop)
			{
				pictActions.BackColor = DEFAULT_COLOR;
				tmrFlick.Enabled	= false;
			}
			else if(e.Action == DragAction.Continue && !tmrFlick.Enabled)
				tmrFlick.Enabled	= true;
		}

		/// <summary>
		/// After confirmation the action with this rowID is removed from the selected event, and
		/// the panel is rebuilt from the record with the same rules and colours as
		/// eventsGrid_SelectionChanged.
		/// </summary>
		private void ActionRow_DeleteEvent(object sender, int rowID, int actionID)
		{
			if(Message.Show((LANGUAGES.GetTranslation("1072") != null) ? LANGUAGES.GetTranslation("1072") : "Remove selected action?", Message.MessageButtons.YesNo) == DialogResult.No)
				return;

			// The event comes from the selected grid row, whose actions are the ones shown in the
			// panel.
			int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);
			TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetEventsByProjectID(projectID)[eventID];

			Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			
			events.RemoveAction(projectID, eData.ID, rowID);
			
			pnlActions.Controls.Clear();

			// aggiungo tutte le actions dell' evento selezionato
			SortedList actions = eData.Actions;
			if (actions != null)
			{
				for (int x = 0; x < actions.Count; x++)
				{
					TimedEventDataCollection.COMPONENT_ACTION cData = (TimedEventDataCollection.COMPONENT_ACTION)actions.GetByIndex(x);

					COMPONENT_DATA componentData = FindComponent(cData.ComponentSID);

					if(componentData.Component != null)
					{
						ActionRow ar = new ActionRow(cData.ID, componentData.categoryName, componentData.Component, (CyneDex.Actions.ActionInfo)WhiteHorn.Actions.ACTIONS.GetAction(cData.ActionID), cData.ActionValue);
						ar.Name = cData.ID.ToString();
						ar.DeleteEvent += new WhiteHorn.Timer.ActionRow.DeleteEventEvent(ActionRow_DeleteEvent);
						ar.ModifyAction += new WhiteHorn.Timer.ActionRow.ModifyActionEvent(ActionRow_ModifyAction);

						if (x % 2 == 0)
							ar.BackColor = EVEN_ROW_COLOR;
						else
							ar.BackColor = ODD_ROW_COLOR;

						pnlActions.Controls.Add(ar);
					}
				}
			}

			Cursor = Cursors.Default;
			Application.DoEvents();
		}

		/// <summary>
		/// Finds the stored action whose ID equals rowID and replaces it with the new action ID and
		/// value.
		/// </summary>
		private void ActionRow_ModifyAction(object sender, int rowID, int actionID, string actionValue)
		{
			int eventID = Convert.ToInt32(eventsGrid.SelectedRows[0].Cells["EventID"].Value);
			TimedEventDataCollection.TIMED_EVENT eData = (TimedEventDataCollection.TIMED_EVENT)events.GetEventsByProjectID(projectID)[eventID];

			SortedList actions = eData.Actions;
			if (actions != null)
			{
				for (int x = 0; x < actions.Count; x++)
				{
					TimedEventDataCollection.COMPONENT_ACTION cData = (TimedEventDataCollection.COMPONENT_ACTION)actions.GetByIndex(x);
					if(cData.ID == rowID)
					{
						// The replacement keeps the ID and component SID; the loop stops at the
						// first match, and nothing is stored when no action matches.
						TimedEventDataCollection.COMPONENT_ACTION newAction = new TimedEventDataCollection.COMPONENT_ACTION(cData.ID, cData.ComponentSID, actionID, actionValue);
						events.AddAction(projectID, eventID, newAction);
						return;
					}
				}
			}
		}

		// returns COMPONENT_DATA corresponding to componentSID
		private COMPONENT_DATA FindComponent(int sid)
		{
			// The components table is checked before the scenarios table, so an SID listed in both
			// yields its components entry.
			if(componentsHT.ContainsKey(sid))
				return (COMPONENT_DATA)componentsHT[sid];
			else
				if(scenariosHT.ContainsKey(sid))
					return (COMPONENT_DATA)scenariosHT[sid];

			// Falls back to a value with both fields null; callers skip the action when Component
			// is null.
			return new COMPONENT_DATA(null, null);
		}

		#endregion

		#region DRAG AND DROP GUI HELPER

		/// <summary>
		/// Runs every 250 ms, the designer interval, while enabled, swapping the chosen frame
		/// between DEFAULT_COLOR and DRAG_OVER_COLOR.
		/// </summary>
		private void tmrFlick_Tick(object sender, System.EventArgs e)
		{
			if (dragTimer)
				pictSelectedTimer.BackColor = 	(pictSelectedTimer.BackColor == DEFAULT_COLOR) ? DRAG_OVER_COLOR : DEFAULT_COLOR;
			else
				pictActions.BackColor = (pictActions.BackColor == DEFAULT_COLOR) ? DRAG_OVER_COLOR : DEFAULT_COLOR;
		}

		#endregion

		#region LOAD DATA METHODS

		/// <summary>
		/// Switches to another project and rebuilds everything; the collections and toolbox trees
		/// stay the ones given to the constructor.
		/// </summary>
		public void ReloadData(int projID)
		{
			projectID	= projID;
			LoadData();
		}

		private void LoadData()
		{
			// Clearing pnlSelectedTimer also removes SelTimer, so the next event selection creates
			// a fresh slot control.
			pnlActions.Controls.Clear();
			pnlSelectedTimer.Controls.Clear();

			// Toolboxes load first because the tables they fill are what FindComponent reads when
			// an event's actions are shown.
			LoadComponentsToolbox(componentsToolboxTree);
			Application.DoEvents();
			LoadScenariosToolbox(scenariosToolboxTree);

			timersGrid.Rows.Clear();
			if (timers.GetTimersByProjectID(projectID) != null)
			{
				SortedList tHT = timers.GetTimersByProjectID(projectID);
				for (int t = 0; t < tHT.Count ; t++)
				{
					string[]	values	= { ((TimerDataCollection.TIMER)tHT.GetByIndex(t)).ProjectID.ToString(), ((TimerDataCollection.TIMER)tHT.GetByIndex(t)).ID.ToString(), ((TimerDataCollection.TIMER)tHT.GetByIndex(t)).Name, string.Format("{0:00}", ((TimerDataCollection.TIMER)tHT.GetByIndex(t)).HH) + ":" + string.Format("{0:00}", ((TimerDataCollection.TIMER)tHT.GetByIndex(t)).MM) };
					object[]	obj		= { values };

					timersGrid.Rows.Add(obj[0] as string[]);

					// The next timer ID is kept past every loaded ID: loaded timers 2 and 7 give
					// 8.
					if(newTimerID <= ((TimerDataCollection.TIMER)tHT.GetByIndex(t)).ID)
						newTimerID = ((TimerDataCollection.TIMER)tHT.GetByIndex(t)).ID + 1;
				}
			}
			btnDeleteTimer.Enabled	= false;
			btnEditTimer.Enabled		= false;
			btnCloneTimer.Enabled	= false;
			if (timersGrid.SelectedRows.Count > 0)
				timersGrid.SelectedRows[0].Selected = false;

			// Set before the rows are added so eventsGrid_SelectionChanged ignores the selection
			// changes the fill causes.
			skipEventsGridSelectionChanged = true;

			eventsGrid.Rows.Clear();
			if (events.GetEventsByProjectID(projectID) != null)
			{
				SortedList eHT = events.GetEventsByProjectID(projectID);
				for (int e = 0; e < eHT.Count; e++)
				{
					// Null entries and records with ID -1 are neither shown nor counted for
					// newEventID.
					if(eHT.GetByIndex(e) != null && ((TimedEventDataCollection.TIMED_EVENT)eHT.GetByIndex(e)).ID != -1) {
						string[]	values	= { ((TimedEventDataCollection.TIMED_EVENT)eHT.GetByIndex(e)).ProjectID.ToString(), ((TimedEventDataCollection.TIMED_EVENT)eHT.GetByIndex(e)).ID.ToString(), ((TimedEventDataCollection.TIMED_EVENT)eHT.GetByIndex(e)).Description };
						object[]	obj		= { values };

						eventsGrid.Rows.Add(obj[0] as string[]);

						if(newEventID <= ((TimedEventDataCollection.TIMED_EVENT)eHT.GetByIndex(e)).ID)
							newEventID = ((TimedEventDataCollection.TIMED_EVENT)eHT.GetByIndex(e)).ID + 1;
					}
				}

			}
			btnDeleteEvent.Enabled	= false;
			btnEditEvent.Enabled		= false;
			btnCloneEvent.Enabled	= false;
			if (eventsGrid.SelectedRows.Count > 0)
				eventsGrid.SelectedRows[0].Selected = false;

			// Cleared with no row selected, so the composition area stays empty until the user
			// picks an event.
			skipEventsGridSelectionChanged = false;
		}

		#endregion

		#region COMPONENT DESIGNER METHODS

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container, which owns tmrFlick, when disposing
			// managed resources.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView timersGrid;
		private System.Windows.Forms.Label lblTimer;
		private vButton btnEditTimer;
		private System.Windows.Forms.Label lblEvents;
		private System.Windows.Forms.DataGridView eventsGrid;
		/// <summary>
		/// The Name values of these columns are the keys the handlers pass to Cells[...]; renaming
		/// a column breaks those lookups.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn EventProjectID;
		private System.Windows.Forms.DataGridViewTextBoxColumn EventID;
		private System.Windows.Forms.DataGridViewTextBoxColumn EventDescription;
		private vButton btnEditEvent;
		private System.Windows.Forms.Panel pnlSelectedTimer;
		private System.Windows.Forms.Label lblEventComposition;
		private System.Windows.Forms.Label lblSelectedTimer;
		private System.Windows.Forms.Label lblActions;
		private System.Windows.Forms.PictureBox gfxGripComposition;
		private System.Windows.Forms.PictureBox gfxGripEvents;
		private System.Windows.Forms.PictureBox gfxGripTimers;
		private vButton btnScenarios;
		private vButton btnComponents;
		private System.Windows.Forms.PictureBox gfxTabRow;
		private vToolbox vTbComponents;
		private vToolbox vTbScenaries;
		/// <summary>
		/// Interval 250 ms in the designer; it is enabled and disabled only by the three
		/// QueryContinueDrag handlers.
		/// </summary>
		private System.Windows.Forms.Timer tmrFlick;
		private System.Windows.Forms.PictureBox pictSelectedTimer;
		private System.Windows.Forms.PictureBox pictActions;
		private System.Windows.Forms.PictureBox pictSelectedActionsRow;
		private System.Windows.Forms.PictureBox pictSelectedTimerRow;
		private vButton btnCloneEvent;
		private vButton btnDeleteEvent;
		private vButton btnAddEvent;
		private vButton btnCloneTimer;
		private vButton btnDeleteTimer;
		private vButton btnAddTimer;
		/// <summary>
		/// TimerProjectID, TimerID, TimerDescription and Hour are likewise the Cells[...] keys used
		/// by the timer handlers and by timersGrid_CellMouseMove.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn TimerProjectID;
		private System.Windows.Forms.DataGridViewTextBoxColumn TimerID;
		private System.Windows.Forms.DataGridViewTextBoxColumn TimerDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn Hour;
		/// <summary>
		/// A top-down flow panel without wrapping, so action rows stack in the order they are added
		/// and AutoScroll scrolls them.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel pnlActions;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimedEvents));
			this.timersGrid = new System.Windows.Forms.DataGridView();
			this.TimerProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TimerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TimerDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Hour = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblTimer = new System.Windows.Forms.Label();
			this.lblEvents = new System.Windows.Forms.Label();
			this.eventsGrid = new System.Windows.Forms.DataGridView();
			this.EventProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EventID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EventDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlSelectedTimer = new System.Windows.Forms.Panel();
			this.lblEventComposition = new System.Windows.Forms.Label();
			this.lblSelectedTimer = new System.Windows.Forms.Label();
			this.lblActions = new System.Windows.Forms.Label();
			this.btnEditEvent = new vCommonTools.vButton();
			this.btnEditTimer = new vCommonTools.vButton();
			this.gfxGripComposition = new System.Windows.Forms.PictureBox();
			this.gfxGripEvents = new System.Windows.Forms.PictureBox();
			this.gfxGripTimers = new System.Windows.Forms.PictureBox();
			this.btnScenarios = new vCommonTools.vButton();
			this.btnComponents = new vCommonTools.vButton();
			this.gfxTabRow = new System.Windows.Forms.PictureBox();
			this.vTbComponents = new vCommonTools.vToolbox();
			this.vTbScenaries = new vCommonTools.vToolbox();
			this.tmrFlick = new System.Windows.Forms.Timer(this.components);
			this.pictSelectedTimer = new System.Windows.Forms.PictureBox();
			this.pictActions = new System.Windows.Forms.PictureBox();
			this.pictSelectedActionsRow = new System.Windows.Forms.PictureBox();
			this.pictSelectedTimerRow = new System.Windows.Forms.PictureBox();
			this.btnCloneEvent = new vCommonTools.vButton();
			this.btnDeleteEvent = new vCommonTools.vButton();
			this.btnAddEvent = new vCommonTools.vButton();
			this.btnCloneTimer = new vCommonTools.vButton();
			this.btnDeleteTimer = new vCommonTools.vButton();
			this.btnAddTimer = new vCommonTools.vButton();
			this.pnlActions = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.timersGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripComposition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripEvents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripTimers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictSelectedTimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictSelectedActionsRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictSelectedTimerRow)).BeginInit();
			this.SuspendLayout();
			// 
			// timersGrid
			// 
			this.timersGrid.AllowDrop = true;
			this.timersGrid.AllowUserToAddRows = false;
			this.timersGrid.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(205, 215, 229);
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.timersGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.timersGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.timersGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.timersGrid.BackgroundColor = System.Drawing.Color.FromArgb(217, 218, 222);
			this.timersGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.timersGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.timersGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(203, 203, 203);
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.timersGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.timersGrid.ColumnHeadersHeight = 17;
			this.timersGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.timersGrid.ColumnHeadersVisible = false;
			this.timersGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TimerProjectID,
            this.TimerID,
            this.TimerDescription,
            this.Hour});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(223, 224, 226);
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(205, 215, 229);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.timersGrid.DefaultCellStyle = dataGridViewCellStyle3;
			this.timersGrid.EnableHeadersVisualStyles = false;
			this.timersGrid.GridColor = System.Drawing.Color.DarkGray;
			this.timersGrid.Location = new System.Drawing.Point(739, 26);
			this.timersGrid.MultiSelect = false;
			this.timersGrid.Name = "timersGrid";
			this.timersGrid.ReadOnly = true;
			this.timersGrid.RowHeadersVisible = false;
			this.timersGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.timersGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.timersGrid.Size = new System.Drawing.Size(264, 174);
			this.timersGrid.TabIndex = 62;
			this.timersGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.timersGrid_CellDoubleClick);
			this.timersGrid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.timersGrid_CellMouseMove);
			this.timersGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.timersGrid_CellClick);
			this.timersGrid.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.timersGrid_QueryContinueDrag);
			// 
			// TimerProjectID
			// 
			this.TimerProjectID.HeaderText = "Project ID";
			this.TimerProjectID.Name = "TimerProjectID";
			this.TimerProjectID.ReadOnly = true;
			this.TimerProjectID.Visible = false;
			// 
			// TimerID
			// 
			this.TimerID.HeaderText = "Timer ID";
			this.TimerID.Name = "TimerID";
			this.TimerID.ReadOnly = true;
			this.TimerID.Visible = false;
			// 
			// TimerDescription
			// 
			this.TimerDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.TimerDescription.FillWeight = 90F;
			this.TimerDescription.HeaderText = "Description";
			this.TimerDescription.Name = "TimerDescription";
			this.TimerDescription.ReadOnly = true;
			// 
			// Hour
			// 
			this.Hour.FillWeight = 20F;
			this.Hour.HeaderText = "Hour";
			this.Hour.Name = "Hour";
			this.Hour.ReadOnly = true;
			// 
			// lblTimer
			// 
			this.lblTimer.AutoSize = true;
			this.lblTimer.Location = new System.Drawing.Point(732, 8);
			this.lblTimer.Name = "lblTimer";
			this.lblTimer.Size = new System.Drawing.Size(38, 13);
			this.lblTimer.TabIndex = 64;
			this.lblTimer.Tag = "18";
			this.lblTimer.Text = "Timers";
			// 
			// lblEvents
			// 
			this.lblEvents.AutoSize = true;
			this.lblEvents.Location = new System.Drawing.Point(5, 8);
			this.lblEvents.Name = "lblEvents";
			this.lblEvents.Size = new System.Drawing.Size(40, 13);
			this.lblEvents.TabIndex = 69;
			this.lblEvents.Tag = "17";
			this.lblEvents.Text = "Events";
			// 
			// eventsGrid
			// 
			this.eventsGrid.AllowDrop = true;
			this.eventsGrid.AllowUserToAddRows = false;
			this.eventsGrid.AllowUserToDeleteRows = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(205, 215, 229);
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			this.eventsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.eventsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.eventsGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.eventsGrid.BackgroundColor = System.Drawing.Color.FromArgb(217, 218, 222);
			this.eventsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.eventsGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.eventsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(203, 203, 203);
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.eventsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.eventsGrid.ColumnHeadersHeight = 17;
			this.eventsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.eventsGrid.ColumnHeadersVisible = false;
			this.eventsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EventProjectID,
            this.EventID,
            this.EventDescription});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(223, 224, 226);
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(205, 215, 229);
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.eventsGrid.DefaultCellStyle = dataGridViewCellStyle6;
			this.eventsGrid.EnableHeadersVisualStyles = false;
			this.eventsGrid.GridColor = System.Drawing.Color.DarkGray;
			this.eventsGrid.Location = new System.Drawing.Point(5, 26);
			this.eventsGrid.MultiSelect = false;
			this.eventsGrid.Name = "eventsGrid";
			this.eventsGrid.ReadOnly = true;
			this.eventsGrid.RowHeadersVisible = false;
			this.eventsGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.eventsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.eventsGrid.Size = new System.Drawing.Size(202, 511);
			this.eventsGrid.TabIndex = 68;
			this.eventsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.eventsGrid_CellDoubleClick);
			this.eventsGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.eventsGrid_CellClick);
			this.eventsGrid.SelectionChanged += new System.EventHandler(this.eventsGrid_SelectionChanged);
			// 
			// EventProjectID
			// 
			this.EventProjectID.HeaderText = "Project ID";
			this.EventProjectID.Name = "EventProjectID";
			this.EventProjectID.ReadOnly = true;
			this.EventProjectID.Visible = false;
			// 
			// EventID
			// 
			this.EventID.HeaderText = "Event ID";
			this.EventID.Name = "EventID";
			this.EventID.ReadOnly = true;
			this.EventID.Visible = false;
			// 
			// EventDescription
			// 
			this.EventDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.EventDescription.FillWeight = 90F;
			this.EventDescription.HeaderText = "Description";
			this.EventDescription.Name = "EventDescription";
			this.EventDescription.ReadOnly = true;
			// 
			// pnlSelectedTimer
			// 
			this.pnlSelectedTimer.AllowDrop = true;
			this.pnlSelectedTimer.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
			this.pnlSelectedTimer.Location = new System.Drawing.Point(222, 51);
			this.pnlSelectedTimer.Name = "pnlSelectedTimer";
			this.pnlSelectedTimer.Size = new System.Drawing.Size(500, 78);
			this.pnlSelectedTimer.TabIndex = 74;
			this.pnlSelectedTimer.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlSelectedTimer_DragDrop);
			this.pnlSelectedTimer.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlSelectedTimer_DragEnter);
			// 
			// lblEventComposition
			// 
			this.lblEventComposition.AutoSize = true;
			this.lblEventComposition.Location = new System.Drawing.Point(218, 8);
			this.lblEventComposition.Name = "lblEventComposition";
			this.lblEventComposition.Size = new System.Drawing.Size(94, 13);
			this.lblEventComposition.TabIndex = 75;
			this.lblEventComposition.Tag = "48";
			this.lblEventComposition.Text = "Event composition";
			// 
			// lblSelectedTimer
			// 
			this.lblSelectedTimer.AutoSize = true;
			this.lblSelectedTimer.Location = new System.Drawing.Point(222, 33);
			this.lblSelectedTimer.Name = "lblSelectedTimer";
			this.lblSelectedTimer.Size = new System.Drawing.Size(74, 13);
			this.lblSelectedTimer.TabIndex = 76;
			this.lblSelectedTimer.Tag = "49";
			this.lblSelectedTimer.Text = "Selected timer";
			// 
			// lblActions
			// 
			this.lblActions.AutoSize = true;
			this.lblActions.Location = new System.Drawing.Point(222, 140);
			this.lblActions.Name = "lblActions";
			this.lblActions.Size = new System.Drawing.Size(42, 13);
			this.lblActions.TabIndex = 78;
			this.lblActions.Tag = "19";
			this.lblActions.Text = "Actions";
			// 
			// btnEditEvent
			// 
			this.btnEditEvent.BackColor = System.Drawing.Color.White;
			this.btnEditEvent.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnEditEvent.BodyCap")));
			this.btnEditEvent.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnEditEvent.BodyLeftCap")));
			this.btnEditEvent.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnEditEvent.BodyRightCap")));
			this.btnEditEvent.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnEditEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEditEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditEvent.Icon = null;
			this.btnEditEvent.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnEditEvent.IconPadding = new System.Drawing.Size(0, 0);
			this.btnEditEvent.Location = new System.Drawing.Point(5, 543);
			this.btnEditEvent.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnEditEvent.Name = "btnEditEvent";
			this.btnEditEvent.PreserveClickedStatus = false;
			this.btnEditEvent.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnEditEvent.Size = new System.Drawing.Size(75, 24);
			this.btnEditEvent.TabIndex = 72;
			this.btnEditEvent.Tag = "12";
			this.btnEditEvent.Text = "Edit";
			this.btnEditEvent.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnEditEvent.Tooltip = "";
			this.btnEditEvent.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnEditEvent.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnEditEvent.Visible = false;
			this.btnEditEvent.Click += new System.EventHandler(this.btnEditEvent_Click);
			// 
			// btnEditTimer
			// 
			this.btnEditTimer.BackColor = System.Drawing.Color.White;
			this.btnEditTimer.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnEditTimer.BodyCap")));
			this.btnEditTimer.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnEditTimer.BodyLeftCap")));
			this.btnEditTimer.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnEditTimer.BodyRightCap")));
			this.btnEditTimer.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnEditTimer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEditTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditTimer.Icon = null;
			this.btnEditTimer.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnEditTimer.IconPadding = new System.Drawing.Size(0, 0);
			this.btnEditTimer.Location = new System.Drawing.Point(739, 206);
			this.btnEditTimer.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnEditTimer.Name = "btnEditTimer";
			this.btnEditTimer.PreserveClickedStatus = false;
			this.btnEditTimer.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnEditTimer.Size = new System.Drawing.Size(75, 24);
			this.btnEditTimer.TabIndex = 66;
			this.btnEditTimer.Tag = "12";
			this.btnEditTimer.Text = "Edit";
			this.btnEditTimer.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnEditTimer.Tooltip = "";
			this.btnEditTimer.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnEditTimer.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnEditTimer.Visible = false;
			this.btnEditTimer.Click += new System.EventHandler(this.btnEditTimer_Click);
			// 
			// gfxGripComposition
			// 
			this.gfxGripComposition.BackColor = System.Drawing.Color.Transparent;
			this.gfxGripComposition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGripComposition.BackgroundImage")));
			this.gfxGripComposition.Location = new System.Drawing.Point(318, 8);
			this.gfxGripComposition.Name = "gfxGripComposition";
			this.gfxGripComposition.Size = new System.Drawing.Size(403, 14);
			this.gfxGripComposition.TabIndex = 79;
			this.gfxGripComposition.TabStop = false;
			// 
			// gfxGripEvents
			// 
			this.gfxGripEvents.BackColor = System.Drawing.Color.Transparent;
			this.gfxGripEvents.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGripEvents.BackgroundImage")));
			this.gfxGripEvents.Location = new System.Drawing.Point(51, 7);
			this.gfxGripEvents.Name = "gfxGripEvents";
			this.gfxGripEvents.Size = new System.Drawing.Size(156, 14);
			this.gfxGripEvents.TabIndex = 80;
			this.gfxGripEvents.TabStop = false;
			// 
			// gfxGripTimers
			// 
			this.gfxGripTimers.BackColor = System.Drawing.Color.Transparent;
			this.gfxGripTimers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGripTimers.BackgroundImage")));
			this.gfxGripTimers.Location = new System.Drawing.Point(776, 8);
			this.gfxGripTimers.Name = "gfxGripTimers";
			this.gfxGripTimers.Size = new System.Drawing.Size(228, 14);
			this.gfxGripTimers.TabIndex = 81;
			this.gfxGripTimers.TabStop = false;
			// 
			// btnScenarios
			// 
			this.btnScenarios.BackColor = System.Drawing.Color.LightGray;
			this.btnScenarios.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnScenarios.BodyCap")));
			this.btnScenarios.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnScenarios.BodyLeftCap")));
			this.btnScenarios.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnScenarios.BodyRightCap")));
			this.btnScenarios.ClickColor = System.Drawing.Color.White;
			this.btnScenarios.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnScenarios.Icon = null;
			this.btnScenarios.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnScenarios.IconPadding = new System.Drawing.Size(0, 0);
			this.btnScenarios.Location = new System.Drawing.Point(822, 229);
			this.btnScenarios.MouseDownColor = System.Drawing.Color.White;
			this.btnScenarios.Name = "btnScenarios";
			this.btnScenarios.PreserveClickedStatus = true;
			this.btnScenarios.RolloverColor = System.Drawing.Color.GhostWhite;
			this.btnScenarios.Size = new System.Drawing.Size(80, 18);
			this.btnScenarios.TabIndex = 84;
			this.btnScenarios.Tag = "16";
			this.btnScenarios.Text = "Scenarios";
			this.btnScenarios.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnScenarios.Tooltip = null;
			this.btnScenarios.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnScenarios.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnScenarios.Click += new System.EventHandler(this.btnScenarios_Click);
			// 
			// btnComponents
			// 
			this.btnComponents.BackColor = System.Drawing.Color.LightGray;
			this.btnComponents.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnComponents.BodyCap")));
			this.btnComponents.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnComponents.BodyLeftCap")));
			this.btnComponents.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnComponents.BodyRightCap")));
			this.btnComponents.ClickColor = System.Drawing.Color.White;
			this.btnComponents.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnComponents.Icon = null;
			this.btnComponents.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnComponents.IconPadding = new System.Drawing.Size(0, 0);
			this.btnComponents.Location = new System.Drawing.Point(739, 229);
			this.btnComponents.MouseDownColor = System.Drawing.Color.White;
			this.btnComponents.Name = "btnComponents";
			this.btnComponents.PreserveClickedStatus = true;
			this.btnComponents.RolloverColor = System.Drawing.Color.GhostWhite;
			this.btnComponents.Size = new System.Drawing.Size(80, 18);
			this.btnComponents.TabIndex = 83;
			this.btnComponents.Tag = "15";
			this.btnComponents.Text = "Components";
			this.btnComponents.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnComponents.Tooltip = null;
			this.btnComponents.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnComponents.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnComponents.Click += new System.EventHandler(this.btnComponents_Click);
			// 
			// gfxTabRow
			// 
			this.gfxTabRow.BackColor = System.Drawing.Color.Transparent;
			this.gfxTabRow.BackgroundImage = RES.tab_row;
			this.gfxTabRow.Location = new System.Drawing.Point(739, 247);
			this.gfxTabRow.Name = "gfxTabRow";
			this.gfxTabRow.Size = new System.Drawing.Size(265, 5);
			this.gfxTabRow.TabIndex = 88;
			this.gfxTabRow.TabStop = false;
			// 
			// vTbComponents
			// 
			this.vTbComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.vTbComponents.BackColor = System.Drawing.Color.FromArgb(((byte)(217)), ((byte)(218)), ((byte)(222)));
			this.vTbComponents.FullExpandCollapseArea = true;
			this.vTbComponents.Location = new System.Drawing.Point(739, 251);
			this.vTbComponents.Name = "vTbComponents";
			this.vTbComponents.Size = new System.Drawing.Size(264, 316);
			this.vTbComponents.TabIndex = 89;
			this.vTbComponents.Text = "Components";
			this.vTbComponents.UseSelectedColor = true;
			this.vTbComponents.WheelStepFactor = ((uint)(30));
			this.vTbComponents.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.vTbComponents_QueryContinueDrag);
			// 
			// vTbScenaries
			// 
			this.vTbScenaries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.vTbScenaries.BackColor = System.Drawing.Color.FromArgb(((byte)(217)), ((byte)(218)), ((byte)(222)));
			this.vTbScenaries.FullExpandCollapseArea = true;
			this.vTbScenaries.Location = new System.Drawing.Point(739, 251);
			this.vTbScenaries.Name = "vTbScenaries";
			this.vTbScenaries.Size = new System.Drawing.Size(264, 316);
			this.vTbScenaries.TabIndex = 85;
			this.vTbScenaries.Text = "Scenaries";
			this.vTbScenaries.UseSelectedColor = true;
			this.vTbScenaries.Visible = false;
			this.vTbScenaries.WheelStepFactor = ((uint)(30));
			this.vTbScenaries.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.vTbScenaries_QueryContinueDrag);
			// 
			// tmrFlick
			// 
			this.tmrFlick.Interval = 250;
			this.tmrFlick.Tick += new System.EventHandler(this.tmrFlick_Tick);
			// 
			// pictSelectedTimer
			// 
			this.pictSelectedTimer.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pictSelectedTimer.Location = new System.Drawing.Point(574, 26);
			this.pictSelectedTimer.Name = "pictSelectedTimer";
			this.pictSelectedTimer.Size = new System.Drawing.Size(17, 13);
			this.pictSelectedTimer.TabIndex = 90;
			this.pictSelectedTimer.TabStop = false;
			// 
			// pictActions
			// 
			this.pictActions.BackColor = System.Drawing.Color.LightBlue;
			this.pictActions.Location = new System.Drawing.Point(597, 26);
			this.pictActions.Name = "pictActions";
			this.pictActions.Size = new System.Drawing.Size(17, 13);
			this.pictActions.TabIndex = 91;
			this.pictActions.TabStop = false;
			// 
			// pictSelectedActionsRow
			// 
			this.pictSelectedActionsRow.BackColor = System.Drawing.Color.Transparent;
			this.pictSelectedActionsRow.BackgroundImage = RES.tab_row;
			this.pictSelectedActionsRow.Location = new System.Drawing.Point(222, 154);
			this.pictSelectedActionsRow.Name = "pictSelectedActionsRow";
			this.pictSelectedActionsRow.Size = new System.Drawing.Size(500, 5);
			this.pictSelectedActionsRow.TabIndex = 92;
			this.pictSelectedActionsRow.TabStop = false;
			// 
			// pictSelectedTimerRow
			// 
			this.pictSelectedTimerRow.BackColor = System.Drawing.Color.Transparent;
			this.pictSelectedTimerRow.BackgroundImage = RES.tab_row;
			this.pictSelectedTimerRow.Location = new System.Drawing.Point(222, 47);
			this.pictSelectedTimerRow.Name = "pictSelectedTimerRow";
			this.pictSelectedTimerRow.Size = new System.Drawing.Size(500, 5);
			this.pictSelectedTimerRow.TabIndex = 93;
			this.pictSelectedTimerRow.TabStop = false;
			// 
			// btnCloneEvent
			// 
			this.btnCloneEvent.BackColor = System.Drawing.Color.White;
			this.btnCloneEvent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCloneEvent.BackgroundImage")));
			this.btnCloneEvent.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCloneEvent.BodyCap")));
			this.btnCloneEvent.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCloneEvent.BodyLeftCap")));
			this.btnCloneEvent.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCloneEvent.BodyRightCap")));
			this.btnCloneEvent.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnCloneEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCloneEvent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCloneEvent.Icon = null;
			this.btnCloneEvent.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnCloneEvent.IconPadding = new System.Drawing.Size(0, 0);
			this.btnCloneEvent.Location = new System.Drawing.Point(135, 543);
			this.btnCloneEvent.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnCloneEvent.Name = "btnCloneEvent";
			this.btnCloneEvent.PreserveClickedStatus = false;
			this.btnCloneEvent.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnCloneEvent.Size = new System.Drawing.Size(24, 24);
			this.btnCloneEvent.TabIndex = 96;
			this.btnCloneEvent.Tag = "50";
			this.btnCloneEvent.Text = " ";
			this.btnCloneEvent.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnCloneEvent.Tooltip = "Clone selected event";
			this.btnCloneEvent.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnCloneEvent.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnCloneEvent.Click += new System.EventHandler(this.btnCloneEvent_Click);
			// 
			// btnDeleteEvent
			// 
			this.btnDeleteEvent.BackColor = System.Drawing.Color.White;
			this.btnDeleteEvent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteEvent.BackgroundImage")));
			this.btnDeleteEvent.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDeleteEvent.BodyCap")));
			this.btnDeleteEvent.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDeleteEvent.BodyLeftCap")));
			this.btnDeleteEvent.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDeleteEvent.BodyRightCap")));
			this.btnDeleteEvent.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnDeleteEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDeleteEvent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteEvent.Icon = null;
			this.btnDeleteEvent.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnDeleteEvent.IconPadding = new System.Drawing.Size(0, 0);
			this.btnDeleteEvent.Location = new System.Drawing.Point(159, 543);
			this.btnDeleteEvent.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnDeleteEvent.Name = "btnDeleteEvent";
			this.btnDeleteEvent.PreserveClickedStatus = false;
			this.btnDeleteEvent.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnDeleteEvent.Size = new System.Drawing.Size(24, 24);
			this.btnDeleteEvent.TabIndex = 95;
			this.btnDeleteEvent.Tag = "51";
			this.btnDeleteEvent.Text = " ";
			this.btnDeleteEvent.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnDeleteEvent.Tooltip = "Remove selected event";
			this.btnDeleteEvent.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnDeleteEvent.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnDeleteEvent.Click += new System.EventHandler(this.btnDeleteEvent_Click);
			// 
			// btnAddEvent
			// 
			this.btnAddEvent.BackColor = System.Drawing.Color.White;
			this.btnAddEvent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddEvent.BackgroundImage")));
			this.btnAddEvent.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddEvent.BodyCap")));
			this.btnAddEvent.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddEvent.BodyLeftCap")));
			this.btnAddEvent.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddEvent.BodyRightCap")));
			this.btnAddEvent.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnAddEvent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddEvent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddEvent.Icon = null;
			this.btnAddEvent.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnAddEvent.IconPadding = new System.Drawing.Size(0, 0);
			this.btnAddEvent.Location = new System.Drawing.Point(183, 543);
			this.btnAddEvent.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnAddEvent.Name = "btnAddEvent";
			this.btnAddEvent.PreserveClickedStatus = false;
			this.btnAddEvent.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnAddEvent.Size = new System.Drawing.Size(24, 24);
			this.btnAddEvent.TabIndex = 94;
			this.btnAddEvent.Tag = "52";
			this.btnAddEvent.Text = " ";
			this.btnAddEvent.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnAddEvent.Tooltip = "Add a new event";
			this.btnAddEvent.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnAddEvent.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnAddEvent.Click += new System.EventHandler(this.btnAddEvent_Click);
			// 
			// btnCloneTimer
			// 
			this.btnCloneTimer.BackColor = System.Drawing.Color.White;
			this.btnCloneTimer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCloneTimer.BackgroundImage")));
			this.btnCloneTimer.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCloneTimer.BodyCap")));
			this.btnCloneTimer.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCloneTimer.BodyLeftCap")));
			this.btnCloneTimer.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCloneTimer.BodyRightCap")));
			this.btnCloneTimer.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnCloneTimer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCloneTimer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCloneTimer.Icon = null;
			this.btnCloneTimer.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnCloneTimer.IconPadding = new System.Drawing.Size(0, 0);
			this.btnCloneTimer.Location = new System.Drawing.Point(931, 206);
			this.btnCloneTimer.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnCloneTimer.Name = "btnCloneTimer";
			this.btnCloneTimer.PreserveClickedStatus = false;
			this.btnCloneTimer.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnCloneTimer.Size = new System.Drawing.Size(24, 24);
			this.btnCloneTimer.TabIndex = 99;
			this.btnCloneTimer.Tag = "53";
			this.btnCloneTimer.Text = " ";
			this.btnCloneTimer.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnCloneTimer.Tooltip = "Clone selected timer";
			this.btnCloneTimer.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnCloneTimer.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnCloneTimer.Click += new System.EventHandler(this.btnCloneTimer_Click);
			// 
			// btnDeleteTimer
			// 
			this.btnDeleteTimer.BackColor = System.Drawing.Color.White;
			this.btnDeleteTimer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteTimer.BackgroundImage")));
			this.btnDeleteTimer.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDeleteTimer.BodyCap")));
			this.btnDeleteTimer.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDeleteTimer.BodyLeftCap")));
			this.btnDeleteTimer.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDeleteTimer.BodyRightCap")));
			this.btnDeleteTimer.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnDeleteTimer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDeleteTimer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteTimer.Icon = null;
			this.btnDeleteTimer.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnDeleteTimer.IconPadding = new System.Drawing.Size(0, 0);
			this.btnDeleteTimer.Location = new System.Drawing.Point(955, 206);
			this.btnDeleteTimer.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnDeleteTimer.Name = "btnDeleteTimer";
			this.btnDeleteTimer.PreserveClickedStatus = false;
			this.btnDeleteTimer.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnDeleteTimer.Size = new System.Drawing.Size(24, 24);
			this.btnDeleteTimer.TabIndex = 98;
			this.btnDeleteTimer.Tag = "54";
			this.btnDeleteTimer.Text = " ";
			this.btnDeleteTimer.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnDeleteTimer.Tooltip = "Remove selected timer";
			this.btnDeleteTimer.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnDeleteTimer.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnDeleteTimer.Click += new System.EventHandler(this.btnDeleteTimer_Click);
			// 
			// btnAddTimer
			// 
			this.btnAddTimer.BackColor = System.Drawing.Color.White;
			this.btnAddTimer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddTimer.BackgroundImage")));
			this.btnAddTimer.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddTimer.BodyCap")));
			this.btnAddTimer.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddTimer.BodyLeftCap")));
			this.btnAddTimer.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddTimer.BodyRightCap")));
			this.btnAddTimer.ClickColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnAddTimer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddTimer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddTimer.Icon = null;
			this.btnAddTimer.IconAlign = vCommonTools.vButton.ICON_ALIGN.IconToLeftOfText;
			this.btnAddTimer.IconPadding = new System.Drawing.Size(0, 0);
			this.btnAddTimer.Location = new System.Drawing.Point(979, 206);
			this.btnAddTimer.MouseDownColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnAddTimer.Name = "btnAddTimer";
			this.btnAddTimer.PreserveClickedStatus = false;
			this.btnAddTimer.RolloverColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(231)), ((byte)(255)));
			this.btnAddTimer.Size = new System.Drawing.Size(24, 24);
			this.btnAddTimer.TabIndex = 97;
			this.btnAddTimer.Tag = "55";
			this.btnAddTimer.Text = " ";
			this.btnAddTimer.TextAlign = vCommonTools.vButton.TEXT_ALIGN.TextCenter;
			this.btnAddTimer.Tooltip = "Add a new timer";
			this.btnAddTimer.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnAddTimer.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnAddTimer.Click += new System.EventHandler(this.btnAddTimer_Click);
			// 
			// pnlActions
			// 
			this.pnlActions.AllowDrop = true;
			this.pnlActions.AutoScroll = true;
			this.pnlActions.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
			this.pnlActions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlActions.Location = new System.Drawing.Point(222, 158);
			this.pnlActions.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActions.Name = "pnlActions";
			this.pnlActions.Size = new System.Drawing.Size(500, 409);
			this.pnlActions.TabIndex = 100;
			this.pnlActions.WrapContents = false;
			this.pnlActions.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlActions_DragDrop);
			this.pnlActions.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlActions_DragEnter);
			// 
			// TimedEvents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(193)), ((byte)(194)), ((byte)(198)));
			this.Controls.Add(this.pnlActions);
			this.Controls.Add(this.lblTimer);
			this.Controls.Add(this.lblEventComposition);
			this.Controls.Add(this.lblEvents);
			this.Controls.Add(this.btnCloneTimer);
			this.Controls.Add(this.btnDeleteTimer);
			this.Controls.Add(this.btnAddTimer);
			this.Controls.Add(this.btnCloneEvent);
			this.Controls.Add(this.btnDeleteEvent);
			this.Controls.Add(this.btnAddEvent);
			this.Controls.Add(this.pictSelectedTimerRow);
			this.Controls.Add(this.pictSelectedActionsRow);
			this.Controls.Add(this.pictActions);
			this.Controls.Add(this.pictSelectedTimer);
			this.Controls.Add(this.btnScenarios);
			this.Controls.Add(this.gfxGripTimers);
			this.Controls.Add(this.btnComponents);
			this.Controls.Add(this.gfxGripEvents);
			this.Controls.Add(this.gfxGripComposition);
			this.Controls.Add(this.gfxTabRow);
			this.Controls.Add(this.lblActions);
			this.Controls.Add(this.lblSelectedTimer);
			this.Controls.Add(this.pnlSelectedTimer);
			this.Controls.Add(this.btnEditEvent);
			this.Controls.Add(this.eventsGrid);
			this.Controls.Add(this.btnEditTimer);
			this.Controls.Add(this.timersGrid);
			this.Controls.Add(this.vTbScenaries);
			this.Controls.Add(this.vTbComponents);
			this.Name = "TimedEvents";
			this.Size = new System.Drawing.Size(1019, 578);
			((System.ComponentModel.ISupportInitialize)(this.timersGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripComposition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripEvents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripTimers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictSelectedTimer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictSelectedActionsRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictSelectedTimerRow)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion

	}
}
