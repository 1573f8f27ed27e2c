/*
 * Hosts four views in one panel and switches between them with a row of tab buttons: the interface
 * view, the components editor, the scenarios editor and a panel holding the timed events control.
 * All four views share one location and size, and each tab's click handler shows its own view and
 * hides the rest. The constructor creates two toolbox trees and hands the same objects to the
 * editors, the interface view and the timed events control. BuildComponentsToolbox and
 * BuildScenariesToolbox later clear and refill those trees from XML descriptors.
 * Components_DeleteComponents looks for references in timed events, ghost scenarios and user
 * interface trees before a deletion goes ahead. Most other public members forward to a child
 * control or to the two timer collections.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using WhiteHorn.Dialog;
using WhiteHorn.Data;
using WhiteHorn.Timer;
using CyneDex;
using vXML;
using vCommonTools;

namespace WhiteHorn
{
    // The WhiteHorn panel
    public partial class MainPanel : UserControl
    {
        /// <summary>
        /// Written only through SetEveData. While it is null, CountTimers and CountEvents return 0
        /// and the events panel does not reload when it is shown.
        /// </summary>
        private Eve eve;
        
        ///////////////////////////////
        // Timed events related data //
        ///////////////////////////////
        private WhiteHorn.Timer.TimedEvents timedEvents;
        /// <summary>
        /// Created once in the constructor and passed by ref to the TimedEvents control.
        /// GetTimedEvents, GetTimers, the two ChangeProjectID methods and the count properties all
        /// read these same fields.
        /// </summary>
        private WhiteHorn.Timer.TimedEventDataCollection tedc;
        private WhiteHorn.Timer.TimerDataCollection tdc;

        /// <summary>
        /// Root node with ID "root", holding category nodes whose children carry Component values.
        /// BuildComponentsToolbox clears and refills this object rather than replacing it, so the
        /// field and the references handed out in the constructor still point to the same root.
        /// </summary>
        private Node componentsToolboxTree;
        /// <summary>
        /// Same layout as the components tree, filled from the scene data by BuildScenariesToolbox.
        /// The deletion check also walks it, through interface1, looking for ghost components.
        /// </summary>
        private Node scenariesToolboxTree;
#region COSTANTS
        /// <summary>
        /// Pixel gap between neighbouring tab buttons, also used as the left margin of the views.
        /// For example, btnInterface at Left 12 with width 111 has Right 123, so the next tab goes
        /// at 127.
        /// </summary>
        private const byte BUTTON_OFFSET = 4;
#endregion COSTANTS
  
#region CONSTRUCTOR
        /// <summary>
        /// The trees are built before InitializeComponent. The designer code sets the child
        /// controls' tree properties to null, so the real trees are assigned further down, after
        /// InitializeComponent has run.
        /// </summary>
        public MainPanel()
        {
            // Each new tree starts with one category, ID "cat_1", shown as "Default". Both trees
            // can use the same ID because they are separate roots. A later build clears this
            // default category unless the XML defines it again.
            Node cat = new Node("cat_1");
            cat.Value = "Default";
            componentsToolboxTree = new Node("root");
            componentsToolboxTree.AddChild(cat);

            Node cat2 = new Node("cat_1");
            cat2.Value = "Default";
            scenariesToolboxTree = new Node("root");
            scenariesToolboxTree.AddChild(cat2);

            // Creates every child control. All statements below touch those controls, so they must
            // come after this call.
            InitializeComponent();

            // Call this before you touch btnInterface
            btnInterface.ForceClickedStatus();

            // Setup the toolbar
            this.btnInterface.Top = 1;
            // The selected tab sits one pixel lower (Top 1) than the others (Top 0). Every click
            // handler repeats this pattern.
            this.btnCreateComponents.Top = 0;
            this.btnCreateEvents.Top = 0;
            // This is the layout used while the admin tabs are hidden: Events sits right after
            // Interface, at 123 + 4 = 127 with the designer values.
            this.btnCreateEvents.Left = this.btnInterface.Right + BUTTON_OFFSET;
            this.btnAlerts.Top = 0;

            // Place the top-level containers
            this.interface1.Location = new Point(BUTTON_OFFSET, 27);
            // Inside the panel's 1019 x 609 size this spans x 4 to 1019 and y 27 to 605, just
            // below the tab row. The three other views copy this location and size so that
            // switching tabs only has to toggle Visible.
            this.interface1.Size = new System.Drawing.Size(1015, 578);

            this.createComponents1.Location = this.interface1.Location;
            this.createComponents1.Size = this.interface1.Size;

            this.createScenaries1.Location = this.interface1.Location;
            this.createScenaries1.Size = this.interface1.Size;

            this.createEvents.Location = this.interface1.Location;
            this.createEvents.Size = this.interface1.Size;

            // Show the Interface for default
            this.interface1.Visible = true;
            // Only one view is visible at a time. Every tab handler keeps this by setting all four
            // Visible flags.
            this.createComponents1.Visible = false;
            this.createScenaries1.Visible = false;
            // Starting hidden matters: createEvents_VisibleChanged reloads the timed events each
            // time this panel turns visible.
            this.createEvents.Visible = false;

            // disable alerts
            this.btnAlerts.Enabled = false;

            // Setup the local toolboxes
            this.createComponents1.ComponentsToolboxTree = componentsToolboxTree;
            // Both editors report changes to the same handler. That handler copies the new tech
            // data into every matching node of the interface tree.
            this.createComponents1.ComponentDataChanged += new WhiteHorn.CreateComponents.ComponentDataChangedEvent(components_ComponentDataChanged);

            this.createScenaries1.ScenariesToolboxTree = scenariesToolboxTree;
            this.createScenaries1.ScenariesDataChanged += new WhiteHorn.CreateScenarios.ScenariesDataChangedEvent(components_ComponentDataChanged);

            this.interface1.ComponentsToolboxTree = this.componentsToolboxTree;
            this.interface1.ScenariesToolboxTree = this.scenariesToolboxTree;

            // Time Events
            this.tedc = new WhiteHorn.Timer.TimedEventDataCollection();
            this.tdc = new WhiteHorn.Timer.TimerDataCollection();
            // The events control gets the collections and both trees by ref. It lives inside the
            // createEvents panel, so it is shown and hidden together with that tab.
            this.timedEvents = new WhiteHorn.Timer.TimedEvents(-1, ref this.tdc, ref this.tedc, ref this.componentsToolboxTree, ref this.scenariesToolboxTree);
            this.createEvents.Controls.Add(this.timedEvents);

            // set the translations
            if (LANGUAGES.GetTranslation(this.btnAlerts.Tag.ToString()) != null)
            {
                this.btnAlerts.Text = LANGUAGES.GetTranslation(this.btnAlerts.Tag.ToString());
            }
            if (LANGUAGES.GetTranslation(this.btnCreateComponents.Tag.ToString()) != null)
            {
                this.btnCreateComponents.Text = LANGUAGES.GetTranslation(this.btnCreateComponents.Tag.ToString());
            }
            if (LANGUAGES.GetTranslation(this.btnCreateEvents.Tag.ToString()) != null)
            {
                this.btnCreateEvents.Text = LANGUAGES.GetTranslation(this.btnCreateEvents.Tag.ToString());
            }
            if (LANGUAGES.GetTranslation(this.btnCreateScenarios.Tag.ToString()) != null)
            {
                this.btnCreateScenarios.Text = LANGUAGES.GetTranslation(this.btnCreateScenarios.Tag.ToString());
            }
            if (LANGUAGES.GetTranslation(this.btnInterface.Tag.ToString()) != null)
            {
                this.btnInterface.Text = LANGUAGES.GetTranslation(this.btnInterface.Tag.ToString());
            }
        }
#endregion CONSTRUCTOR

        /// <summary>
        /// Finds the interface tree node IDs that match the changed component's SID. On each match
        /// it overwrites only TechData and IsUsable of the stored Component; the other members of
        /// that object keep their values. When nothing matches, nothing changes.
        /// </summary>
        void components_ComponentDataChanged(object sender, Component c)
        {
            // ******* AGGIORNA TUTTE LE OCCORRENZE DI Component MODIFICATE ******** //
            // cerco il nodo del componente nella struttura ad albero e lo aggiorno
            string[] nodes = interface1.FindNodes(new int[] { c.TechData.SID });
            if (nodes != null && nodes.Length > 0)
            {
                for (int i = 0; i < nodes.Length; i++)
                {
                    (this.interface1.GetUserInterfaceTree().GetNode(nodes[i]).Value as Component).TechData = c.TechData;
                    (this.interface1.GetUserInterfaceTree().GetNode(nodes[i]).Value as Component).IsUsable = c.IsUsable;
                }
            }
        }

        /// <summary>
        /// Write-only. It stores the value for the deletion checks, the counts and the events
        /// reload, and also forwards it to interface1.
        /// </summary>
        public Eve SetEveData 
        {
            set
            {
                this.eve = value;
                this.interface1.SetEveData = this.eve;
            }
        }

        /// <summary>
        /// Returns true when the caller may delete and false to cancel. The sid array holds one SID
        /// for a single component and several for a category; the message is chosen from that
        /// count. With a null or empty array, only the plain confirmation is shown. Otherwise
        /// testIsReferencedIn collects one line for each kind of place where any SID is used:
        /// event, virtual scenario, user interface. Each kind is added at most once.
        /// </summary>
        bool Components_DeleteComponents(object sender, int[] sid)
        {
            if (sid == null || sid.Length == 0)
            {
                return (WhiteHorn.Dialog.Message.Show((LANGUAGES.GetTranslation("1089") != null ? LANGUAGES.GetTranslation("1089") : "Delete selected item?"), WhiteHorn.Dialog.Message.MessageButtons.YesNo) == DialogResult.Yes ? true : false);
            }

            // Test if any of the component / category is used somewhere
            string testComponentIsReferencedInStartString = (LANGUAGES.GetTranslation("1090") != null ? LANGUAGES.GetTranslation("1090") : "The component to be removed is present in:\r\n%s\r\nProceeding with the removal, the component will also be removed from:\r\n%s\r\nAre you sure you want to proceed?");
            string testCategoryIsReferencedInStartString = (LANGUAGES.GetTranslation("1091") != null ? LANGUAGES.GetTranslation("1091") : "Category to be removed contains components that are present in:\r\n%s\r\nProceeding with the removal, the component will also be removed from:\r\n%s\r\nAre you sure you want to proceed?");
            // Stays empty when no reference is found. In that case the code falls through to the
            // plain confirmation at the end.
            string testIsReferencedIn = "";

            // This local is the tedc collection, not the TimedEvents control held in the field of
            // the same name.
            TimedEventDataCollection timedEvents = GetTimedEvents();
            
            // Test if in any event
            if (timedEvents != null && timedEvents.GetEventsByProjectID(eve.ProjectID) != null)
            {
                bool found = false;
                System.Collections.SortedList events = timedEvents.GetEventsByProjectID(eve.ProjectID);
                foreach (TimedEventDataCollection.TIMED_EVENT te in events.Values) 
                {
                    if (te.Actions != null && te.Actions.Count > 0)
                    {
                        System.Collections.SortedList list = te.Actions;
                        foreach (TimedEventDataCollection.COMPONENT_ACTION ca in list.Values)
                        {
                            for (int i = 0; i < sid.Length; i++)
                            {
                                if (ca.ComponentSID == sid[i])
                                {
                                    found = true;
                                    testIsReferencedIn += "- " + (LANGUAGES.GetTranslation("1092") != null ? LANGUAGES.GetTranslation("1092") : "event") + "\r\n";
                                    break;
                                }
                            }
                            if (found) break;
                        }
                    }
                    if (found) break;
                }
            }

            // Test if in scenery
		    Node scenery = this.interface1.ScenariesToolboxTree;
            // Only components whose BusType is "ghost" (compared in lower case) are checked. Their
            // Blob text is searched for the literal id="SID". For SID 12 the search string is
            // id="12", and the closing quote keeps it from matching id="123".
            if (scenery != null)
            {
                Node[] categories = scenery.GetChildren;
                Node[] compons = null;
                Component compon = null;
                if (categories != null)
                {
                    bool found = false;
                    for (int i = 0; i < categories.Length; i++)
                    {
                        compons = categories[i].GetChildren;
                        if (compons != null)
                        {
                            for (int j = 0; j < compons.Length; j++)
                            {
                                compon = (Component)compons[j].Value;
                                if (compon != null && compon.TechData != null && compon.TechData.BusType != null && compon.TechData.BusType.ToLower() == "ghost")
                                {
                                    for (int k = 0; k < sid.Length; k++)
                                    {
                                        if (compon.TechData.Blob != null && compon.TechData.Blob.IndexOf("id=\"" + sid[k] + "\"") != -1)
                                        {
                                            found = true;
                                            testIsReferencedIn += "- " + (LANGUAGES.GetTranslation("1093") != null ? LANGUAGES.GetTranslation("1093") : "virtual scenario") + "\r\n";
                                            break;
                                        }
                                    }
                                }
                                if (found) break;
                            }
                        }
                        if (found) break;
                    }
                }
            }

            // Test if in GUI
            if (this.eve != null && this.eve.Users != null)
            {
                bool found = false;
                // Test the administrator User Interface
                if (interface1.FindNode(sid, interface1.GetUserInterfaceTree()))
                {
                    found = true;
                }
                else 
                {
                    for (int i = 0; i < this.eve.Users.Length; i++)
                    {
                        if (interface1.FindNode(sid, this.eve.Users[i].UINode)) 
                        {
                            found = true;
                            break;
                        }
                    }
                }
                if (found) 
                {
                    testIsReferencedIn += "- " + (LANGUAGES.GetTranslation("1094") != null ? LANGUAGES.GetTranslation("1094") : "user interface") + "\r\n";
                }
            }

            // RESULT
            if (testIsReferencedIn != null && testIsReferencedIn != "")
            {
                // Example: one SID found in an event and in the user interface gives "- event\r\n-
                // user interface\r\n". That text is inserted into the component template in both
                // places.
                DialogResult result = DialogResult.No;
                string replace;
                if (sid.Length == 1)
                {
                    // component
                    replace = testComponentIsReferencedInStartString.Replace("%s", testIsReferencedIn);
                }
                else 
                {
                    // category
                    replace = testCategoryIsReferencedInStartString.Replace("%s", testIsReferencedIn);
                }
                result = WhiteHorn.Dialog.Message.Show(replace, WhiteHorn.Dialog.Message.MessageButtons.YesNo);

                // On Yes, only user interface trees are edited here. The method returns true even
                // when eve or Users is null and nothing was removed.
                if (result == DialogResult.Yes)
                {
                    // remove all occurrences
                    if (this.eve != null && this.eve.Users != null)
                    {
                        string[] removeUI = null;
                        for (int i = 0; i < this.eve.Users.Length; i++)
                        {
                            // Node IDs found in this user's stored tree. They are used only in the
                            // else branch, for users other than the current one.
                            removeUI = interface1.FindNodes(sid, this.eve.Users[i].UINode);

                            // remove other occurrences of this component in the UI
                            if (this.eve.CurrentUser.Login.Equals(this.eve.Users[i].Login))
                            {
                                // The shown tree is the current user's: UINode is only set on save
                                // or load (null before), and a reorder replaces the shown tree.
                                interface1.RemoveRange(interface1.FindNodes(sid));
                            }
                            else
                            {
                                interface1.RemoveRange(removeUI, this.eve.Users[i].UINode);
                            }
                            removeUI = null;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // No references were found, so the same plain confirmation is shown as for empty
                // input.
                return (WhiteHorn.Dialog.Message.Show((LANGUAGES.GetTranslation("1089") != null ? LANGUAGES.GetTranslation("1089") : "Delete selected item?"), WhiteHorn.Dialog.Message.MessageButtons.YesNo) == DialogResult.Yes ? true : false);
            }
        }

#region EVENT HANDLERS
        // Interface
        void btnInterface_Click(object sender, EventArgs e)
        {
            // Every tab handler follows the same steps: move its own button down one pixel, call
            // RestoreNormalStatus on the other four, show its view and hide the other three. The
            // clicked button keeps its pressed look because PreserveClickedStatus is set in the
            // designer. Adding a tab means changing all five handlers.
            this.btnInterface.Top = 1;
            this.btnCreateComponents.Top = 0;
            this.btnCreateScenarios.Top = 0;
            this.btnCreateEvents.Top = 0;
            this.btnAlerts.Top = 0;
            this.btnCreateComponents.RestoreNormalStatus();
            this.btnCreateScenarios.RestoreNormalStatus();
            this.btnCreateEvents.RestoreNormalStatus();
            this.btnAlerts.RestoreNormalStatus();
            this.interface1.Visible = true;
            this.createComponents1.Visible = false;
            this.createScenaries1.Visible = false;
            this.createEvents.Visible = false;
        }

        // CreateComponents
        void btnCreateComponents_Click(object sender, EventArgs e)
        {
            this.btnInterface.Top = 0;
            this.btnCreateComponents.Top = 1;
            this.btnCreateScenarios.Top = 0;
            this.btnCreateEvents.Top = 0;
            this.btnAlerts.Top = 0;
            this.btnInterface.RestoreNormalStatus();
            this.btnCreateScenarios.RestoreNormalStatus();
            this.btnCreateEvents.RestoreNormalStatus();
            this.btnAlerts.RestoreNormalStatus();
            this.interface1.Visible = false;
            this.createComponents1.Visible = true;
            this.createScenaries1.Visible = false;
            this.createEvents.Visible = false;
        }

        // CreateScenaries
        void btnCreateScenaries_Click(object sender, EventArgs e)
        {
            this.btnInterface.Top = 0;
            this.btnCreateComponents.Top = 0;
            this.btnCreateScenarios.Top = 1;
            this.btnCreateEvents.Top = 0;
            this.btnAlerts.Top = 0;
            this.btnInterface.RestoreNormalStatus();
            this.btnCreateComponents.RestoreNormalStatus();
            this.btnCreateEvents.RestoreNormalStatus();
            this.btnAlerts.RestoreNormalStatus();
            this.interface1.Visible = false;
            this.createComponents1.Visible = false;
            this.createScenaries1.Visible = true;
            this.createEvents.Visible = false;
        }

        // CreateEvents
        void btnCreateEvents_Click(object sender, EventArgs e)
        {
            this.btnInterface.Top = 0;
            this.btnCreateComponents.Top = 0;
            this.btnCreateScenarios.Top = 0;
            this.btnCreateEvents.Top = 1;
            this.btnAlerts.Top = 0;
            this.btnInterface.RestoreNormalStatus();
            this.btnCreateComponents.RestoreNormalStatus();
            this.btnCreateScenarios.RestoreNormalStatus();
            this.btnAlerts.RestoreNormalStatus();
            this.interface1.Visible = false;
            this.createComponents1.Visible = false;
            this.createScenaries1.Visible = false;
            this.createEvents.Visible = true;
        }

        // Alerts
        void btnAlerts_Click(object sender, EventArgs e)
        {
            this.btnInterface.Top = 0;
            this.btnCreateComponents.Top = 0;
            this.btnCreateScenarios.Top = 0;
            this.btnCreateEvents.Top = 0;
            this.btnAlerts.Top = 1;
            this.btnInterface.RestoreNormalStatus();
            this.btnCreateComponents.RestoreNormalStatus();
            this.btnCreateScenarios.RestoreNormalStatus();
            this.btnCreateEvents.RestoreNormalStatus();
            // The Alerts tab has no view of its own in this panel, so selecting it hides all four
            // views and leaves the content area empty.
            this.interface1.Visible = false;
            this.createComponents1.Visible = false;
            this.createScenaries1.Visible = false;
            this.createEvents.Visible = false;
        }

        public Node GetUserInterfaceTree()
        {
            // Returns the tree held by interface1, which is also the shown tree that the deletion
            // check searches first.
            return this.interface1.GetUserInterfaceTree();
        }

        /// <summary>
        /// The dirty flag lives only in interface1. This panel keeps no flag of its own, and
        /// NewProject clears it through the same path.
        /// </summary>
        public bool IsDirty
        {
            set
            { 
                this.interface1.IsDirty = value;
            }
            get
            {
                return this.interface1.IsDirty;
            }
        }
#endregion EVENT HANDLERS

        /// <summary>
        /// Components Toolbox
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public bool BuildComponentsToolbox(VXMLObjectDescriptor cc, ProgressDialog progress)
        {
            // Toolbox items measure their text, so a call from the worker is run on the UI thread.
            if (InvokeRequired)
                return (bool)Invoke(new Func<VXMLObjectDescriptor, ProgressDialog, bool>(BuildComponentsToolbox), cc, progress);
            // Clearing removes the default category too. A null descriptor, or one without
            // category nodes, leaves the tree empty before it is handed on below.
            this.componentsToolboxTree.ClearAllChildren();

            VXMLObjectDescriptor desc = null;
            VXMLObjectDescriptor target = null;

            // prendo tutti i nodi category:
            if (cc != null)
            {
                // Each category node gets its own descriptor. The category Node takes its ID from
                // the "id" attribute and its Value from "name". A category whose descriptor fails
                // to load is skipped along with its components, and those components do not
                // advance the progress.
                XmlNodeList nodeCategoryList = cc.GetXmlNodes("category");
                if (nodeCategoryList != null)
                {
                    foreach (XmlNode catNode in nodeCategoryList)
                    {
                        desc = new VXMLObjectDescriptor();
                        target = new VXMLObjectDescriptor();

                        if (desc.LoadDataFromXML(catNode))
                        {
                            Node cat = new Node(desc.GetNodeAttributes("category")["id"].Value);
                            cat.Value = desc.GetNodeAttributes("category")["name"].Value;
                            this.componentsToolboxTree.AddChild(cat);

                            // e ciclo tra i nodi component di tali categorie:
                            XmlNodeList nodeCompList = desc.GetXmlNodes("component");
                            if (nodeCompList != null)
                            {
                                for (int i = 0; i < nodeCompList.Count; i++)
                                {
                                    target = new VXMLObjectDescriptor();
                                    // Components that fail to load, or that have no TechData, are
                                    // skipped. The child ID is Type and SID joined by an
                                    // underscore, so SID 7 gives "<Type>_7". GetNode then finds
                                    // the category just added by its ID.
                                    if (target.LoadDataFromXML(nodeCompList[i]))
                                    {
                                        Component component = new Component(target);
                        
                                        if (component.TechData != null)
                                        {
                                            Node child = new Node(component.TechData.Type + "_" + component.TechData.SID);
                                            child.Value = component;
                                            this.componentsToolboxTree.GetNode(cat.ID).AddChild(child);
                                        }
                                    }
                                    target = null;
                                    // Progress grows by one for every component node read, whether
                                    // it was added or not, and by two more after the loop. The
                                    // expected total is therefore the number of component nodes
                                    // plus 2.
                                    if (progress != null)
                                        progress.ProgressValue += 1;
                                    // DoEvents lets the window repaint and handle input during a
                                    // long load on the UI thread. It also means other handlers can
                                    // run in the middle of this method.
                                    Application.DoEvents();
                                }
                            }
                        }
                        desc = null;
                    }
                }
            }

            if (progress != null)
                progress.Message = (LANGUAGES.GetTranslation("1095") != null ? LANGUAGES.GetTranslation("1095") : "Importing data...\r\n\r\nCreating components for interface...");
            Application.DoEvents();            

            // aggiorno i dati del toolbox locale
            this.createComponents1.ComponentsToolboxTree = componentsToolboxTree;

            if (progress != null)
                progress.ProgressValue += 1;
            Application.DoEvents();
           
            this.interface1.ComponentsToolboxTree = componentsToolboxTree;

            if (progress != null)
                progress.ProgressValue += 1;
            Application.DoEvents();

            return true;
        }

        /// <summary>
        /// Same build steps as BuildComponentsToolbox, but the source is the SceneData of the eve
        /// argument. That argument does not update this panel's eve field. Progress gains one per
        /// component node plus 1 at the end, not 2.
        /// </summary>
        public bool BuildScenariesToolbox(Eve eve, ProgressDialog progress)
        {
            if (InvokeRequired)
                return (bool)Invoke(new Func<Eve, ProgressDialog, bool>(BuildScenariesToolbox), eve, progress);
            this.scenariesToolboxTree.ClearAllChildren();

            VXMLObjectDescriptor desc = null;
            VXMLObjectDescriptor target = null;

            VXMLObjectDescriptor scenarios = eve.SceneData;

            // prendo tutti i nodi category:
            if (scenarios != null)
            {
                XmlNodeList nodeCategoryList = scenarios.GetXmlNodes("category");
                if (nodeCategoryList != null)
                {
                    foreach (XmlNode catNode in nodeCategoryList)
                    {
                        desc = new VXMLObjectDescriptor();
                        target = new VXMLObjectDescriptor();

                        if (desc.LoadDataFromXML(catNode))
                        {
                            Node cat = new Node(desc.GetNodeAttributes("category")["id"].Value);
                            cat.Value = desc.GetNodeAttributes("category")["name"].Value;
                            this.scenariesToolboxTree.AddChild(cat);

                            // e ciclo tra i nodi component di tali categorie:
                            XmlNodeList nodeCompList = desc.GetXmlNodes("component");
                            if (nodeCompList != null)
                            {
                                for (int i = 0; i < nodeCompList.Count; i++)
                                {
                                    target = new VXMLObjectDescriptor();
                                    if (target.LoadDataFromXML(nodeCompList[i]))
                                    {
                                        Component component = new Component(target);

                                        if (component.TechData != null)
                                        {
                                            Node child = new Node(component.TechData.Type + "_" + component.TechData.SID);
                                            child.Value = component;
                                            this.scenariesToolboxTree.GetNode(cat.ID).AddChild(child);
                                        }
                                    }
                                    target = null;
                                    if (progress != null)
                                        progress.ProgressValue += 1;
                                    Application.DoEvents();
                                }
                            }
                        }
                        desc = null;
                    }
                }
            }

            if (progress != null)
                progress.Message = (LANGUAGES.GetTranslation("1096") != null ? LANGUAGES.GetTranslation("1096") : "Importing data...\r\n\r\nCreating scene for interface...");
            Application.DoEvents();

            // aggiorno i dati del toolbox locale
            this.createScenaries1.EveData = eve;
            this.createScenaries1.ScenariesToolboxTree = scenariesToolboxTree;

            if (progress != null)
                progress.ProgressValue += 1;
            Application.DoEvents();
            this.interface1.ScenariesToolboxTree = scenariesToolboxTree;
            Application.DoEvents();

            return true;
        }

        public void HideInterface()
        {
            this.interface1.HideMenuInterface();
        }

        public void ShowInterface()
        {
            this.interface1.ShowMenuInterface();
        }

        /// <summary>
        /// This overload, like the Node overload below, returns false on null input without calling
        /// interface1. The other overloads pass their input straight through. Overloads without a
        /// showGfx argument always pass true.
        /// </summary>
        public bool LoadUserInterface(VXMLObjectDescriptor ui)
        {
            if (ui == null) return false;
            return this.interface1.SetUserInterfaceTree(ui, null, true);
        }
        public bool LoadUserInterface(VXMLObjectDescriptor ui, ProgressDialog progress)
        {
            return this.interface1.SetUserInterfaceTree(ui, progress, true);
        }
        public bool LoadUserInterface(Node node, ProgressDialog progress)
        {
            if (node == null) return false;
            return this.interface1.SetUserInterfaceTree(node, progress, true);
        }

        public bool LoadUserInterface(VXMLObjectDescriptor ui, ProgressDialog progress, bool showGfx)
        {
            return this.interface1.SetUserInterfaceTree(ui, progress, showGfx);
        }
        public bool LoadUserInterface(Node node, ProgressDialog progress, bool showGfx)
        {
            return this.interface1.SetUserInterfaceTree(node, progress, showGfx);
        }

        /// <summary>
        /// A null, empty or whitespace-only filename returns false before anything is serialized.
        /// The editor is serialized without a progress dialog and written with the given encoding.
        /// The one-argument overload uses UTF-8.
        /// </summary>
        public bool ExportComponentsToolbox(string filename, System.Text.Encoding enc)
        {
            if (filename == null || "".Equals(filename.Trim())) return false;

            VXMLObjectDescriptor ctData = this.createComponents1.GetSerializedInfo(null);

            return ctData.ExportDataToFile(filename, enc);
        }

        public bool ExportScenariesToolbox(string filename, System.Text.Encoding enc)
        {
            if (filename == null || "".Equals(filename.Trim())) return false;

            VXMLObjectDescriptor ctData = this.createScenaries1.GetSerializedInfo(null);

            return ctData.ExportDataToFile(filename, enc);
        }

        /// <summary>
        /// The components editor is searched first and the scenarios editor only when it has no
        /// match. If both hold the same SID, the component wins. The result is null when neither
        /// has it.
        /// </summary>
        public Component GetComponentBySID(int sid)
        {
            Component c = this.createComponents1.GetComponentBySID(sid);
            if (c == null) 
            {
                c = this.createScenaries1.GetComponentBySID(sid);
            }
            return c;
        }

        /// <summary>
        /// Returns the XML text of the serialized components editor, or null when serialization
        /// produced nothing.
        /// </summary>
        public string GetComponentsToolboxSerialization(ProgressDialog progress)
        {
            VXMLObjectDescriptor ctData = this.createComponents1.GetSerializedInfo(progress);

            if (ctData != null)
            {
                return ctData.GetXmlData().OuterXml;
            }
            return null;
        }
        /// <summary>
        /// Returns the descriptor itself, or null; the same descriptor the string method above
        /// turns into text.
        /// </summary>
        public VXMLObjectDescriptor GetComponentsToolbox(ProgressDialog progress)
        {
            VXMLObjectDescriptor ctData = this.createComponents1.GetSerializedInfo(progress);

            if (ctData != null)
            {
                return ctData;
            }
            return null;
        }

        /// <summary>
        /// Returns the tree as the editor currently holds it, not this panel's field.
        /// </summary>
        public Node GetComponentsToolbox()
        {
            return this.createComponents1.ComponentsToolboxTree;
        }

        public string GetScenariesToolboxSerialization(ProgressDialog progress)
        {
            VXMLObjectDescriptor ctData = this.createScenaries1.GetSerializedInfo(progress);

            if (ctData != null)
            {
                return ctData.GetXmlData().OuterXml;
            }
            return null;
        }
        public VXMLObjectDescriptor GetScenariesToolbox(ProgressDialog progress)
        {
            VXMLObjectDescriptor ctData = this.createScenaries1.GetSerializedInfo(progress);

            if (ctData != null)
            {
                return ctData;
            }
            return null;
        }

        public Node GetScenariesToolbox()
        {
            return this.createScenaries1.ScenariesToolboxTree;
        }

        /// <summary>
        /// Forwards the project ID change to the events collection. The timers need the separate
        /// call below.
        /// </summary>
        public bool ChangeTimedEventsProjectID(int oldPrjID, int newPrjID)
        {
            return this.tedc.ChangeProjectID(oldPrjID, newPrjID);
        }

        public bool ChangeTimersProjectID(int oldPrjID, int newPrjID)
        {
            return this.tdc.ChangeProjectID(oldPrjID, newPrjID);
        }

        public WhiteHorn.Timer.TimedEventDataCollection GetTimedEvents()
        {
            return this.tedc;
        }

        public WhiteHorn.Timer.TimerDataCollection GetTimers()
        {
            return this.tdc;
        }

        public bool ExportComponentsToolbox(string filename)
        {
            return ExportComponentsToolbox(filename, System.Text.Encoding.UTF8);
        }

        public bool ExportScenariesToolbox(string filename)
        {
            return ExportScenariesToolbox(filename, System.Text.Encoding.UTF8);
        }

        public bool ExportInterface(string filename, System.Text.Encoding enc)
        {
            if (filename == null || "".Equals(filename.Trim())) return false;

            VXMLObjectDescriptor uiDescriptor = this.interface1.GetSerializedInfo(null);

            return uiDescriptor.ExportDataToFile(filename, enc);
        }
        public bool ExportInterface(string filename)
        {
            return ExportInterface(filename, System.Text.Encoding.UTF8);
        }

        public string GetInterfaceSerialization(ProgressDialog progress)
        {
            VXMLObjectDescriptor uiDescriptor = this.interface1.GetSerializedInfo(progress);

            if (uiDescriptor != null)
            {
                return uiDescriptor.GetXmlData().OuterXml;
            }
            return null;
        }

        public void RefreshComponentsToolbox()
        {
            this.createComponents1.RefreshComponentsToolbox();
        }

        public void RestoreDefaultView()
        {
            // show the interface
            this.btnInterface.ForceClickedStatus();
            // ForceClickedStatus runs first so the Interface button shows as pressed. The handler
            // is called directly with null EventArgs, which it never reads.
            this.btnInterface_Click(this.btnInterface, null);

            // restore default interface
            this.interface1.RestoreDefaultView();
        }

        public void ShowAdministrationInterface(bool val)
        {
            this.btnCreateScenarios.Visible = val;
            this.btnCreateEvents.Visible = val;
            this.btnCreateComponents.Visible = val;
            // Only the Events button is moved. The Components and Scenarios buttons are shown or
            // hidden where they already stand. Example: with val true, Events goes right of
            // Scenarios; with val false, it goes right of Interface, at 127.
            this.btnCreateEvents.Left = ((val == true) ? this.btnCreateScenarios.Right + BUTTON_OFFSET : this.btnInterface.Right + BUTTON_OFFSET);
        }

        public void ShowCreateEventsTab(bool val)
        {
            this.btnCreateEvents.Visible = val;
            // The button is moved only when it is shown. Its place depends on whether the
            // Scenarios tab is currently visible.
            if (val) 
            {
                if (this.btnCreateScenarios.Visible)
                {
                    this.btnCreateEvents.Left = this.btnCreateScenarios.Right + BUTTON_OFFSET;
                }
                else 
                {
                    this.btnCreateEvents.Left = this.btnInterface.Right + BUTTON_OFFSET;
                }
            }
        }

        /// <summary>
        /// Shows the display relative to the user level
        /// </summary>
        /// <param name="user"></param>
        public void ShowTabs(User user)
        {
            // A null user leaves the tabs unchanged. This method changes only the buttons; the
            // view currently shown stays as it is.
            if (user == null) return;

            if (user.Level == USER_LEVEL.ADMIN)
            {
                // ADMIN USERS
                this.btnCreateComponents.Visible = true;
                this.btnCreateScenarios.Visible = true;
                this.btnCreateEvents.Visible = true;

                // With the designer positions, Interface ends at 123, Components sits at 127 and
                // ends at 238, Scenarios sits at 242 and ends at 353, and Events sits at 357.
                this.btnCreateComponents.Left = this.btnInterface.Right + BUTTON_OFFSET;
                this.btnCreateScenarios.Left = this.btnCreateComponents.Right + BUTTON_OFFSET;
                this.btnCreateEvents.Left = this.btnCreateScenarios.Right + BUTTON_OFFSET;
            }
            else if (user.Level == USER_LEVEL.MASTER) 
            {
                // POWER USERS
                this.btnCreateComponents.Visible = false;
                this.btnCreateScenarios.Visible = true;
                this.btnCreateEvents.Visible = true;

                // Components is hidden, so Scenarios takes its place at 127 and Events follows at
                // 242.
                this.btnCreateScenarios.Left = this.btnInterface.Right + BUTTON_OFFSET;
                this.btnCreateEvents.Left = this.btnCreateScenarios.Right + BUTTON_OFFSET;
            }
            else 
            {
                // NORMAL USERS

                this.btnCreateComponents.Visible = false;
                // Positions are not changed for normal users; the three buttons are only hidden.
                this.btnCreateScenarios.Visible = false;
                this.btnCreateEvents.Visible = false;
            }
        }

        public void NewProject() 
        {
            // Clears only the dirty flag. The trees, timers and events are not reset here.
            this.interface1.IsDirty = false;
        }

        public int CountComponents
        {
            get
            {
                return this.createComponents1.Count;
            }
        }

        public int CountScenes
        {
            get 
            {
                return this.createScenaries1.Count;
            }
        }

        public int CountUIComponents
        {
            get 
            { 
                return this.interface1.Count;
            }
        }

        public int CountTimers
        {
            get 
            {
                if (this.eve == null) return 0;
                // Counts only the timers of the current project. The events count below works the
                // same way.
                return this.tdc.Count(this.eve.ProjectID);
            }
        }

        public int CountEvents
        {
            get 
            {
                if (this.eve == null) return 0;
                return this.tedc.Count(this.eve.ProjectID);
            }
        }

        private void createEvents_VisibleChanged(object sender, EventArgs e)
        {
            // Reloads the current project's timed events each time the panel turns visible, so
            // returning to the tab shows changes made elsewhere. Nothing happens when the panel
            // turns hidden or when eve is not set.
            if (this.eve != null && this.createEvents.Visible) 
            {
                this.timedEvents.ReloadData(this.eve.ProjectID);
            }
        }
    }
}
