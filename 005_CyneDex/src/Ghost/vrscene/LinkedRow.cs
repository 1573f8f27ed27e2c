/*
 * A single row control that shows a linked component's category and name, with a loop checkbox and
 * a remove button. The constructor fills the labels from the component data and replaces label
 * texts with translations looked up by each control's Tag. Pressing remove asks for confirmation
 * and then raises DeleteLink with the component's SID. Toggling the checkbox stores the new flag
 * and raises LoopChange. In both events, a component without tech data is reported with SID -1.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CyneDex.Dialog;

namespace CyneDex.Ghost.vrscene
{
	public partial class LinkedRow : UserControl
	{
		private VRSceneForm.COMPONENT_DATA componentData;
		
		public LinkedRow(VRSceneForm.COMPONENT_DATA compData, bool inLoop)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			componentData = compData;
			category.Text = componentData.categoryName;
			// The checkbox handler is already wired by InitializeComponent, so changing Checked
			// runs CbLoopCheckedChanged, which writes the same flag back.
			componentData.loop = inLoop;
			cbLoop.Checked = inLoop;
			// Shows an empty name when the component or its tech data is null.
			name.Text = (componentData.Component != null && componentData.Component.TechData != null ? componentData.Component.TechData.TechName : "");
			
			// Add language translations for all these controls / tags
			if (LANGUAGES.GetTranslation((string)lblCategory.Tag) != null) {
				lblCategory.Text = LANGUAGES.GetTranslation((string)lblCategory.Tag);
			}
			if (LANGUAGES.GetTranslation((string)lblDescription.Tag) != null) {
				lblDescription.Text = LANGUAGES.GetTranslation((string)lblDescription.Tag);
			}
			if (LANGUAGES.GetTranslation((string)cbLoop.Tag) != null) {
				cbLoop.Text = LANGUAGES.GetTranslation((string)cbLoop.Tag);
			}
		}
		
		public VRSceneForm.COMPONENT_DATA ComponentData {
			get { return componentData; }
			set { 
				componentData = value;
				category.Text = componentData.categoryName; 
				// A changed Checked value fires CbLoopCheckedChanged, so setting ComponentData can
				// also raise LoopChange.
				cbLoop.Checked = componentData.loop;
				name.Text = (componentData.Component != null && componentData.Component.TechData != null ? componentData.Component.TechData.TechName : "");
			}
		}
		
		public bool IsInLoop {
			get { return componentData.loop; }
			set {
				componentData.loop = value;
				// Same as above: a change here also raises LoopChange through the checkbox
				// handler.
				cbLoop.Checked = componentData.loop;
			}
		}
		
		public event DeleteLinkEvent DeleteLink;
		public delegate void DeleteLinkEvent(object sender, int SID);
		
		protected virtual void OnDeleteTimer(int sid) 
		{
			if( DeleteLink != null ) 
			{
				DeleteLink(this, sid);
			}
		}
		
		// Delete the link from the parent control
		void BtnRemoveClick(object sender, EventArgs e)
		{
			// Only an explicit No cancels; any other dialog result goes on to delete.
			if( CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1180") != null ? LANGUAGES.GetTranslation("1180") : "Remove this link?"), CyneDex.Dialog.Message.MessageButtons.YesNo) == DialogResult.No )
				return;
			if(componentData.Component != null && componentData.Component.TechData != null)
				OnDeleteTimer(componentData.Component.TechData.SID);
			else
				OnDeleteTimer(-1);
		}
		
		#region Loop Change
		public event LoopChangeEvent LoopChange;
		public delegate void LoopChangeEvent(object sender, int SID, bool loop);

		protected virtual void OnLoopChange(int sid, bool loop)
		{
			if(LoopChange != null)
			{
				LoopChange(this, sid, loop);
			}
		}	
		
		void CbLoopCheckedChanged(object sender, EventArgs e)
		{
			componentData.loop = cbLoop.Checked;
			// Without tech data, LoopChange reports SID -1 and false, whatever the checkbox shows.
			if(componentData.Component != null && componentData.Component.TechData != null)
				OnLoopChange(componentData.Component.TechData.SID, cbLoop.Checked);
			else
				OnLoopChange(-1, false);
		}
		#endregion
	}
}
