/*
 * Provides the editor for a two-state colour indicator: one picture box holds the colour for value
 * 0 and the other the colour for value 1. Double-clicking a box opens a shared colour dialog.
 * Assigning TechData loads both colours from param. TestValues stores them back as signed decimal
 * ARGB numbers in color0 and color1 tags. The static GetXmlUIDescription turns those stored
 * numbers into 0xRRGGBB strings for a gfxinfo UI node, with red and green as defaults.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using vXML;
using System.Xml;
using CyneDex.Dialog;

namespace CyneDex
{
    public class Ghost_gfxinfo : UserControl, CyneDex.IJalrovexComponent
    {

        #region constants
        /// <summary>
        /// Used both as the root element name and as the tag that holds the description text in
        /// GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "gfxinfo";
        #endregion

        /// <summary>
        /// Set through TechData and overwritten by TestValues.
        /// </summary>
        private IComponentTechData techData;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbColor1;
        private System.Windows.Forms.PictureBox pbColor0;
        private System.Windows.Forms.ColorDialog color;
        private System.Windows.Forms.Label lblWhen1;
        private System.Windows.Forms.Label lblWhen0;
        private System.Windows.Forms.Label lblColor;

        public Ghost_gfxinfo()
        {
            this.InitializeComponent();
            // Each label's Tag holds its translation key; the designer text stays when no
            // translation exists.
            if (CyneDex.LANGUAGES.GetTranslation((string)this.lblColor.Tag) != null)
            {
                this.lblColor.Text = CyneDex.LANGUAGES.GetTranslation((string)this.lblColor.Tag);
            }
            if (CyneDex.LANGUAGES.GetTranslation((string)this.lblWhen0.Tag) != null)
            {
                this.lblWhen0.Text = CyneDex.LANGUAGES.GetTranslation((string)this.lblWhen0.Tag);
            }
            if (CyneDex.LANGUAGES.GetTranslation((string)this.lblWhen1.Tag) != null)
            {
                this.lblWhen1.Text = CyneDex.LANGUAGES.GetTranslation((string)this.lblWhen1.Tag);
            }
        }

        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Unlike the dropdown version, a param that fails to load does not return null; both
            // default colours are used instead.
            if (tech == null)
                return null;

            string[] atts = new string[5] { "iid", "pid", "sid", "color0", "color1" };

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
            // Defaults used when a tag is missing, empty or unparsable.
            string color0 = "0xFF0000";
            string color1 = "0x00FF00";
            if (xml.LoadDataFromString("root", tech.Param))
            {
                try
                {
                    if (xml.GetTagValue("color0") != null && !"".Equals(xml.GetTagValue("color0")))
                    {
                        System.Drawing.Color myColor0 = System.Drawing.Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color0")));
                        // The alpha byte is dropped. For example, stored "-65536" is ARGB
                        // 0xFFFF0000 and gives "0x" plus "FF", "00", "00", i.e. "0xFF0000".
                        color0 = "0x" + myColor0.R.ToString("X2") + myColor0.G.ToString("X2") + myColor0.B.ToString("X2");
                    }
                }
                catch
                {
                    color0 = "0xFF0000";
                }

                try
                {
                    if (xml.GetTagValue("color1") != null && !"".Equals(xml.GetTagValue("color1")))
                    {
                        System.Drawing.Color myColor1 = System.Drawing.Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color1")));
                        color1 = "0x" + myColor1.R.ToString("X2") + myColor1.G.ToString("X2") + myColor1.B.ToString("X2");
                    }
                }
                catch
                {
                    color1 = "0x00FF00";
                }
            }
            string[] vals = new string[5] { iid.ToString(), pid.ToString(), tech.SID.ToString(), color0, color1 };

            xml = null;
            color0 = null;
            color1 = null;

            VXMLObjectDescriptor desc = new VXMLObjectDescriptor(UI_NAME, atts, vals);
            // Stores descr under the UI_NAME tag rather than a separate name tag.
            desc.SetTagValue(UI_NAME, descr, true);
            return desc.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            // Each indicator takes one server id, e.g. 7 gives 8.
            return val+1;
        }

        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                // Returns early without touching the boxes, so they keep their current colours; a
                // param that fails to load also leaves them unchanged but returns true.
                return false;
            }
            
            VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
            if(xml.LoadDataFromString("root", param))
            {
                // First tries both tags as signed decimal ARGB, the form TestValues writes. If
                // either fails, both are retried as base 16, e.g. "FF00FF00" gives opaque green.
                // If that fails too, both reset to Red and Green, and a missing tag gives its
                // box's default.
                try
                {
                    this.pbColor0.BackColor =
                        (xml.GetTagValue("color0") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color0"))) : System.Drawing.Color.Red;
                    this.pbColor1.BackColor =
                        (xml.GetTagValue("color1") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color1"))) : System.Drawing.Color.Green;
                
                }
                catch
                {
                    try
                    {
                        this.pbColor0.BackColor =
                        (xml.GetTagValue("color0") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color0"), 16)) : System.Drawing.Color.Red;
                        this.pbColor1.BackColor =
                            (xml.GetTagValue("color1") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color1"), 16)) : System.Drawing.Color.Green;

                    }
                    catch
                    {
                        this.pbColor0.BackColor = System.Drawing.Color.Red;
                        this.pbColor1.BackColor = System.Drawing.Color.Green;
                    }
                }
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
                // "switch" after parsing.
                this.techData = value;
                this.ParseParameter(this.techData.Param);

                this.techData.EveType = "switch";
            }
        }

        public Control TestValues()
        {
            // No validation is done and null is always returned. Colours are written as signed
            // decimal ARGB, e.g. red as "-65536", and param is replaced wholesale.
            VXMLObjectDescriptor xml = new VXMLObjectDescriptor("ghost");

            xml.AddTag("color0", this.pbColor0.BackColor.ToArgb().ToString());
            xml.AddTag("color1", this.pbColor1.BackColor.ToArgb().ToString());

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

        

        /// <summary>
        /// Both boxes share this handler, and sender tells which one was clicked. The dialog is not
        /// seeded with the box's colour, so it opens on the last colour picked; Cancel leaves the
        /// box unchanged.
        /// </summary>
        private void pbColor_DoubleClick(object sender, EventArgs e)
        {
            if (this.color.ShowDialog() == DialogResult.OK)
            {
                ((PictureBox)sender).BackColor = this.color.Color;
            }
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
        /// pbColor0 starts Red and pbColor1 Green, and those colours remain when ParseParameter
        /// returns early. Label Tags "81", "82" and "83" are the translation keys read by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbColor1 = new System.Windows.Forms.PictureBox();
            this.pbColor0 = new System.Windows.Forms.PictureBox();
            this.color = new System.Windows.Forms.ColorDialog();
            this.lblWhen1 = new System.Windows.Forms.Label();
            this.lblWhen0 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
            this.SuspendLayout();
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(200, 47);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(100, 50);
            this.pbColor1.TabIndex = 56;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(59, 47);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(100, 50);
            this.pbColor0.TabIndex = 54;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // lblWhen1
            // 
            this.lblWhen1.AutoSize = true;
            this.lblWhen1.Location = new System.Drawing.Point(213, 23);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(84, 13);
            this.lblWhen1.TabIndex = 66;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            // 
            // lblWhen0
            // 
            this.lblWhen0.AutoSize = true;
            this.lblWhen0.Location = new System.Drawing.Point(69, 23);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(84, 13);
            this.lblWhen0.TabIndex = 65;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 63);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 64;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // Ghost_gfxinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.pbColor0);
            this.DoubleBuffered = true;
            this.Name = "Ghost_gfxinfo";
            this.Size = new System.Drawing.Size(330, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
