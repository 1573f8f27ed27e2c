/*
 * Edits the settings of one pulse-type OpenWebNet item in a WinForms control. When TechData is
 * assigned, ParseParameter reads its Param string and fills the who, interface, address and
 * function combos and the auto-release controls. TestValues then checks those choices and, only if
 * every check passes, writes them back into Param as an openwn fragment followed by a wh fragment.
 * GetXmlUIDescription and the tech-data class's EveParamSettings read the rev and ms_time tags of
 * that same Param. So TechData must be set before TestValues can store anything.
 */
using System;
using System.Windows.Forms;
using vXML;
using CyneDex;
using CyneDex.Dialog;
using System.Xml;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{

   /// <summary>
   /// This is the OpenWebNet_pulse control that serves for creating UI to fill OpenWebNet_Pulse functionality values
   /// </summary>
   public class OpenWebNet_pulse : UserControl, IJalrovexComponent 
   {

      #region Private fields
      /// <summary>
      /// Used by GetXmlUIDescription both as the element name and as the tag that receives the
      /// description text.
      /// </summary>
      private const string UI_NAME = "pulse";
      /// <summary>
      /// Seconds placed in the waiting box whenever auto release is ticked by the user.
      /// </summary>
      private const string DEFAULT_WAITING_TIME = "5";
      
      /// <summary>
      /// Set through the TechData setter; TestValues writes its result into this object's Param, so
      /// it must be assigned first.
      /// </summary>
      IComponentTechData techData;
      #endregion

      /// <summary>
      /// Creates a new instance of OpenWebNet_pulse class
      /// </summary>
      public OpenWebNet_pulse()
      {
         InitializeComponent();
         cbSafeRelease.Checked = false;
         tbWaitingSeconds.Enabled = false;
         // Each label and checkbox keeps its Tag as a translation key; when no translation exists
         // the designer text stays.
         if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null) { cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag); }
         if (LANGUAGES.GetTranslation((string)cbSafeRelease.Tag) != null) { cbSafeRelease.Text = LANGUAGES.GetTranslation((string)cbSafeRelease.Tag); }
         if (LANGUAGES.GetTranslation((string)lblWaiting.Tag) != null) { lblWaiting.Text = LANGUAGES.GetTranslation((string)lblWaiting.Tag); }
         if (LANGUAGES.GetTranslation((string)lblWho.Tag) != null) { lblWho.Text = LANGUAGES.GetTranslation((string)lblWho.Tag); }
         if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null) { lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag); }
         if (LANGUAGES.GetTranslation((string)lblFunction.Tag) != null) { lblFunction.Text = LANGUAGES.GetTranslation((string)lblFunction.Tag); }
         if (LANGUAGES.GetTranslation((string)lblInterface.Tag) != null) { lblInterface.Text = LANGUAGES.GetTranslation((string)lblInterface.Tag); }
         String who = LANGUAGES.GetTranslation("bt001") != null ? LANGUAGES.GetTranslation("bt001") : "Lighting";
         // Only one entry is added, so ParseParameter succeeds only for who "1".
         cbWho.Items.Add(who);
         who = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
         cbInterface.Items.Add(who);
         who = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
         // Index 0 is the master and index i is interface i, giving 100 entries; TestValues and
         // ParseParameter use the index directly as the interface number.
         for (int i = 1; i < 100; i++) { cbInterface.Items.Add(who + " " + i); }
         who = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
         // Builds 175 entries, 0.1 through 10.15, skipping 0.0, so "i.j" sits at index 16*i + j -
         // 1 (for example "2.3" at 34); ParseParameter relies on this layout.
         for (int i = 0; i < 11; i++) { for (int j = 0; j < 16; j++) { if (!(i==0 && j==0)) { cbAddress.Items.Add(who + " " + i + "." + j); } } }

         who = LANGUAGES.GetTranslation("bt005") != null ? LANGUAGES.GetTranslation("bt005") : "State";
         // Single entry, so only fid "0" can be restored by ParseParameter.
         cbFunction.Items.Add(who);
      }

      /// <summary>
      /// Gets XML node for OpenWebNet UI
      /// </summary>
      /// <param name="iid">Interface ID</param>
      /// <param name="pid">Parent ID</param>
      /// <param name="descr">UI description</param>
      /// <param name="tech">UI technology data</param>
      /// <param name="uiData">UI data</param>
      /// <returns>XML node for OpenWebNet UI</returns>
      public static XmlNode GetXmlUIDescription(int iid, int pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
      {
         if (tech == null)
         {
            return null;
         }
         string[] names = {"iid", "pid", "sid", "rev"};
         VXMLObjectDescriptor vxmlOriginalTech = new VXMLObjectDescriptor();
         String originalUITechRev = "0";
         // The rev tag comes from the wh fragment TestValues writes and holds the reversed flag;
         // if Param cannot be loaded or has no rev, "0" is used.
         if (vxmlOriginalTech.LoadDataFromString("root", tech.Param))
         {
            originalUITechRev = vxmlOriginalTech.GetTagValue("rev");
         }
         vxmlOriginalTech = null;
         // The order must match names: iid, pid, sid, rev.
         string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString(), originalUITechRev != null ? originalUITechRev : "0" };
         VXMLObjectDescriptor vxmlResult = new VXMLObjectDescriptor(UI_NAME, names, values);
         vxmlResult.SetTagValue(UI_NAME, descr, true);
         return vxmlResult.GetXmlData();
      }

      /// <summary>
      /// Defines next value for server id
      /// </summary>
      /// <param name="val">current value for server id</param>
      /// <returns>Next available value for server id</returns>
      public static int GetNextServerID(int val)
      {
         // Server ids are handed out by simple increment, e.g. 7 gives 8.
         return val + 1;
      }

      /// <summary>
      /// Parses UI parameters and loads recognized values to appropriate UI controls
      /// </summary>
      /// <param name="param">String that represents UI parameters</param>
      /// <returns>False in case when parameter string is null; True otherwise</returns>
      private bool ParseParameter(String param)
      {
         // Resets the auto-release and reversed state first so nothing from a previous TechData
         // survives a partial parse.
         cbReversed.Checked = false;
         cbSafeRelease.Checked = false;
         tbWaitingSeconds.Text = "0";
         tbWaitingSeconds.Enabled = false;
         // A null Param is the only case that returns false; the combos get defaults and the
         // interface is left unselected.
         if (param == null)
         {
            cbWho.SelectedIndex = 0;
            cbAddress.SelectedIndex = 0;
            cbFunction.SelectedIndex = 0;
            cbInterface.SelectedIndex = -1;
            return false;
         }
         VXMLObjectDescriptor vxmlParam = new VXMLObjectDescriptor();
         // Param is loaded under a root element so the openwn and wh tags can be read from one
         // descriptor.
         if (vxmlParam.LoadDataFromString("root", param))
         {
             if (vxmlParam.GetTagValue("openwn") != null)
             {
                 String tmp = vxmlParam.GetTagValue("rev");
                 cbReversed.Checked = tmp != null && "1".Equals(tmp);
                 tmp = null;
                 tmp = vxmlParam.GetTagValue("ms_time");
                 // ms_time is in milliseconds and "0" means auto release is off; a missing value
                 // falls into the else branch.
                 if (tmp != null && "0".Equals(tmp))
                 {
                     tbWaitingSeconds.Text = "0";
                     tbWaitingSeconds.Enabled = false;
                     cbSafeRelease.Checked = false;
                 }
                 else
                 {
                     tbWaitingSeconds.Enabled = true;
                     try
                     {
                         // Drops the last three characters to turn milliseconds into seconds, e.g.
                         // "12000" gives "12"; a null or shorter value throws and the catch
                         // switches auto release off.
                         string seconds = tmp.Substring(0, tmp.Length - 3);
                         // Checked is set before Text because the CheckedChanged handler writes
                         // the default "5" into the box; the next line then overwrites it with the
                         // stored seconds.
                         cbSafeRelease.Checked = true;
                         tbWaitingSeconds.Text = seconds;
                     }
                     catch
                     {
                         tbWaitingSeconds.Text = "0";
                         tbWaitingSeconds.Enabled = false;
                         cbSafeRelease.Checked = false;
                     }
                 }
                 tmp = null;


                 try
                 {
                     String tmp2 = vxmlParam.GetNodeAttributes("openwn")["who"] != null ? vxmlParam.GetNodeAttributes("openwn")["who"].Value : "1";
                     // who "1" maps to index 0; any other number is out of range for the
                     // single-entry combo, throws, and lands in the catch.
                     cbWho.SelectedIndex = Convert.ToInt32(tmp2) - 1;

                     tmp2 = vxmlParam.GetNodeAttributes("val")["bus"] != null ? vxmlParam.GetNodeAttributes("val")["bus"].Value : "";
                     if (tmp2 == "")
                     {
                         cbInterface.SelectedIndex = 0;
                     }
                     else
                     {
                         // Takes the digits after the last '#', so "#4#07" selects index 7,
                         // "Interface 7"; an empty bus means the master at index 0.
                         cbInterface.SelectedIndex = Convert.ToInt32(tmp2.Substring(tmp2.LastIndexOf("#") + 1));
                     }

                     tmp2 = vxmlParam.GetNodeAttributes("val")["where"] != null ? vxmlParam.GetNodeAttributes("val")["where"].Value : "11";
                     int tmpA = 0;
                     int tmpP = 0;
                     // A two-character where holds one digit per part; otherwise the first four
                     // characters are read as two two-digit parts, e.g. "1012" gives 10 and 12.
                     // Shorter or malformed values throw and are caught.
                     if (tmp2 != null && tmp2.Length == 2)
                     {
                         tmpA = Convert.ToInt32("" + tmp2[0]);
                         tmpP = Convert.ToInt32("" + tmp2[1]);
                     }
                     else
                     {
                         tmpA = Convert.ToInt32(tmp2[0] + "" + tmp2[1]);
                         tmpP = Convert.ToInt32(tmp2[2] + "" + tmp2[3]);
                     }

                     // Equals 16*A + P - 1, matching the address list: "23" gives 34 ("2.3") and
                     // "1012" gives 171 ("10.12").
                     cbAddress.SelectedIndex = (tmpA * 15) + tmpP + (tmpA - 1);

                     tmp2 = vxmlParam.GetNodeAttributes("val")["fid"] != null ? vxmlParam.GetNodeAttributes("val")["fid"].Value : "0";
                     cbFunction.SelectedIndex = Convert.ToInt32(tmp2);

                 }
                 catch
                 {
                     // Only the combos are reset here; the reversed and auto-release values
                     // already read stay. The interface is left at -1, so TestValues rejects the
                     // form until one is picked.
                     cbWho.SelectedIndex = 0;
                     cbAddress.SelectedIndex = 0;
                     cbFunction.SelectedIndex = 0;
                     cbInterface.SelectedIndex = -1;
                 }
             }
             else { cbWho.SelectedIndex = 0; cbAddress.SelectedIndex = 0; cbFunction.SelectedIndex = 0; cbInterface.SelectedIndex = -1; tbWaitingSeconds.Text = "0"; tbWaitingSeconds.Enabled = false; cbSafeRelease.Checked = false; }
         }
         else { cbWho.SelectedIndex = 0; cbAddress.SelectedIndex = 0; cbFunction.SelectedIndex = 0; cbInterface.SelectedIndex = -1; tbWaitingSeconds.Text = "0"; tbWaitingSeconds.Enabled = false; cbSafeRelease.Checked = false; }
         // Returns true even when Param could not be loaded or held no openwn tag; the controls
         // then hold defaults.
         return true;
      }

      #region IJalrovexComponent Members

      /// <summary>
      /// Gets/sets component's technology values
      /// </summary>
      public IComponentTechData TechData
      {
         get
         {
            return techData;
         }
         set
         {
            techData = value;
            // Param is pushed into the controls before EveType is overwritten, so the control
            // always shows the stored Param.
            ParseParameter(techData.Param);
            techData.EveType = "switchrelease";
         }
      }

      /// <summary>
      /// Tests correctness of user input
      /// </summary>
      /// <returns>Null if user input is OK; reference to the control with wrong input value otherwise</returns>
      public Control TestValues()
      {
          // The combos are checked in order who, interface, address, function; the first empty one
          // is reported and returned for focus.
          if (cbWho.SelectedIndex == -1)
          {
              Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
              return cbWho;
          }

          if (cbInterface.SelectedIndex == -1)
          {
              Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
              return cbInterface;
          }

          if (cbAddress.SelectedIndex == -1)
          {
              Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
              return cbAddress;
          }

          if (cbFunction.SelectedIndex == -1)
          {
              Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
              return cbFunction;
          }

          if (cbSafeRelease.Checked)
          {
              try
              {
                  // Non-numeric text or a value outside the short range makes ToInt16 throw, which
                  // is handled like an out-of-range value.
                  int tmp = Convert.ToInt16(tbWaitingSeconds.Text.Trim());
                  if (tmp < 1 || tmp > 9999) { throw new Exception(); }
              }
              catch
              {
                  Message.Show(LANGUAGES.GetTranslation("1177") != null ? LANGUAGES.GetTranslation("1177") : "Wrong 'auto release' value.\r\nAccepted values 1..9999", Message.MessageButtons.OK);
                  return tbWaitingSeconds;
              }
          }

          VXMLObjectDescriptor vxmlParam = new VXMLObjectDescriptor("openwn");
          vxmlParam.SetTagAttribute("openwn","who",""+(cbWho.SelectedIndex+1));
          vxmlParam.AddTag("val", "");
          // Writes an empty bus for the master, otherwise "#4#" plus a two-digit index, e.g. 7
          // gives "#4#07", which ParseParameter reads back after the last '#'.
          vxmlParam.SetTagAttribute("val", "bus", cbInterface.SelectedIndex==0 ? "" : "#4#" + cbInterface.SelectedIndex.ToString().PadLeft(2,'0'));
          vxmlParam.SetTagAttribute("val", "fid", "" + cbFunction.SelectedIndex);
          String tmpAddress = (String)cbAddress.SelectedItem;
          // Cuts the label at its first space, so "Address 3.12" yields " 3.12", split into " 3"
          // and "12"; the leading space is accepted by Convert.
          String tmpa = tmpAddress.Substring(tmpAddress.IndexOf(" "));
          String[] ssplits = tmpa.Split('.');
          try
          {
              int tmpHigh = Convert.ToInt16(ssplits[0]); // left section
              int tmpLow = Convert.ToInt16(ssplits[1]); // right section
              // If either part exceeds 9, both are padded to two digits (3.12 gives "0312");
              // otherwise they are joined unpadded (3.5 gives "35"). This gives the two- or
              // four-character forms ParseParameter tells apart by length.
              if (tmpHigh > 9 || tmpLow > 9)
              {
                  vxmlParam.SetTagAttribute("val", "where", ssplits[0].ToString().Trim().PadLeft(2, '0') + ssplits[1].ToString().Trim().PadLeft(2, '0'));
              }
              else {
                  vxmlParam.SetTagAttribute("val", "where", (ssplits[0] == null ? "" : ssplits[0].Trim()) + (ssplits[1] == null ? "" : ssplits[1].Trim()));
              }
          }
          catch
          {
              Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
              return cbAddress;
          }

          VXMLObjectDescriptor vxmlUI = new VXMLObjectDescriptor("wh");
          vxmlUI.AddTag("rev", cbReversed.Checked ? "1" : "0");
          // Stores milliseconds by appending "000" to the seconds, e.g. "12" becomes "12000"; "0"
          // when auto release is off.
          vxmlUI.AddTag("ms_time", cbSafeRelease.Checked ? "" + tbWaitingSeconds.Text + "000" : "0");
          
          // Param is only replaced once every check has passed; returning a control earlier leaves
          // the previous Param intact.
          techData.Param = vxmlParam.ToString() + vxmlUI.ToString();
          vxmlParam = null;
          vxmlUI = null;
          return null;
      }

      /// <summary>
      /// Gets/sets functional blocks data
      /// </summary>
      public FunctionalBlock[] FunctionalBlocks
      {
         get
         {
            // Returns null and the setter discards its value; this control has no functional
            // blocks.
            return null;
         }
         set
         {
         }
      }

      /// <summary>
      /// Gets/sets custom data
      /// </summary>
      public Object CustomData
      {
         get
         {
            // Returns null and the setter discards its value.
            return null;
         }
         set
         {
         }
      }


      #endregion

      private void cbSafeRelease_CheckedChanged(object sender, EventArgs e)
      {
         // Ticking enables the box with the default seconds; unticking resets it to "0" and
         // disables it, which ParseParameter relies on when it toggles the checkbox.
         if (cbSafeRelease.Checked)
         { tbWaitingSeconds.Enabled = true; tbWaitingSeconds.Text = DEFAULT_WAITING_TIME; }
         else
         { tbWaitingSeconds.Text = "0"; tbWaitingSeconds.Enabled = false; }
      }

      #region Component Designer generated code

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.CheckBox cbReversed;
      private System.Windows.Forms.CheckBox cbSafeRelease;
      private System.Windows.Forms.TextBox tbWaitingSeconds;
      private System.Windows.Forms.Label lblWaiting;
      private System.Windows.Forms.ComboBox cbFunction;
      private System.Windows.Forms.Label lblFunction;
      private System.Windows.Forms.ComboBox cbAddress;
      private System.Windows.Forms.Label lblAddress;
      private System.Windows.Forms.ComboBox cbInterface;
      private System.Windows.Forms.Label lblInterface;
      private System.Windows.Forms.ComboBox cbWho;
      private System.Windows.Forms.Label lblWho;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // Disposes the designer container only on an explicit Dispose, not from a finalizer.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The Tag strings set here on the checkboxes and labels are the translation keys the
      /// constructor looks up; the combos have no Tag and are filled by the constructor.
      /// </summary>
      private void InitializeComponent()
      {
         this.cbReversed = new System.Windows.Forms.CheckBox();
         this.cbSafeRelease = new System.Windows.Forms.CheckBox();
         this.tbWaitingSeconds = new System.Windows.Forms.TextBox();
         this.lblWaiting = new System.Windows.Forms.Label();
         this.cbFunction = new System.Windows.Forms.ComboBox();
         this.lblFunction = new System.Windows.Forms.Label();
         this.cbAddress = new System.Windows.Forms.ComboBox();
         this.lblAddress = new System.Windows.Forms.Label();
         this.cbInterface = new System.Windows.Forms.ComboBox();
         this.lblInterface = new System.Windows.Forms.Label();
         this.cbWho = new System.Windows.Forms.ComboBox();
         this.lblWho = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // cbReversed
         // 
         this.cbReversed.AutoSize = true;
         this.cbReversed.Location = new System.Drawing.Point(13, 126);
         this.cbReversed.Name = "cbReversed";
         this.cbReversed.Size = new System.Drawing.Size(188, 17);
         this.cbReversed.TabIndex = 15;
         this.cbReversed.Tag = "85";
         this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
         this.cbReversed.UseVisualStyleBackColor = true;
         // 
         // cbSafeRelease
         // 
         this.cbSafeRelease.AutoSize = true;
         this.cbSafeRelease.Location = new System.Drawing.Point(13, 162);
         this.cbSafeRelease.Name = "cbSafeRelease";
         this.cbSafeRelease.Size = new System.Drawing.Size(177, 17);
         this.cbSafeRelease.TabIndex = 16;
         this.cbSafeRelease.Tag = "86";
         this.cbSafeRelease.Text = "Activate \"auto release\" function";
         this.cbSafeRelease.UseVisualStyleBackColor = true;
         this.cbSafeRelease.CheckedChanged += new System.EventHandler(this.cbSafeRelease_CheckedChanged);
         // 
         // tbWaitingSeconds
         // 
         this.tbWaitingSeconds.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
         this.tbWaitingSeconds.Location = new System.Drawing.Point(13, 189);
         this.tbWaitingSeconds.MaxLength = 4;
         this.tbWaitingSeconds.Name = "tbWaitingSeconds";
         this.tbWaitingSeconds.Size = new System.Drawing.Size(40, 20);
         this.tbWaitingSeconds.TabIndex = 17;
         this.tbWaitingSeconds.Text = "0";
         this.tbWaitingSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.tbWaitingSeconds.WordWrap = false;
         // 
         // lblWaiting
         // 
         this.lblWaiting.AutoSize = true;
         this.lblWaiting.Location = new System.Drawing.Point(59, 192);
         this.lblWaiting.Name = "lblWaiting";
         this.lblWaiting.Size = new System.Drawing.Size(47, 13);
         this.lblWaiting.TabIndex = 18;
         this.lblWaiting.Tag = "87";
         this.lblWaiting.Text = "seconds";
         // 
         // cbFunction
         // 
         this.cbFunction.FormattingEnabled = true;
         this.cbFunction.Location = new System.Drawing.Point(94, 93);
         this.cbFunction.Name = "cbFunction";
         this.cbFunction.Size = new System.Drawing.Size(219, 21);
         this.cbFunction.TabIndex = 26;
         // 
         // lblFunction
         // 
         this.lblFunction.Location = new System.Drawing.Point(10, 96);
         this.lblFunction.Name = "lblFunction";
         this.lblFunction.Size = new System.Drawing.Size(78, 13);
         this.lblFunction.TabIndex = 25;
         this.lblFunction.Tag = "144";
         this.lblFunction.Text = "Function";
         // 
         // cbAddress
         // 
         this.cbAddress.FormattingEnabled = true;
         this.cbAddress.Location = new System.Drawing.Point(94, 66);
         this.cbAddress.Name = "cbAddress";
         this.cbAddress.Size = new System.Drawing.Size(219, 21);
         this.cbAddress.TabIndex = 24;
         // 
         // lblAddress
         // 
         this.lblAddress.Location = new System.Drawing.Point(10, 69);
         this.lblAddress.Name = "lblAddress";
         this.lblAddress.Size = new System.Drawing.Size(78, 13);
         this.lblAddress.TabIndex = 23;
         this.lblAddress.Tag = "153";
         this.lblAddress.Text = "Address";
         // 
         // cbInterface
         // 
         this.cbInterface.FormattingEnabled = true;
         this.cbInterface.Location = new System.Drawing.Point(94, 39);
         this.cbInterface.Name = "cbInterface";
         this.cbInterface.Size = new System.Drawing.Size(219, 21);
         this.cbInterface.TabIndex = 22;
         // 
         // lblInterface
         // 
         this.lblInterface.Location = new System.Drawing.Point(10, 42);
         this.lblInterface.Name = "lblInterface";
         this.lblInterface.Size = new System.Drawing.Size(78, 13);
         this.lblInterface.TabIndex = 21;
         this.lblInterface.Tag = "67";
         this.lblInterface.Text = "Interface";
         // 
         // cbWho
         // 
         this.cbWho.FormattingEnabled = true;
         this.cbWho.Location = new System.Drawing.Point(94, 12);
         this.cbWho.Name = "cbWho";
         this.cbWho.Size = new System.Drawing.Size(219, 21);
         this.cbWho.TabIndex = 20;
         // 
         // lblWho
         // 
         this.lblWho.Location = new System.Drawing.Point(10, 15);
         this.lblWho.Name = "lblWho";
         this.lblWho.Size = new System.Drawing.Size(78, 13);
         this.lblWho.TabIndex = 19;
         this.lblWho.Tag = "152";
         this.lblWho.Text = "Who";
         // 
         // OpenWebNet_pulse
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
         this.Controls.Add(this.cbFunction);
         this.Controls.Add(this.lblFunction);
         this.Controls.Add(this.cbAddress);
         this.Controls.Add(this.lblAddress);
         this.Controls.Add(this.cbInterface);
         this.Controls.Add(this.lblInterface);
         this.Controls.Add(this.cbWho);
         this.Controls.Add(this.lblWho);
         this.Controls.Add(this.lblWaiting);
         this.Controls.Add(this.tbWaitingSeconds);
         this.Controls.Add(this.cbSafeRelease);
         this.Controls.Add(this.cbReversed);
         this.DoubleBuffered = true;
         this.Name = "OpenWebNet_pulse";
         this.Size = new System.Drawing.Size(324, 258);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }

   /// <summary>
   /// OpenWebNet pulse technology data; sets EveType to switchrelease
   /// </summary>
   public class OpenWebNet_TechData_pulse : OpenWebNet_TechData
   {
      #region Constructors
      /// <summary>
      /// Creates a new instance of OpenWebNet_TechData_pulse class
      /// </summary>
      /// <param name="data">Technology data in VXMLObjectDescriptor format</param>
      public OpenWebNet_TechData_pulse(VXMLObjectDescriptor data) : base (data) { EveType = "switchrelease"; }

      /// <summary>
      /// Creates a new instance of OpenWebNet_TechData_pulse class
      /// </summary>
      public OpenWebNet_TechData_pulse(String tn, String t, int tID, int sID) : base (tn, t, tID, sID) { EveType = "switchrelease"; }
      #endregion

      /// <summary>
      /// Returns event parameter settings
      /// </summary>
      /// <param name="techNamePrefix">Technology name prefix</param>
      /// <returns>A string that represents the event's parameter settings.</returns>
      public override string EveParamSettings(String techNamePrefix)
      {
         // Name, history, memo and dirty come from fields of the base tech data, with the given
         // prefix placed before the tech name.
         VXMLObjectDescriptor data = new VXMLObjectDescriptor("data");
         data.SetTagAttributes
         (
            "data",
            new string[]{"name", "history", "memo", "dirty"},
            new string[]{techNamePrefix + techName, history ? "1" : "0", memo ? "1" : "0", dirty ? "1" : "0"}
         );
         
         VXMLObjectDescriptor vxmlParam = new VXMLObjectDescriptor();
         // Reads the same Param that TestValues writes; if it cannot be loaded, only the four
         // attributes above are emitted.
         if (vxmlParam.LoadDataFromString("root", param))
         {
             String tmp = vxmlParam.GetTagValue("rev");
             // The stored rev flag becomes the invert attribute, "1" only when rev is exactly "1".
             data.SetTagAttribute("data", "invert", tmp != null && "1".Equals(tmp) ? "1" : "0");
             tmp = null;
             tmp = vxmlParam.GetTagValue("ms_time");
             // A missing or blank ms_time is written as "0", meaning no auto release; otherwise
             // the millisecond value is passed on unchanged.
             data.SetTagAttribute("data", "ms_time", tmp != null && !"".Equals(tmp.Trim()) ? tmp : "0");
         }
         vxmlParam = null;
         return data.GetXmlData().OuterXml;
      }
   }
}
