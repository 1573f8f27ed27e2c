/*
 * Edits a virtual scene component inside a WinForms user control: it reads the component's XML
 * blob into a VRSceneActions object, shows its steps in a read-only grid, and writes them back.
 * The blob holds an optional event link to another component (with a loop flag) and an ordered
 * list of "set" and "wait" steps. Setting TechData runs ParseParameter, then ParseTagValue and
 * then ParseBlob; ParseBlob and FillGrid need the toolbox trees and action table that
 * ParseTagValue loads. The edit button hands vrSceneActions by ref to a VRSceneForm dialog, and
 * TestValues serializes whatever that object then holds back into techData.Blob.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using vCommonTools;
using vXML;

using CyneDex.Actions;
using CyneDex.Ghost.vrscene;

namespace CyneDex
{
	/// <summary>
	/// All editing state lives in vrSceneActions; the grid and the linked label are only a view of
	/// it, rebuilt by FillGrid.
	/// </summary>
	public class Ghost_vrscene : UserControl, IJalrovexComponent
	{
		private const int	MAX_SCENARIUOS				= 32;

		/// <summary>
		/// Root tag of the editor descriptor when scenarios are not added as components.
		/// </summary>
		private const string UI_NAME					= "icon";
		/// <summary>
		/// Used both as the root tag of the alternative editor descriptor and as the name of the
		/// scene element inside the blob.
		/// </summary>
		private const string UI_NAME_BIS				= "scene";

		/// <summary>
		/// Assigned only through the TechData setter; TestValues writes Param, Extra and Blob back
		/// onto this same object.
		/// </summary>
		private IComponentTechData		techData;

        /// <summary>
        /// Two-level tree: category nodes whose children hold Component values; FindComponent
        /// searches this tree before the scenarios tree.
        /// </summary>
        private Node componentsToolboxTree;
        private Node scenariosToolboxTree;

        /// <summary>
        /// Maps a component type string to an ArrayList of ActionInfo entries, scanned linearly by
        /// FindAction.
        /// </summary>
        private Hashtable	componentsActionsInfo;
        /// <summary>
        /// Not read here; it is only passed through to VRSceneForm.
        /// </summary>
        private Hashtable	Textures;

        /// <summary>
        /// Replaced with a new instance on every TechData assignment, so actions from a previous
        /// blob never carry over.
        /// </summary>
        private VRSceneActions vrSceneActions;

        private IContainer components;
        private DataGridView actionsGrid;
        private Label lblLinkedWith;
        private Label lblLinkedComponent;
        private vButton btnApply;
        private DataGridViewTextBoxColumn RowID;
        private DataGridViewTextBoxColumn RowCategory;
        private DataGridViewTextBoxColumn RowComponentName;
        private DataGridViewTextBoxColumn RowAction;
        private DataGridViewTextBoxColumn RowValue;

		#region CONSTRUCTION
		/// <summary>
		/// Button and label captions use their Tag as a translation key and keep the designer text
		/// when no translation exists.
		/// </summary>
		public Ghost_vrscene()
		{	// Constructor
			InitializeComponent();

			// Translations if any
			if( LANGUAGES.GetTranslation((string)btnApply.Tag) != null )
				btnApply.Text = LANGUAGES.GetTranslation((string)btnApply.Tag);
			
			// Label
			if( LANGUAGES.GetTranslation((string)lblLinkedWith.Tag) != null )
				lblLinkedWith.Text = LANGUAGES.GetTranslation((string)lblLinkedWith.Tag);			
		}

		/// <summary>
		/// Create a predefined XML UI descriptor
		/// </summary>
		/// <param name="pid">Parent ID</param>
		/// <param name="descr">Optional description</param>
		/// <param name="tech">Reference to techdata</param>
		/// <param name="uiData">Reference to UI_DATA</param>
		/// <returns>XmlNode filled with component creation data or null if an input parameter is not valid</returns>
		public static XmlNode GetXmlUIDescription( int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData )
		{	// Create the component description for the editor
			// Returns the XML UI description

			if( tech == null ) return null;
            
            // Picks one of two descriptor shapes; both encode the icon colour the same way.
            if (!uiData.isScenariosAddedAsComponent)
            {
                string[] attr = { "iid", "pid", "sid", "index", "color", "mode" };
                // Only the R, G and B bytes are used, so alpha is dropped; for example a colour
                // value of 0xFF336699 becomes "0x336699".
                Color color = Color.FromArgb((int)uiData.icon.color);
                string hexColor = "0x" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
                // The mode attribute is always "1" in this shape.
                string[] valAttr = { iid.ToString(), pid.ToString(), tech.SID.ToString(), uiData.icon.index.ToString(), hexColor, "1" };

                VXMLObjectDescriptor vUI = new VXMLObjectDescriptor(UI_NAME, attr, valAttr);
                vUI.AddTag("name", descr, true);

                // Adds an empty parameters tag with a single value child of "0".
                vUI.AddTag("parameters", "");
                vUI.AddTagTo("value", "0", "parameters");

                return vUI.GetXmlData();
            }
            else
            {
                // This shape has no index or mode attributes, and the description becomes the
                // tag's own value rather than a name child.
                string[] attr = { "iid", "pid", "sid", "color" };
                Color color = Color.FromArgb((int)uiData.icon.color);
                string hexColor = "0x" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
                string[] valAttr = { iid.ToString(), pid.ToString(), tech.SID.ToString(), hexColor };

                VXMLObjectDescriptor vUI = new VXMLObjectDescriptor(UI_NAME_BIS, attr, valAttr);
                vUI.SetTagValue(UI_NAME_BIS, descr, true);

                return vUI.GetXmlData();
            }
		}

		/// <summary>
		/// Returns the next ID by adding one, for example 7 gives 8.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}
		#endregion

		#region TECH DATA
		/// <summary>
		/// Returns false only for a null param, and the vrSceneActions reset happens before that
		/// check; the parameter text itself is not parsed.
		/// </summary>
		private bool ParseParameter(string param)
		{	// Eval data from param string
			// Ej -> sensor_value_A=1->0
            // Parse each param
			// Fill UI with data
			// False if error
            // format: <chouette><set id="0" val="1"></chouette>

            vrSceneActions = new VRSceneActions();

            // The empty actions set created just above stays in place even on this early return.
            if (param == null) return false;

            return true;
		}

        /// <summary>
        /// Search for linked switch and is in loop property
        /// <eve><link with="2"><map with="0" val="0" op="Equal"/><map with="1" val="2" op="Equal"/></link></eve><scene><set id="1" val="2" actid="5" />
        /// <eve><link with="1"><map with="0" val="0" op="Equal"/><map with="1" val="1" op="Equal"/></link></eve><scene><set id="2" val="20" actid="5" type="set" /></scene>
        /// Use only first
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool ParseBlob(string data)
        {	// Eval data from blob string (event part)            
            
            // With no blob, the grid and linked label are cleared, and vrSceneActions keeps the
            // empty set created by ParseParameter.
            if (data == null)
            {
                actionsGrid.Rows.Clear();
                this.lblLinkedComponent.Text = "n.d.";
                return false;
            }

            // A fresh set, so reparsing never appends to earlier actions.
            vrSceneActions = new VRSceneActions();
            

            VXMLObjectDescriptor vBlob = new VXMLObjectDescriptor();

            // If the string does not load as XML, no actions are read, but FillGrid still runs and
            // the method returns true.
            if (vBlob.LoadDataFromString(data))
            {
                if (vBlob.GetTagValue("eve") != null)
                {
                    // With no link node the scene is marked unlinked with SID -1, the same marker
                    // TestValues checks before writing a link.
                    if (vBlob.GetNodeAttributes("link") != null)
                    {
                        // Node with events only have one node "link"
                        string linkSid = vBlob.GetNodeAttributes("link")["with"] != null ? vBlob.GetNodeAttributes("link")["with"].Value : null;

                        // When the link has no "with" attribute, neither the SID nor the loop flag
                        // is assigned here.
                        if (linkSid != null)
                        {
                            try
                            {
                                // A non-numeric "with" value throws here, and the catch resets the
                                // link to -1 and not in loop.
                                this.vrSceneActions.SetAttachedToSID = Convert.ToInt32(linkSid);
                                this.vrSceneActions.AttachedSIDInLoop = false;
                                XmlNodeList vNodeList = vBlob.GetXmlNodes("map");

                                if (vNodeList != null)
                                {
                                    VXMLObjectDescriptor vMap = null;
                                    string mapVal_0 = null;
                                    string mapVal_1 = null;

                                    // Only the map whose "with" is "1" matters: val "2" means loop
                                    // and any other value means no loop, and the first match wins.
                                    // For example with="1" val="2" gives loop true and val="1"
                                    // gives false, matching what TestValues writes.
                                    foreach (XmlNode n in vNodeList)
                                    {
                                        vMap = null;
                                        vMap = new VXMLObjectDescriptor();

                                        if (vMap.LoadDataFromXML(n))
                                        {
                                            if (vMap.GetNodeAttributes("map") != null)
                                            {
                                                mapVal_0 = vMap.GetNodeAttributes("map")["with"] != null ? vMap.GetNodeAttributes("map")["with"].Value : null;
                                                mapVal_1 = vMap.GetNodeAttributes("map")["val"] != null ? vMap.GetNodeAttributes("map")["val"].Value : null;

                                                if (mapVal_0 != null && mapVal_0 == "1")
                                                {
                                                    this.vrSceneActions.AttachedSIDInLoop = (mapVal_1 != null && mapVal_1 == "2");
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    vMap = null;
                                    mapVal_0 = null;
                                    mapVal_1 = null;
                                }
                            }
                            catch
                            {
                                this.vrSceneActions.SetAttachedToSID = -1;
                                this.vrSceneActions.AttachedSIDInLoop = false;
                            }
                        }
                    }
                    else
                    {
                        this.vrSceneActions.SetAttachedToSID = -1;
                        this.vrSceneActions.AttachedSIDInLoop = false;
                    }
                }


                XmlNodeList vNodeList_01 = null;
                VXMLObjectDescriptor vObj = null;
                XmlNodeList vNodeList_02 = null;
                VXMLObjectDescriptor vObj_01 = null;
                int id;
                string val;
                int actid;
                VRSceneActions.COMPONENT_ACTION ca;
                int numIndex;
                ActionInfo aInfo;

                // Only the first scene element is read; any further ones are ignored.
                vNodeList_01 = vBlob.GetXmlNodes(UI_NAME_BIS);

                if (vNodeList_01 != null && vNodeList_01.Count > 0)
                {
                    vObj = new VXMLObjectDescriptor();

                    if (vObj.LoadDataFromXML(vNodeList_01[0]))
                    {
                        vNodeList_02 = vObj.GetXmlNodes();

                        if (vNodeList_02 != null)
                        {
                            // numIndex is incremented only when an action is actually created, so
                            // indexes stay contiguous even when nodes are skipped by the catch
                            // below.
                            numIndex = 0;

                            foreach (XmlNode n in vNodeList_02)
                            {
                                vObj_01 = new VXMLObjectDescriptor();

                                if (vObj_01.LoadDataFromXML(n))
                                {
                                    try
                                    {
                                        // Any node whose text contains "set" takes this branch;
                                        // every other node is treated as a wait step.
                                        if (vObj_01.ToString().IndexOf("set") != -1)
                                        {
                                            if (vObj_01.GetNodeAttributes("set") != null)
                                            {
                                                // Missing attributes fall back to id -1, actid 0 and
                                                // an empty value.
                                                id = vObj_01.GetNodeAttributes("set")["id"] != null ? Convert.ToInt32(vObj_01.GetNodeAttributes("set")["id"].Value) : -1;
                                                actid = vObj_01.GetNodeAttributes("set")["actid"] != null ? Convert.ToInt32(vObj_01.GetNodeAttributes("set")["actid"].Value) : 0;
                                                val = vObj_01.GetNodeAttributes("set")["val"] != null ? vObj_01.GetNodeAttributes("set")["val"].Value : "";

                                                // Reverses the +1 that TestValues adds to scenario
                                                // IDs for action 12, so a stored id of "3" becomes
                                                // SID 2.
                                                if (actid == 12) id--; // Scenarios 0x00 and 0x02 have not SID

                                                // When the component or its tech data cannot be
                                                // found, the raw value is kept unchanged.
                                                if (val != null && this.FindComponent(id).Component != null && this.FindComponent(id).Component.TechData != null)
                                                {	// Validate component values
                                                    aInfo = this.FindAction(actid, this.FindComponent(id).Component.TechData.Type);

                                                    if (aInfo != null)
                                                    {
                                                        // Normalized values are stored as a percentage, so
                                                        // "0.5" becomes "50". On a comma locale the dot is
                                                        // first swapped, so "0.25" becomes "0,25" and then
                                                        // 25.
                                                        if (aInfo.NeedNormalization)
                                                        {	// Must transform value
                                                            if (NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator == ",")
                                                            {	// Local coma
                                                                val = (Convert.ToDouble(val.Replace('.',',')) * 100).ToString();
                                                            }
                                                            else
                                                            {
                                                                val = (Convert.ToDouble(val) * 100).ToString();
                                                            }
                                                        }
                                                        // Left-pads with spaces to the mask length, so "ff"
                                                        // with a six-character mask becomes four spaces
                                                        // followed by "ff".
                                                        if (aInfo.InputMask != null)
                                                        {	// Must set internal value lenght to match input (eg. red:ff) if needed
                                                            val = val.PadLeft(aInfo.InputMask.Length, ' ');
                                                        }
                                                        aInfo = null;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A set node without set attributes is still added
                                                // below, as id -1 with no value.
                                                id = -1;
                                                val = "";
                                                actid = 0;
                                            }
                                        }
                                        else // Manage waiting as component
                                        {
                                            // Wait steps use the reserved waiting SID and start
                                            // from the default time.
                                            id = Convert.ToInt32(RES.WAITING_COMPONENT_SID);
                                            val = RES.WAITING_COMPONENT_DEFAULT_TIME;

                                            if (vObj_01.GetNodeAttributes("wait") != null)
                                            {
                                                actid = vObj_01.GetNodeAttributes("wait")["actid"] != null ? Convert.ToInt32(vObj_01.GetNodeAttributes("wait")["actid"].Value) : 0;
                                                if (vObj_01.GetNodeAttributes("wait")["ms_time"] != null)
                                                {
                                                    val = vObj_01.GetNodeAttributes("wait")["ms_time"].Value;
                                                    // Converts stored milliseconds to the display unit.
                                                    // For action 10 (seconds) the last three digits are
                                                    // dropped, so "5000" becomes "5". For action 16
                                                    // (minutes) "120000" becomes "120" and then 2, using
                                                    // integer division, so "90000" gives 1. Any other
                                                    // action keeps the raw milliseconds.
                                                    switch (actid)
                                                    {
                                                        case 10:	// Seconds
                                                            // A value of three digits or fewer, such as "500",
                                                            // falls back to the default time.
                                                            if (val != null && val.Length > 3)
                                                                val = val.Substring(0, val.Length - 3); // Real part
                                                            else
                                                                val = RES.WAITING_COMPONENT_DEFAULT_TIME;
                                                            break;
                                                        case 16:	// Minutes
                                                            if (val != null && val.Length > 3)
                                                            {
                                                                val = val.Substring(0, val.Length - 3); // Real part
                                                                try
                                                                {
                                                                    val = (Convert.ToInt32(val, 10) / 60).ToString();
                                                                }
                                                                catch
                                                                {
                                                                    val = RES.WAITING_COMPONENT_DEFAULT_TIME;
                                                                }
                                                            }
                                                            else
                                                                val = RES.WAITING_COMPONENT_DEFAULT_TIME;
                                                            break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A wait node without wait attributes gets the
                                                // default time and action 0.
                                                val = RES.WAITING_COMPONENT_DEFAULT_TIME;
                                                actid = 0;
                                            }
                                        }

                                        // A conversion error anywhere above drops only this node;
                                        // the remaining nodes are still read.
                                        ca = new VRSceneActions.COMPONENT_ACTION(numIndex++, id, actid, val);
                                        vrSceneActions.AddAction(ca);
                                    }
                                    catch
                                    {
                                        // Error get data from node.
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Runs whether or not the blob loaded, so the grid always reflects the current
            // vrSceneActions.
            FillGrid();

			return true;
		}

		/// <summary>
		/// Returns true with nothing loaded when Tag is null, so the trees and tables keep their
		/// previous values.
		/// </summary>
		private bool ParseTagValue()
		{	// Eval data from vClass TagValue property
            // Ej -> sensor_value_A=1->0
            // Parse each param
            // Fill UI with data
            // False if error
            if (this.Tag == null) return true;

            ArrayList vTagParams = (ArrayList)this.Tag;

            // Tag must hold exactly four entries in this order: components tree, scenarios tree,
            // action table, textures. Any other count returns false and leaves the fields
            // untouched.
            if (vTagParams.Count != 4) return false;

            componentsToolboxTree = (Node)vTagParams[0];
            scenariosToolboxTree = (Node)vTagParams[1];
            componentsActionsInfo = (Hashtable)vTagParams[2];
            Textures = (Hashtable)vTagParams[3];
            
            return true;
		}

		public IComponentTechData TechData
		{
			get{ return techData; }
			// The order matters: ParseTagValue must run before ParseBlob, because ParseBlob's
			// component and action lookups use the trees and table it loads. The return values are
			// ignored.
			set {
				techData = value;
				ParseParameter(techData.Param);
                ParseTagValue();
                ParseBlob(techData.Blob);
			}
		}

        /// <summary>
        /// Rebuilds techData.Blob from vrSceneActions, clears Param and Extra, and always returns
        /// null.
        /// </summary>
        public Control TestValues()
        {
            techData.Param = null;
            techData.Extra = null;

            // EVENT PART  '<chouette><eve><map obj="0" val="1" op="0"/></eve>'
            VXMLObjectDescriptor vMainNode = new VXMLObjectDescriptor("eve");

            // A link is written only when a SID is attached. The first map is fixed at with="0"
            // val="0", and the second carries the loop flag as val "2" for loop or "1" otherwise,
            // which ParseBlob reads back.
            if (vrSceneActions.GetAttachedToSID != -1)
            {
                VXMLObjectDescriptor vLinkedNode = new VXMLObjectDescriptor("link", "with", vrSceneActions.GetAttachedToSID.ToString());
                VXMLObjectDescriptor vMapLink = new VXMLObjectDescriptor("map", new string[] { "with", "val", "op" }, new string[] { "0", "0", "Equal" });
                vLinkedNode.AddNode(vMapLink.GetXmlData());
                vMapLink = new VXMLObjectDescriptor("map", new string[] { "with", "val", "op" }, new string[] { "1", vrSceneActions.AttachedSIDInLoop ? "2":"1", "Equal" });
                vLinkedNode.AddNode(vMapLink.GetXmlData());
                vMainNode.AddNode(vLinkedNode.GetXmlData());
            }

            // SCENE PART
            // '<chouette><scene><set id="0" val="1" /><set id="0" val="1" /></scene></chouette>'
            VXMLObjectDescriptor vSceneNode = new VXMLObjectDescriptor(UI_NAME_BIS);

            // Steps are written in the SortedList's key order.
            SortedList vSceneEvents = vrSceneActions.GetActions;
            string actValue = null;

            for (int n = 0; n < vSceneEvents.Count; n++)
            {
                VXMLObjectDescriptor vSetTag = null;
                VRSceneActions.COMPONENT_ACTION ca;
                ca = (VRSceneActions.COMPONENT_ACTION)vSceneEvents.GetByIndex(n);

                // Manage waiting component
                if (ca.ComponentSID.ToString() == RES.WAITING_COMPONENT_SID)
                {
                    // Converts display units back to milliseconds. For action 10, "5" becomes
                    // "5000". For action 16, "2" becomes 120000, and an unparsable value becomes
                    // 300000. Any other action writes the trimmed value as it is.
                    switch (ca.ActionID)
                    {
                        case 10:
                            vSetTag = new VXMLObjectDescriptor("wait", new string[] { "ms_time", "actid" }, new string[] { (ca.ActionValue + "000").Trim(), ca.ActionID.ToString() });
                            break;
                        case 16:
                            int val;
                            try
                            {
                                val = Convert.ToInt32(ca.ActionValue.Trim(), 10) * 60 * 1000; // Minutes to ms
                                vSetTag = new VXMLObjectDescriptor("wait", new string[] { "ms_time", "actid" }, new string[] { val.ToString(), ca.ActionID.ToString() });
                            }
                            catch
                            {	// 5 minutes in ms
                                vSetTag = new VXMLObjectDescriptor("wait", new string[] { "ms_time", "actid" }, new string[] { (5 * 60 * 1000).ToString(), ca.ActionID.ToString() });
                            }
                            break;
                        default:
                            vSetTag = new VXMLObjectDescriptor("wait", new string[] { "ms_time", "actid" }, new string[] { ca.ActionValue.Trim(), ca.ActionID.ToString() });
                            break;
                    }
                    vSceneNode.AddNode(vSetTag.GetXmlData());
                    // Wait steps skip the component lookup below.
                    continue;
                }


                // Reset so a value from the previous step cannot leak into this one.
                actValue = null;
                // Steps whose component is not found produce no tag and are left out of the blob.
                if (this.FindComponent(ca.ComponentSID).Component != null && this.FindComponent(ca.ComponentSID).Component.TechData != null)
                {	// Validate component values
                    ActionInfo aInfo = this.FindAction(ca.ActionID, this.FindComponent(ca.ComponentSID).Component.TechData.Type);

                    if (aInfo != null)
                    {
                        // Normalized values go through GetNormalizedPercentageValue with 2 as its
                        // argument; all other values are only trimmed.
                        actValue = aInfo.NeedNormalization ? aInfo.GetNormalizedPercentageValue(Convert.ToSingle(ca.ActionValue), 2).ToString() : ca.ActionValue != null ? ca.ActionValue.Trim() : null;
                        if (actValue != null)
                        {	// Use only undercomma
                            // The blob always uses '.' as decimal separator, whatever the locale,
                            // which is what ParseBlob expects when it reads values back.
                            actValue = actValue.Replace(',', '.');
                        }
                    }

                    if (ca.ActionID == 12)
                    {   // Scenarios adjust 0x00, 0x01, 0x02 -> id 0, 1 and 3
                        // Scenario steps (action 12) are stored as SID + 1, for example SID 2 is
                        // written as id "3"; ParseBlob subtracts it again.
                        vSetTag = new VXMLObjectDescriptor("set", new string[] { "id", "val", "actid" }, new string[] { (ca.ComponentSID + 1).ToString(), actValue, ca.ActionID.ToString() });
                    }
                    else
                    {
                        vSetTag = new VXMLObjectDescriptor("set", new string[] { "id", "val", "actid" }, new string[] { ca.ComponentSID.ToString(), actValue, ca.ActionID.ToString() });
                    }
                }

                if (vSetTag != null) vSceneNode.AddNode(vSetTag.GetXmlData());
            }

            vMainNode.AddNode(vSceneNode.GetXmlData());

            // The scene node was appended inside the main node, so the whole serialized main node
            // becomes the blob.
            techData.Blob = vMainNode.ToString();

            vMainNode = null;
            vSceneNode = null;
            return null;
        }

		#endregion

		#region FUNCTIONAL BLOCK	(No fblock support in this component)
		/// <summary>
		/// Always null; assignments are ignored.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks
		{
			get{ return null; }
			set{}
		}
		#endregion FUNCTIONAL BLOCK

		#region CUSTOM DATA
		/// <summary>
		/// Always null; assignments are ignored.
		/// </summary>
		public object CustomData
		{
			// Not used in this component
			get{ return null; }
			set {}
		}
		#endregion CUSTOM DATA



        /// <summary>
        /// Edit button click event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The dialog receives vrSceneActions by ref, so it can edit or replace the object this
            // control serializes in TestValues.
            VRSceneForm vrSceneForm = new VRSceneForm(componentsToolboxTree, scenariosToolboxTree, ref vrSceneActions, componentsActionsInfo, Textures);

            vrSceneForm.ShowDialog();

            // The grid is refreshed only on OK; this handler does not write the blob, which is
            // done by TestValues.
            if (vrSceneForm.DialogResult == DialogResult.OK)
                FillGrid();

            vrSceneForm.Dispose();
            vrSceneForm = null;
        }

        /// <summary>
        /// Clears the grid and rebuilds the linked label and one row per step. A step whose
        /// component or action cannot be resolved is left out of the grid but stays in
        /// vrSceneActions.
        /// </summary>
        private void FillGrid()
        {
            VRSceneForm.COMPONENT_DATA cInfo;
            this.actionsGrid.Rows.Clear();

            // Linked component
            if (vrSceneActions != null)
            {
                // The linked component is searched only in the components tree, not in the
                // scenarios tree.
                cInfo = this.FindComponent(componentsToolboxTree, vrSceneActions.GetAttachedToSID);
                if (cInfo.Component != null && cInfo.Component.TechData != null)
                {
                    // The label reads "category - tech name", with a translated suffix (key "141",
                    // "Loop" by default) when the link is in loop.
                    this.lblLinkedComponent.Text = cInfo.categoryName + " - " + cInfo.Component.TechData.TechName;
                    if (vrSceneActions.AttachedSIDInLoop)
                        this.lblLinkedComponent.Text += " ("+(LANGUAGES.GetTranslation("141") != null ? LANGUAGES.GetTranslation("141") : "Loop")+")";
                }
                else
                {
                    this.lblLinkedComponent.Text = "n.d.";
                }

                SortedList ca = vrSceneActions.GetActions;
                VRSceneActions.COMPONENT_ACTION c;
                ActionInfo aInfo;

                for (int n = 0; n < ca.Count; n++)
                {
                    c = (VRSceneActions.COMPONENT_ACTION)ca.GetByIndex(n);
                    cInfo = FindComponent(c.ComponentSID);
                    if (cInfo.Component != null && cInfo.Component.TechData != null)
                    {	// A valid component has been used
                        aInfo = FindAction(c.ActionID, cInfo.Component.TechData.Type);
                        if (aInfo != null)
                        {	// And act
                            // The first column holds the step ID and is hidden; the value column
                            // is filled only when the action has a non-empty input mask.
                            object val = new string[] {
							c.ID.ToString(),
							cInfo.categoryName,
							/*3 Target*/cInfo.Component.TechData.TechName,
							/*4 Act*/aInfo != null ? aInfo.Description : "",
							/*5 Value*/aInfo != null && aInfo.InputMask != null && aInfo.InputMask != "" ? c.ActionValue : ""
						};

                            actionsGrid.Rows.Add((string[])val);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks categories, then their children, and returns the first usable component with a
        /// matching SID together with its category node's value as the category name. It returns
        /// empty data when the tree is null or nothing matches.
        /// </summary>
        private VRSceneForm.COMPONENT_DATA FindComponent(Node tree, int sid)
        {
            if (tree != null)
            {
                Node[] comps, subComp;
                comps = tree.GetChildren;
                if (comps != null)
                {
                    for (int n = 0; n < comps.Length; n++)
                    {
                        subComp = tree.GetNode(comps[n].ID).GetChildren;
                        if (subComp != null)
                        {
                            for (int m = 0; m < subComp.Length; m++)
                            {
                                Component comp = (Component)subComp[m].Value;
                                // Unusable components are skipped even when their SID matches.
                                if (comp.IsUsable && comp.TechData.SID == sid)
                                {
                                    return new VRSceneForm.COMPONENT_DATA((comps[n].Value).ToString(), comp, false);
                                }
                            }
                        }
                    }
                }
            }
            return new VRSceneForm.COMPONENT_DATA(null, null, false);
        }

        /// <summary>
        /// Resolves a SID by checking the waiting SID first, then the components tree, then the
        /// scenarios tree. It returns empty data when none of them matches.
        /// </summary>
        private VRSceneForm.COMPONENT_DATA FindComponent(int sid)
        {
            VRSceneForm.COMPONENT_DATA cd = new VRSceneForm.COMPONENT_DATA();

            // Check "delay"
            if (sid == Convert.ToInt32(RES.WAITING_COMPONENT_SID))
            {
                // Create delay component
                Ghost_TechData_wait tWait = new Ghost_TechData_wait(RES.WAITING_COMPONENT_NAME, RES.WAITING_COMPONENT_TYPE, Convert.ToInt32(RES.WAITING_COMPONENT_TYPE_ID), Convert.ToInt32(RES.WAITING_COMPONENT_SID));
                // A new wait component is built on every call, marked usable so callers accept it.
                Component cWait = new Component(RES.WAITING_COMPONENT_NAME, new Component.ICON(), tWait);
                cWait.IsUsable = true;

                cd.categoryName = RES.WAITING_COMPONENT_NAME;
                cd.Component = cWait;
                return cd;
            }

            if (componentsToolboxTree != null)
                cd = FindComponent(componentsToolboxTree, sid);

            if (cd.Component != null) return cd;

            if (scenariosToolboxTree != null)
                cd = FindComponent(scenariosToolboxTree, sid);

            if (cd.Component != null) return cd;

            return new VRSceneForm.COMPONENT_DATA(null, null, false);
        }

        /// <summary>
        /// Returns the first ActionInfo with a matching ID in the list for the given type, or null
        /// when the table, the type or the ID is missing.
        /// </summary>
        private ActionInfo FindAction(int actionID, string componentType)
        {
            if (componentsActionsInfo != null && componentsActionsInfo[componentType] != null)
                for (int n = 0; n < ((ArrayList)componentsActionsInfo[componentType]).Count; n++)
                    if (((ActionInfo)((ArrayList)componentsActionsInfo[componentType])[n]).ID == actionID)
                        return (ActionInfo)((ArrayList)componentsActionsInfo[componentType])[n];
            return null;
        }

		/// <summary>
		/// Disposes the designer container before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: a read-only grid with hidden headers and a hidden ID column, the
		/// linked-with labels and the edit button. The Tag values on the button and label are
		/// translation keys read by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Ghost_vrscene));
			this.actionsGrid = new DataGridView();
			this.RowID = new DataGridViewTextBoxColumn();
			this.RowCategory = new DataGridViewTextBoxColumn();
			this.RowComponentName = new DataGridViewTextBoxColumn();
			this.RowAction = new DataGridViewTextBoxColumn();
			this.RowValue = new DataGridViewTextBoxColumn();
			this.lblLinkedWith = new Label();
			this.lblLinkedComponent = new Label();
			this.btnApply = new vButton();
			((ISupportInitialize)(this.actionsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// actionsGrid
			// 
			this.actionsGrid.AllowDrop = true;
			this.actionsGrid.AllowUserToAddRows = false;
			this.actionsGrid.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = Color.FromArgb(234, 234, 236);
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(205, 215, 229);
			dataGridViewCellStyle1.SelectionForeColor = Color.Black;
			this.actionsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.actionsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.actionsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.actionsGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.actionsGrid.BackgroundColor = Color.FromArgb(217, 218, 222);
			this.actionsGrid.BorderStyle = BorderStyle.None;
			this.actionsGrid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
			this.actionsGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(217, 218, 222);
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(203, 203, 203);
			dataGridViewCellStyle2.SelectionForeColor = Color.Black;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.actionsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.actionsGrid.ColumnHeadersHeight = 17;
			this.actionsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.actionsGrid.ColumnHeadersVisible = false;
			this.actionsGrid.Columns.AddRange(new DataGridViewColumn[] {
				this.RowID,
				this.RowCategory,
				this.RowComponentName,
				this.RowAction,
				this.RowValue});
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = Color.FromArgb(223, 224, 226);
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(205, 215, 229);
			dataGridViewCellStyle3.SelectionForeColor = Color.Black;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.actionsGrid.DefaultCellStyle = dataGridViewCellStyle3;
			this.actionsGrid.EnableHeadersVisualStyles = false;
			this.actionsGrid.GridColor = Color.DarkGray;
			this.actionsGrid.Location = new Point(3, 41);
			this.actionsGrid.MultiSelect = false;
			this.actionsGrid.Name = "actionsGrid";
			this.actionsGrid.ReadOnly = true;
			this.actionsGrid.RowHeadersVisible = false;
			this.actionsGrid.ScrollBars = ScrollBars.Vertical;
			this.actionsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.actionsGrid.Size = new Size(324, 276);
			this.actionsGrid.TabIndex = 63;
			// 
			// RowID
			// 
			this.RowID.HeaderText = "Row ID";
			this.RowID.Name = "RowID";
			this.RowID.ReadOnly = true;
			this.RowID.Visible = false;
			// 
			// RowCategory
			// 
			this.RowCategory.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.RowCategory.FillWeight = 90F;
			this.RowCategory.HeaderText = "Category";
			this.RowCategory.Name = "RowCategory";
			this.RowCategory.ReadOnly = true;
			// 
			// RowComponentName
			// 
			this.RowComponentName.HeaderText = "Description";
			this.RowComponentName.Name = "RowComponentName";
			this.RowComponentName.ReadOnly = true;
			// 
			// RowAction
			// 
			this.RowAction.HeaderText = "Action";
			this.RowAction.Name = "RowAction";
			this.RowAction.ReadOnly = true;
			// 
			// RowValue
			// 
			this.RowValue.HeaderText = "Value";
			this.RowValue.Name = "RowValue";
			this.RowValue.ReadOnly = true;
			// 
			// lblLinkedWith
			// 
			this.lblLinkedWith.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblLinkedWith.AutoSize = true;
			this.lblLinkedWith.Location = new Point(3, 335);
			this.lblLinkedWith.Name = "lblLinkedWith";
			this.lblLinkedWith.Size = new Size(64, 13);
			this.lblLinkedWith.TabIndex = 64;
			this.lblLinkedWith.Tag = "89";
			this.lblLinkedWith.Text = "Linked with:";
			// 
			// lblLinkedComponent
			// 
			this.lblLinkedComponent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lblLinkedComponent.Location = new Point(66, 335);
			this.lblLinkedComponent.Name = "lblLinkedComponent";
			this.lblLinkedComponent.Size = new Size(254, 13);
			this.lblLinkedComponent.TabIndex = 65;
			this.lblLinkedComponent.Text = "linked with switch";
			// 
			// btnApply
			// 
			this.btnApply.BackColor = Color.White;
			this.btnApply.BodyCap = ((Bitmap)(resources.GetObject("btnApply.BodyCap")));
			this.btnApply.BodyLeftCap = ((Bitmap)(resources.GetObject("btnApply.BodyLeftCap")));
			this.btnApply.BodyRightCap = ((Bitmap)(resources.GetObject("btnApply.BodyRightCap")));
			this.btnApply.ClickColor = Color.LightGray;
			this.btnApply.Cursor = Cursors.Hand;
			this.btnApply.Icon = null;
			this.btnApply.IconAlign = vButton.ICON_ALIGN.LEFT;
			this.btnApply.IconPadding = new Size(0, 0);
			this.btnApply.Location = new Point(252, 9);
			this.btnApply.Margin = new Padding(3, 2, 3, 2);
			this.btnApply.MouseDownColor = Color.LightGray;
			this.btnApply.Name = "btnApply";
			this.btnApply.PreserveClickedStatus = false;
			this.btnApply.RolloverColor = Color.LightGray;
			this.btnApply.Size = new Size(75, 24);
			this.btnApply.TabIndex = 66;
			this.btnApply.Tag = "12";
			this.btnApply.Text = "Edit";
			this.btnApply.TextAlign = vButton.TEXT_ALIGN.CENTER;
			this.btnApply.Tooltip = "Create or Modify virtual scenario";
			this.btnApply.TooltipBackColor = SystemColors.Info;
			this.btnApply.TooltipForeColor = SystemColors.InfoText;
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			// 
			// Ghost_vrscene
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.lblLinkedComponent);
			this.Controls.Add(this.lblLinkedWith);
			this.Controls.Add(this.actionsGrid);
			this.DoubleBuffered = true;
			this.Name = "Ghost_vrscene";
			this.Size = new Size(330, 362);
			((ISupportInitialize)(this.actionsGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
