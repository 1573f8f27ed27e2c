using System;
using System.Collections;
using System.Data;
using vXML;
using jalvoTec;

namespace WhiteHorn.Timer
{
	/// <summary>
	/// Summary description for TimerDataCollection.
	/// </summary>
	public class TimerDataCollection
	{
		/// <summary>
		/// Value type: a TIMER read from a list is a copy, so edits take effect only when it is
		/// passed back through Add.
		/// </summary>
		public struct TIMER
		{
			public int ProjectID;
			public int ID;
			public string Name;
			public string Description;
			public byte HH;
			public byte MM;
			public byte SS;
			/// <summary>
			/// GetCronData reads 0 as once, 1 as weekly, 2 as monthly and 3 as selected days. Any
			/// other value yields no cron lines.
			/// </summary>
			public int RepetitionID;
			public string RepetitionData;
			public TIMER(int projID, int id, string name, string descr, byte hh, byte mm, byte ss, int repID, string repData)
			{
				ProjectID = projID;
				ID = id;
				Name = name;
				Description = descr;
				HH = hh;
				MM = mm;
				SS = ss;
				RepetitionID = repID;
				RepetitionData = repData;
			}
			/// <summary>
			/// Blank timer. RepetitionData stays null, which SaveToDB stores as an empty string.
			/// </summary>
			public TIMER(int projID, int id)
			{
				ProjectID = projID;
				ID = id;
				Name = "";
				Description = "";
				HH = 0;
				MM = 0;
				SS = 0;
				RepetitionID = 0;
				RepetitionData = null;
			}
		}

		/// <summary>
		/// TIMER.RepetitionID values, as read by GetCronData
		/// </summary>
		public enum REPETITION
		{
			None = 0,
			Weekly = 1,
			Monthly = 2,
			SelectedDays = 3
		}

		string		errorMsg;
		bool		dirty;
		Hashtable	projects = new Hashtable();		//Hashtable key: ProjectID, value: SortedList( key: ID, value: TIMER)

		/// <summary>
		/// Creates new TimerDataCollection object
		/// </summary>
		public TimerDataCollection()
		{
		}

		/// <summary>
		/// Adds new TIMER to TimerDataCollection
		/// If the timer with the same ID already exists it will be overwriten with new data
		/// </summary>
		/// <param name="t">TIMER struct with timer data</param>
		public void Add(TIMER t)
		{
			// Each project keeps one SortedList, so its timers stay ordered by ID whatever order
			// they are added in.
			if(projects.ContainsKey(t.ProjectID))
			{
				//Project existst, append or update timer
				SortedList timers = (SortedList)projects[t.ProjectID];
				if(timers == null)
				{
					//Appends a new timers list to project
					SortedList newTimers = new SortedList();
					newTimers.Add(t.ID, t);
					projects[t.ProjectID] = newTimers;
				}
				else if(!timers.ContainsKey(t.ID))
				{
					//Appends a timer to the existing timers list
					timers.Add(t.ID, t);
					projects[t.ProjectID] = timers;
				}
				else
				{
					//Timer exisrs, update it
					timers.SetByIndex(timers.IndexOfKey(t.ID), t);
					projects[t.ProjectID] = timers;
				}
			}
			else
			{
				SortedList tmpTimer = new SortedList();
				tmpTimer.Add(t.ID, t);
				projects.Add(t.ProjectID, tmpTimer);
			}
			dirty = true;
		}

		/// <summary>
		/// Removes the timer with the same ID and the same project ID as timer t
		/// </summary>
		/// <param name="t">TIMER struct with timer data</param>
		public void Remove(TIMER t)
		{
			// An unknown project or timer ID is ignored and leaves the dirty flag as it was.
			if(projects.ContainsKey(t.ProjectID))
			{
				SortedList timers = (SortedList)projects[t.ProjectID];
				if(timers == null || !timers.ContainsKey(t.ID))
				{
					return;
				}
				timers.Remove(t.ID);
				projects[t.ProjectID] = timers;
				dirty = true;
			}
		}

		/// <summary>
		/// Remove timer with the projID project ID and timerID timer ID
		/// </summary>
		/// <param name="projID">Project ID</param>
		/// <param name="timerID">Timer ID</param>
		public void Remove(int projID, int timerID)
		{
			if(projects.ContainsKey(projID))
			{
				SortedList timers = (SortedList)projects[projID];
				if(timers == null || !timers.ContainsKey(timerID))
				{
					return;
				}
				timers.Remove(timerID);
				projects[projID] = timers;
				dirty = true;
			}
		}

		/// <summary>
		/// Changes the projetc ID of the timers under one project
		/// </summary>
		/// <param name="oldPrjID">Project ID to change</param>
		/// <param name="newPrjID">New project ID</param>
		/// <returns>true - successful if project with oldPrjID exists and no project exists with newPrjID, otherwise false</returns>
		public bool ChangeProjectID(int oldPrjID, int newPrjID)
		{
			// Refusing an existing newPrjID means two projects' timers are never merged or
			// overwritten.
			if(projects.ContainsKey(oldPrjID) && !projects.ContainsKey(newPrjID))
			{
				SortedList tim = (SortedList)projects[oldPrjID];
				projects.Remove(oldPrjID);
				// Only the key changes; the TIMER values keep their old ProjectID field. SaveToDB
				// writes its projID argument, not that field.
				projects.Add(newPrjID, tim);
				dirty = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the timers by the project ID
		/// </summary>
		/// <param name="projID">Project ID</param>
		/// <returns>Timers under project with projID project ID</returns>
		public SortedList GetTimersByProjectID(int projID)
		{
			// Returns null for an unknown project. The returned list is the stored one, so changes
			// made through it do not set the dirty flag.
			return (SortedList)projects[projID];
		}

		/// <summary>
		/// Last timer data collection operation error message
		/// </summary>
		public string GetErrorMessage
		{
			get { return errorMsg; }
		}

		/// <summary>
		/// Saves timer data to the Firebird database by the project ID
		/// </summary>
		/// <param name="db">Database object</param>
		/// <param name="projID">Project ID</param>
		/// <returns>true - successful, otherwise false</returns>
		public bool SaveToDB(FirebirdDT db, int projID)
		{
			return SaveToDB(db, projID, null);
		}

		public bool SaveToDB(FirebirdDT db, int projID, Dialog.ProgressDialog progress)
		{
			if(db == null)
			{
				errorMsg = LANGUAGES.GetTranslation("1052")==null?"Invalid DB parameters":LANGUAGES.GetTranslation("1052");
				return false;
			}
			if(!db.Open())
			{
				errorMsg = (LANGUAGES.GetTranslation("1053")==null?"Can't open DB.":LANGUAGES.GetTranslation("1053")) + "\r\n" + db.ErrorDescription;
				return false;
			}

			// Saving replaces the project's rows: all of them are deleted first, then every timer
			// in memory is inserted.
			string sqlCmd = "DELETE FROM WH_TIMERS WHERE PROJECT_ID=" + projID;

			if(!db.ExecuteNonQuery(sqlCmd))
			{
				errorMsg = (LANGUAGES.GetTranslation("1080")==null?"Can't remove old timers!":LANGUAGES.GetTranslation("1080")) + "\r\n" + db.ErrorDescription;
				return false;
			}

			SortedList timers = GetTimersByProjectID(projID);
			
			// A project with no timers in memory ends up with no rows.
			if(timers!=null && timers.Count>0)
			{
				foreach(TIMER timer in timers.GetValueList())
				{
					sqlCmd = null;
					sqlCmd = "INSERT INTO WH_TIMERS (PROJECT_ID, TIMER_ID, DESCRIPTION, MEMO, TIME_HH, TIME_MM, TIME_SS, REP_ID, REP_DATA) VALUES ";
					// Numbers are concatenated into the command; the three text fields go through
					// parameters.
					sqlCmd += "(" + projID + ", " + timer.ID + ", @descr, @memo," + timer.HH + ", " + timer.MM + ", " + timer.SS + ", " + timer.RepetitionID + ", @repdata)";
					string[] param1 = new string[3] { "@descr", "@memo", "@repdata" };
					string[] param2 = new string[3] { timer.Name, timer.Description, timer.RepetitionData == null ? "" : timer.RepetitionData };
					// On failure the method returns at once. The DELETE and any inserts already
					// run are not undone here, and the dirty flag stays set.
					if(!db.ExecuteNonQueryWithParameters(sqlCmd, param1, param2))
					{
						errorMsg = "'" + timer.Name + "'\r\n" + (LANGUAGES.GetTranslation("1081")==null?"Can't save timer!":LANGUAGES.GetTranslation("1081")) + "\r\n" + db.ErrorDescription;
						return false;
					}
					param1 = null;
					param2 = null;

					//Update the progress bar if not null
					if(progress!=null)
					{
						// Advances by one per saved timer. DoEvents lets the window repaint during
						// a long save.
						progress.ProgressValue++;
						System.Windows.Forms.Application.DoEvents();
					}
				}
			}
			// One flag covers all projects, so a successful save of any single projID clears it.
			dirty = false;
			return true;
		}

		/// <summary>
		/// Loads the saved timer data from the Firebird database for the selected project
		/// </summary>
		/// <param name="db">Database object</param>
		/// <param name="projID">Project ID</param>
		/// <returns>true - successful, otherwise false</returns>
		public bool LoadFromDB(FirebirdDT db, int projID)
		{
			if(db == null)
			{
				errorMsg = LANGUAGES.GetTranslation("1052")==null?"Invalid DB parameters":LANGUAGES.GetTranslation("1052");
				return false;
			}
			if(!db.Open())
			{
				errorMsg = (LANGUAGES.GetTranslation("1053")==null?"Can't open DB.":LANGUAGES.GetTranslation("1053")) + "\r\n" + db.ErrorDescription;
				return false;
			}

			// Replaces the whole collection, so the timers of every other project are dropped from
			// memory.
			projects = new Hashtable();
			// ORDER BY has no effect on the in-memory order, which the SortedList keeps by
			// TIMER_ID.
			string sqlCmd = "SELECT * FROM WH_TIMERS WHERE PROJECT_ID=" + projID + " ORDER BY DESCRIPTION";
			DataTable timers = db.ExecuteReader(sqlCmd);
			if(timers!=null)
			{
				TIMER tmp;
				foreach(DataRow row in timers.Rows)
				{
					try
					{
						// A NULL DESCRIPTION, MEMO or REP_DATA becomes an empty string. A time
						// value above 255 throws, and that row is skipped with no error
						// message.
						tmp = new TIMER(projID,
							Convert.ToInt32(row["TIMER_ID"]),
							String.Concat(row["DESCRIPTION"]),
							String.Concat(row["MEMO"]),
							Convert.ToByte(row["TIME_HH"]),
							Convert.ToByte(row["TIME_MM"]),
							Convert.ToByte(row["TIME_SS"]),
							Convert.ToInt32(row["REP_ID"]),
							String.Concat(row["REP_DATA"]));
						Add(tmp);
					}
					catch {}
				}
				timers.Dispose();
				timers = null;
			}
			// Add set the flag for every loaded row; freshly loaded data counts as saved. Success
			// is also reported when ExecuteReader returns null.
			dirty = false;
			return true;
		}

		/// <summary>
		/// Gets SYSTEM CRON segments for the selected timer ID
		/// </summary>
		/// <param name="projID">Project ID</param>
		/// <param name="timerID">Timer ID</param>
		/// <returns>string array of cron lines (MM HH DD MON DW); for selected days each line ends with "|year"; if no valid timer id => null</returns>
		public string[] GetCronData(int projID, int timerID)
		{
			if(projects.ContainsKey(projID))
			{
				SortedList timers = (SortedList)projects[projID];
				if(timers == null || !timers.ContainsKey(timerID))
				{
					return null;
				}
				TIMER timer = (TIMER)timers[timerID];

				string[] retval = new string[1];
				switch(timer.RepetitionID)
				{
					case 0:		//_none
						// Once: the day and month come from the current date, so the line matches
						// the day it is generated. Example: 14:30 gives "30 14 <today> <this
						// month> *".
						retval[0] = timer.MM + " " + timer.HH + " " + DateTime.Now.Day + " " + DateTime.Now.Month + " *";
						break;
					case 1:		//_weekly
						string dwData = String.Format("{0:d2}", timer.RepetitionData);
						// RepetitionData is read as hex, and bits 0 to 6 become cron weekday
						// numbers 0 to 6. Example: "05" sets bits 0 and 2 and gives "MM HH * *
						// 0,2". An all-zero mask returns null.
						long dwNum = Convert.ToInt64(dwData, 16);
						if(dwNum==0)
						{
							return null;
						}
						//Decypher data
						string wd = "";
						for(int i=0; i<7; i++)
						{
							if((dwNum & (1<<i)) == (1<<i))
							{
								wd += i + ",";
							}
						}
						if(wd.LastIndexOf(',') != -1)
						{
							wd = wd.Substring(0, wd.Length-1);
						}
						retval[0] = timer.MM + " " + timer.HH + " * * " + wd;
						break;
					case 2:		//_monthly
						string dmData = String.Format("{0:d8}", timer.RepetitionData);
						// Bit i-1 stands for day i, from 1 to 31. Example: "00000009" sets bits 0
						// and 3 and gives days "1,4".
						long dmNum = Convert.ToInt64(dmData, 16);
						if(dmNum==0)
						{
							return null;
						}
						//Decypher data
						string dm = "";
						for(int i=1; i<32; i++)
						{
							if((dmNum & (1<<(i-1))) == (1<<(i-1)))
							{
								dm += i + ",";
							}
						}
						if(dm.LastIndexOf(',') != -1)
						{
							dm = dm.Substring(0, dm.Length-1);
						}
						retval[0] = timer.MM + " " + timer.HH + " " + dm + " * *";
						break;
					case 3:		//_selected
						string rd = timer.RepetitionData;
						// Layout: up to five blocks of 99 hex chars, each a 3-char year followed
						// by 12 months of 8 chars. Short data is padded with zeros to 495 (5 ×
						// 99).
						if(rd.Length<495)
						{
							for(int j=rd.Length; j<495; j++)
							{
								rd += "0";
							}
						}
						//Get selected years
						int start = Convert.ToInt32(rd.Substring(0, 3), 16);
						// Earlier years are moved up, so five years are produced starting at the
						// later of the first stored year and the current year.
						start = start<DateTime.Now.Year?DateTime.Now.Year:start;
						for(int k=start; k<start+5; k++)
						{
							string td = GetDaySelection(rd, k);
							if(td.Length<96)
							{
								for(int j=td.Length; j<96; j++)
								{
									td += "0";
								}
							}
							//Get selected months
							string selDays = "";
							for(int i=0; i<12; i++)
							{
								selDays = "";
								// Month i uses chars i*8 to i*8+7, and bit j-1 means day j, as for
								// monthly.
								long dynNum = Convert.ToInt64(td.Substring(i*8, 8), 16);
								//Get selected days
								if(dynNum != 0)
								{
									for(int j=1; j<32; j++)
									{
										if((dynNum & (1<<(j-1))) == (1<<(j-1)))
										{
											selDays += j + ",";
										}
									}
									if(selDays.LastIndexOf(',') != -1)
									{
										selDays = selDays.Substring(0, selDays.Length-1);
									}
								
									// One line per month that has selected days, tagged with its
									// year after "|". Example: month 1 mask "00000003" at 8:30
									// gives "30 8 1,2 1 *|" followed by the year. The array then
									// grows, keeping one free slot for the next line.
									retval[retval.Length-1] = timer.MM + " " + timer.HH + " " + selDays + " " + (i+1) + " *|" + k;
									//Prepeare next array members iff necessary
									Array.Resize(ref retval, retval.Length+1);
								}
							}
						}
						//Reduce array
						if(retval.Length>0)
						{
							// Drops the free last slot. With no selected days the result is an
							// empty array, not null.
							Array.Resize(ref retval, retval.Length-1);
						}
						break;
					default:
						return null;
				}
				return retval;
			}
			return null;
		}
		
		/// <summary>
		/// Gets the selected days string by the selected year
		/// </summary>
		/// <param name="data">Data string from database</param>
		/// <param name="year">Selected year</param>
		/// <returns>Selected days </returns>
		private string GetDaySelection(string data, int year)
		{
			string retval = "";
			// data must hold at least one full 99-char block; GetCronData pads it before calling.
			int ptr = 0;
			int yearLen = 3;
			int dataLen = 96;
		
			string tmp = data.Substring(ptr, yearLen);
			ptr += yearLen;
			retval = data.Substring(ptr, dataLen);
			ptr += dataLen;

			// Blocks are scanned in stored order, and the first whose year equals year wins;
			// otherwise an empty string is returned.
			while(Convert.ToInt32(tmp, 16)!=year && ptr<data.Length)
			{
				tmp = data.Substring(ptr, yearLen);
				ptr += yearLen;
				retval = data.Substring(ptr, dataLen);
				ptr += dataLen;
			}
			if(Convert.ToInt32(tmp, 16)!=year)
			{
				retval = "";
			}

			return retval;
		}

		/// <summary>
		/// Returns number of timers under the same project ID
		/// </summary>
		/// <param name="projID">Project ID</param>
		/// <returns>Timers count</returns>
		public int Count(int projID)
		{
			// An unknown project gives 0.
			if(projects!=null && projects.ContainsKey(projID) && (SortedList)projects[projID]!=null)
			{
				return ((SortedList)projects[projID]).Count;
			}
			return 0;
		}

		/// <summary>
		/// Is the data collection saved or not
		/// </summary>
		public bool IsDirty
		{
			get { return dirty; }
		}
	}
}
