using System.Collections;
using CyneDex;

namespace CyneDex.Ghost.vrscene
{
	/// <summary>
	/// Holds component actions in a SortedList keyed by action ID, so their order is always
	/// ascending ID.
	/// </summary>
	public class VRSceneActions
	{
		private bool attachedSIDLoop;
		private SortedList actions;
		private int attachedToSID = -1;
		
		public struct COMPONENT_ACTION
		{
			public int ID;
			public int ComponentSID;
			public int ActionID;
			public string ActionValue;
			public COMPONENT_ACTION(int id, int compSID, int actionID, string actionValue)
			{
				ID = id;
				ComponentSID = compSID;
				ActionID = actionID;
				ActionValue = actionValue;
			}
		}
		
		public VRSceneActions(int attachedToSid, bool attachedSidLoop, SortedList acts)
		{
			attachedToSID = attachedToSid;
			attachedSIDLoop = attachedSidLoop;
			// A given list is kept by reference, not copied, and every value in it must be a
			// COMPONENT_ACTION or the casts below throw.
			actions = (acts == null ? new SortedList() : acts);
		}
		
		public VRSceneActions() : this(-1, false, new SortedList())
		{
			
		}
		
		#region Getters and Setters
		public int GetAttachedToSID{
			get { return attachedToSID; }
		}
		
		public int SetAttachedToSID{
			set { attachedToSID = value; }
		}
		
		public bool AttachedSIDInLoop{
			get { return attachedSIDLoop; }
			set { attachedSIDLoop = value; }
		}
		
		public SortedList GetActions{
			get { return actions; }
		}
		#endregion
		
		#region Public methods
		public void AddAction(COMPONENT_ACTION ca)
		{
			// Adding an action whose ID already exists replaces the stored one.
			if(actions.ContainsKey(ca.ID))
			{
				actions[ca.ID] = ca;
			}
			else
			{
				actions.Add(ca.ID, ca);
			}
		}
		
		public void RemoveAction(COMPONENT_ACTION ca)
		{
			// Removes an action from the collection of actions
			if(actions.ContainsKey(ca.ID))
			{
				actions.Remove(ca.ID);
			}
		}
		
		public void RemoveAction(int actID)
		{
			// Removes an action from the collection of actions
			if(actions.ContainsKey(actID))
			{
				actions.Remove(actID);
			}
		}
		
		public COMPONENT_ACTION GetAction( int id )
		{
			if(!actions.ContainsKey(id)) {
				// A missing ID yields an action with -1 fields and an empty value rather than an
				// exception.
				return new COMPONENT_ACTION(-1, -1, -1, "");
			} else {
				return (COMPONENT_ACTION)actions[id];
			}
		}
		
		/// <summary>
		/// clear any saved data from the controller.
		/// </summary>
		public void Clear()
		{
			// The loop flag is left as it was.
			actions.Clear();
			attachedToSID = -1;
		}
		
		/// <summary>
		/// Keys cannot move in a SortedList, so this swaps contents and leaves IDs in place. With
		/// IDs 1,2,3 holding A,B,C, MoveUp(3) gives 1:A, 2:C, 3:B, and C now has ID 2. Returns
		/// false for the first or an absent ID.
		/// </summary>
		public bool MoveUp(int id)
		{
			// Move action up in collection by switching places in the array with the one just preceding it
			// Simply go through the array and test against the action ID
			// If we find a match
			for( int i = (actions.Count - 1); i > 0; i-- )
			{
				if(((COMPONENT_ACTION)actions.GetByIndex(i)).ID == id)
				{
					// Save details on the action above it
					COMPONENT_ACTION aboveAction = new COMPONENT_ACTION(((COMPONENT_ACTION)(actions.GetByIndex(i-1))).ID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i))).ComponentSID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i))).ActionID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i))).ActionValue);
					// Both copies are built before either write, because each SetByIndex
					// overwrites one of the sources.
					COMPONENT_ACTION thisAction = new COMPONENT_ACTION(((COMPONENT_ACTION)(actions.GetByIndex(i))).ID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i-1))).ComponentSID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i-1))).ActionID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i-1))).ActionValue);
					// Now put the details of the action above into this action.
					actions.SetByIndex(i, thisAction);
					// Now put the details of this action into the action above
					actions.SetByIndex(i-1, aboveAction);
					// We're done
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Same content swap as MoveUp. Returns false for the last or an absent ID.
		/// </summary>
		public bool MoveDown(int id)
		{
			// Move action down in collection by switching places in the array with the one just following it
			// Simply go through the array and test against the action ID
			// If we find a match
			for( int i = 0; i < (actions.Count - 1); i++ )
			{
				if(((COMPONENT_ACTION)actions.GetByIndex(i)).ID == id)
				{
					// Save details on the action below it
					COMPONENT_ACTION belowAction = new COMPONENT_ACTION(((COMPONENT_ACTION)(actions.GetByIndex(i+1))).ID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i))).ComponentSID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i))).ActionID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i))).ActionValue);
					COMPONENT_ACTION thisAction = new COMPONENT_ACTION(((COMPONENT_ACTION)(actions.GetByIndex(i))).ID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i+1))).ComponentSID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i+1))).ActionID,
					                                 					 ((COMPONENT_ACTION)(actions.GetByIndex(i+1))).ActionValue);
					// Now put the details of the action below into this action.
					actions.SetByIndex(i, thisAction);
					// Now put the details of this action into the action below
					actions.SetByIndex(i+1, belowAction);
					// We're done
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
