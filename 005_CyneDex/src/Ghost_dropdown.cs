/*
 * Provides the editor panel for a dropdown-style Ghost component. Assigning TechData loads the
 * strN descriptions from its param into a one-column grid and the ronly flag into a checkbox.
 * TestValues validates the grid and writes a new param with str0 upward plus ronly. TechData must
 * be assigned before TestValues, which writes into it. The static GetXmlUIDescription reads the
 * same param to build a dropdown UI node with one item per non-empty description.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vXML;
using System.Xml;
using CyneDex.Dialog;

namespace CyneDex
{
    public class Ghost_dropdown : UserControl, CyneDex.IJalrovexComponent
    {
        #region constants
        /// <summary>
        /// Root element name of the node built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "dropdown";
        private const string MID = "0";
        #endregion

        /// <summary>
        /// Set through TechData and written back by TestValues.
        /// </summary>
        private IComponentTechData techData;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView valuesGrid;
        private System.Windows.Forms.CheckBox cbReadonly;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueDescription;

        public Ghost_dropdown()
        {
            this.InitializeComponent();
            // The checkbox Tag holds the translation key; the designer text stays when no
            // translation exists.
            if (CyneDex.LANGUAGES.GetTranslation((string)this.cbReadonly.Tag) != null)
            {
                this.cbReadonly.Text = CyneDex.LANGUAGES.GetTranslation((string)this.cbReadonly.Tag);
            }
        }

        /// <summary>
        /// Returns null when tech is null or its param does not load. Otherwise it builds iid, pid,
        /// sid and ronly attributes plus a name tag and a parameters tag holding the items.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;
            string[] atts = new string[4] { "iid", "pid", "sid", "ronly" };

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
            if (xml.LoadDataFromString("root", tech.Param) == false)
                return null;

            // A missing or blank ronly becomes "0", e.g. "  " gives "0" and "1" stays "1".
            string readOnly = ((xml.GetTagValue("ronly") != null) && (xml.GetTagValue("ronly").Trim() != String.Empty)) ? xml.GetTagValue("ronly") : "0";
            string[] vals = new string[4] { iid.ToString(), pid.ToString(), tech.SID.ToString(), readOnly };

            VXMLObjectDescriptor desc = new VXMLObjectDescriptor(UI_NAME, atts, vals);
            desc.SetTagValue("name", descr, true);
            desc.AddTag("parameters", "");

            string val = null;
            // Scans str255 down to str0 and skips missing or empty values, so gaps in the
            // numbering produce no empty items.
            for(int i=255; i>=0; i--)
            {
                val = xml.GetTagValue("str" + i);
                if ((val != null) && (val!=""))
                    desc.AddTagTo("item", val, "parameters", true);
            }
            return desc.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            // Each dropdown takes one server id, e.g. 7 gives 8.
            return val + 1;
        }

        private bool ParseParameter(string param)
        {
            // Grid and checkbox are reset first, so a null or unloadable param leaves an empty
            // editor.
            this.valuesGrid.Rows.Clear();
            this.cbReadonly.Checked = false;

            if (param == null)
            {
                return false;
            }

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
            // Reads str0 to str254 in order, one row per non-empty value. For example, str0 and
            // str2 give two adjacent rows, and a later save renumbers them str0 and str1.
            if (xml.LoadDataFromString("root", param))
            {
                string tmp = null;
                string[] arrValues = null;
                object[] itemVal = null;
                for (int i = 0; i < 255; i++)
                {
                    tmp = xml.GetTagValue("str" + i);
                    if ((tmp != null) && (tmp != ""))
                    {
                        arrValues = new string[] { tmp };
                        object[] obj = new object[1] { arrValues };
                        itemVal = obj;
                        // The one-element string array is passed as the row's cell values, filling
                        // the single ValueDescription column.
                        this.valuesGrid.Rows.Add((string[])itemVal[0]);

                        itemVal = null;
                        arrValues = null;
                    }
                }
                // Any value other than exactly "0" checks the box.
                this.cbReadonly.Checked = (xml.GetTagValue("ronly") != "0");
            }
            else
            {
                this.valuesGrid.Rows.Clear();
                return true;
            }
            return true;
        }

        public IComponentTechData TechData
        {
            get
            {
                return this.techData;
            }
            set
            {
                // value must not be null, since its Param is read right away. EveType is forced to
                // "byte" after parsing, whatever the tech data held.
                this.techData = value;
                this.ParseParameter(this.TechData.Param);

                this.techData.EveType = "byte";
            }
        }

        public Control TestValues()
        {
            string errorMsg = null;
            // Moving focus off the grid ends any cell edit in progress, so the values read below
            // include it.
            this.cbReadonly.Focus();

            if (!TestGridsValues(ref errorMsg))
            {
                CyneDex.Dialog.Message.Show(errorMsg, CyneDex.Dialog.Message.MessageButtons.OK);
                // On failure the grid is returned so the caller can focus it; null means success.
                return this.valuesGrid;
            }

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor("ghost");
            // Rows.Count minus one skips the placeholder row for new entries. For example, three
            // descriptions make four rows and are saved as str0 to str2.
            for (int i = 0; i < this.valuesGrid.Rows.Count - 1; i++)
            {
                xml.AddTag("str" + i, (string)this.valuesGrid.Rows[i].Cells["ValueDescription"].Value);
            }
            
            xml.AddTag("ronly", (this.cbReadonly.Checked ? "1" : "0"));

            // param is replaced wholesale with only strN and ronly tags, so anything else it held,
            // such as a knx element, is dropped.
            techData.Param = xml.ToString();
            xml = null;
            return null;
        }


        /// <summary>
        /// Returns null and ignores assignments.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
    {
        get
        {
            return null;
        }
        set
        {
        }
    }

    /// <summary>
    /// Returns null and ignores assignments.
    /// </summary>
    public object CustomData
    {
        get
        {
            return null;
        }
        set
        {
        }
    }

        private void valuesGrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
    {
        // Asks for confirmation with translation key "1089" and an English fallback; answering No
        // cancels the deletion.
        if (CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1089") != null ? LANGUAGES.GetTranslation("1089") : "Remove selected item?",CyneDex.Dialog.Message.MessageButtons.YesNo) == DialogResult.No)
        {
            e.Cancel = true;
        }

    }

        /// <summary>
        /// Clears the first selected row, then checks the row count and duplicates, and sets
        /// errorMsg to a translated or fallback message on failure.
        /// </summary>
        private bool TestGridsValues(ref string errorMsg)
    {
        if ((this.valuesGrid.SelectedRows != null) && (this.valuesGrid.SelectedRows.Count > 0))
        {
            this.valuesGrid.SelectedRows[0].Selected = false;
        }
        // The count includes the placeholder row, so 255 descriptions make 256 rows and fail,
        // while 254 pass.
        if (this.valuesGrid.Rows.Count > 255)
        {
            errorMsg = LANGUAGES.GetTranslation("1238") != null ? LANGUAGES.GetTranslation("1238") : "Too many data! Maximum 255 descriptions";
            return false;
        }

        // A single row is only the placeholder, meaning no description was entered.
        if (this.valuesGrid.Rows.Count == 1)
        {
            errorMsg = LANGUAGES.GetTranslation("1239") != null ? LANGUAGES.GetTranslation("1239") : "Expected at least one value";
            return false;
        }

        bool hasDupState = false;
        System.Collections.ArrayList stateValues = new System.Collections.ArrayList();

        // ArrayList.Contains compares with Equals, so "On" and "on" differ. The placeholder row's
        // null is also collected, so another row whose value is null counts as a duplicate.
        for (int i = 0; i < this.valuesGrid.Rows.Count; i++)
        {
            object description = this.valuesGrid.Rows[i].Cells["ValueDescription"].Value;
            if (stateValues.Contains(description))
            {
                hasDupState = true;
                break;
            }
            else
            {
                stateValues.Add(description);
            }
        }

        stateValues.Clear();
        stateValues = null;

        if (hasDupState)
        {
            errorMsg = LANGUAGES.GetTranslation("1235") != null ? LANGUAGES.GetTranslation("1235") : "Invalid data value! Duplicated values";
        }
        return !hasDupState;

    }

        private void valuesGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        // Resets the edited row's text colour to black when editing begins.
        valuesGrid.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
    }

        /// <summary>
        /// Disposes designer-created components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with a single ValueDescription column limited to 30 characters and
        /// single full-row selection. It wires the delete-confirmation and edit-start handlers.
        /// cbReadonly's Tag "139" is the translation key read by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.valuesGrid = new System.Windows.Forms.DataGridView();
            this.cbReadonly = new System.Windows.Forms.CheckBox();
            this.ValueDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.valuesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // valuesGrid
            // 
            this.valuesGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(205, 215, 229);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.valuesGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.valuesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.valuesGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.valuesGrid.BackgroundColor = System.Drawing.Color.FromArgb(217, 218, 222);
            this.valuesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.valuesGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.valuesGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.valuesGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.valuesGrid.ColumnHeadersHeight = 17;
            this.valuesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.valuesGrid.ColumnHeadersVisible = false;
            this.valuesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ValueDescription});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(223, 224, 226);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(205, 215, 229);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.valuesGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.valuesGrid.EnableHeadersVisualStyles = false;
            this.valuesGrid.GridColor = System.Drawing.Color.DarkGray;
            this.valuesGrid.Location = new System.Drawing.Point(10, 10);
            this.valuesGrid.MultiSelect = false;
            this.valuesGrid.Name = "valuesGrid";
            this.valuesGrid.RowHeadersVisible = false;
            this.valuesGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.valuesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.valuesGrid.Size = new System.Drawing.Size(265, 342);
            this.valuesGrid.TabIndex = 63;
            this.valuesGrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.valuesGrid_UserDeletingRow);
            this.valuesGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.valuesGrid_CellBeginEdit);
            // 
            // cbReadonly
            // 
            this.cbReadonly.AutoSize = true;
            this.cbReadonly.Location = new System.Drawing.Point(10, 368);
            this.cbReadonly.Name = "cbReadonly";
            this.cbReadonly.Size = new System.Drawing.Size(76, 17);
            this.cbReadonly.TabIndex = 64;
            this.cbReadonly.Tag = "139";
            this.cbReadonly.Text = "Read Only";
            this.cbReadonly.UseVisualStyleBackColor = true;
            // 
            // ValueDescription
            // 
            this.ValueDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ValueDescription.FillWeight = 151.4213F;
            this.ValueDescription.HeaderText = "Description";
            this.ValueDescription.MaxInputLength = 30;
            this.ValueDescription.Name = "ValueDescription";
            // 
            // Ghost_dropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.cbReadonly);
            this.Controls.Add(this.valuesGrid);
            this.DoubleBuffered = true;
            this.Name = "Ghost_dropdown";
            this.Size = new System.Drawing.Size(307, 391);
            ((System.ComponentModel.ISupportInitialize)(this.valuesGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
